/*
 * Checks that the service reads a JSON reply from a local HttpListener under a German UI culture
 * and returns the free-user text with the two-letter language appended.
 */
using System.Globalization;
using System.Net;
using System.Threading;
using Xunit;

namespace MovieMaker.AdvertService
{
	public class AdvertMessageServiceTests
	{
		[Fact]
		public void GivesTheLoadedMessageWithTheLanguage()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:8571/");
			listener.Start();
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			var service = new AdvertMessageService(null);
			service.LoadMessage();
			// GetContext blocks until a request arrives, so LoadMessage has to return without
			// waiting for the reply.
			var response = listener.GetContext().Response;
			response.OutputStream.Write("{\"IsThereAMessage\":true,\"ShowMessageToFreeUser\":true,\"MsgToFreeUser\":\"Sale\",\"ShowingCountrys\":[]}"u8);
			response.Close();
			SpinWait.SpinUntil(() => service.AdMessage != null, 3000);
			Assert.Equal("Sale&lang=de", service.GetAdMessage());
		}
	}
}
