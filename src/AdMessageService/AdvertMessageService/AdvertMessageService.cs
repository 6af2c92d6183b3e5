/*
 * Fetches an ad-message configuration from a URL kept encrypted in the app config and builds the
 * message text for the installed UI culture and current language. The constructor reads and
 * decrypts the URL, LoadMessage starts an asynchronous request that sets AdMessage when it
 * finishes, and GetAdMessage returns an empty string until then.
 */
using System.Configuration;
using System.Globalization;
using System.Linq;
using MovieMaker.Common.Utls;
using MovieMaker.Common.WebService;
using MovieMaker.Translation;
using MovieMaker.Infrastructure.Interfaces;
using MovieMaker.Models.WebConfig;
using MovieMaker.LogFactory.ITF;

namespace MovieMaker.AdvertService
{
	public class AdvertMessageService : IAdMessageService
	{
		private IWebService httpWebService;
		private ILog m_logger;
		public string AdConfigUrl { get; }
		public AdMessageInfo AdMessage { get; private set; }
		public AdvertMessageService(ILog in_logger)
		{
			m_logger = in_logger;
			httpWebService = new HttpWebService(m_logger);
			var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			AdConfigUrl = configuration.AppSettings.Settings["MessageConfig"].Value;
			// A blank setting stays blank, which makes LoadMessage return without a request.
			if (!string.IsNullOrWhiteSpace(AdConfigUrl)) AdConfigUrl = FTPUtl.DesDecrypt(AdConfigUrl);
		}

		public void LoadMessage()
		{
			if (string.IsNullOrWhiteSpace(AdConfigUrl)) return;
			// Returns at once; AdMessage is assigned later, inside the continuation.
			httpWebService.RequestAsync<AdMessageInfo>(AdConfigUrl, 3000).ContinueWith(t =>
			 {

				 if (t.IsCompleted) AdMessage = t.Result;
			 });
		}

		public string GetAdMessage()
		{
			if (AdMessage == null) return string.Empty;
			if (AdMessage.IsThereAMessage)
			{
				var tagName = CultureInfo.InstalledUICulture.Name;
				// Matches the culture name, such as "de-DE", against each country tag; with no
				// match, the top-level info is used.
				var adInfo = AdMessage.ShowingCountrys.FirstOrDefault(t => t.CountryTag == tagName);
				return GetMessageByWhere(adInfo ?? AdMessage);
			}
			else
			{
				return string.Empty;
			}
		}
		private string GetMessageByWhere(AdMessageInfo adMessageInfo)
		{
			var lang = LanguageLoader.GetCurrentLanguage();
			var alias = lang == null ? "en" : lang.Alias;
			bool IsPaidUser = false;
			// The language alias is appended as a query parameter, giving for example
			// "<message>&lang=en" when no language is loaded.
			if (!IsPaidUser && adMessageInfo.ShowMessageToFreeUser)
				return $"{adMessageInfo.MsgToFreeUser}&lang={alias}";
			if (IsPaidUser && adMessageInfo.ShowMessageToPaidUser)
				return $"{adMessageInfo.MsgToPaidUser}&lang={alias}";
			return string.Empty;
		}
	}
}
