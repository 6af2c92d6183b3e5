/*
 * Gives the current UI culture's two-letter ISO language code as a Language alias, for example de
 * for de-DE.
 */
using System.Globalization;

namespace MovieMaker.Translation
{
	public class Language
	{
		public string Alias { get; set; }
	}

	public static class LanguageLoader
	{
		public static Language GetCurrentLanguage()
		{
			return new Language { Alias = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName };
		}
	}
}
