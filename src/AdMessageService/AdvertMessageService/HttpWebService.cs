/*
 * Fetches a URL through HttpClient and deserialises the JSON body into T, behind the IWebService
 * interface.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using MovieMaker.LogFactory.ITF;

namespace MovieMaker.Common.WebService
{
	public interface IWebService
	{
		Task<T> RequestAsync<T>(string in_url, int in_timeout);
	}

	public class HttpWebService : IWebService
	{
		private ILog m_logger;
		public HttpWebService(ILog in_logger)
		{
			m_logger = in_logger;
		}

		public Task<T> RequestAsync<T>(string in_url, int in_timeout)
		{
			// in_timeout is in milliseconds; each call builds a new client, and the task faults on
			// timeout, a non-success status or unreadable JSON.
			return new HttpClient { Timeout = System.TimeSpan.FromMilliseconds(in_timeout) }.GetFromJsonAsync<T>(in_url);
		}
	}
}
