/*
 * Holds the deserialised advert reply, with flags and texts for free and paid users;
 * ShowingCountrys nests more entries of this type.
 */
namespace MovieMaker.Models.WebConfig
{
	public class AdMessageInfo
	{
		public string CountryTag { get; set; }
		public bool IsThereAMessage { get; set; }
		public bool ShowMessageToFreeUser { get; set; }
		public bool ShowMessageToPaidUser { get; set; }
		public string MsgToFreeUser { get; set; }
		public string MsgToPaidUser { get; set; }
		public AdMessageInfo[] ShowingCountrys { get; set; }
	}
}
