/*
 * Holds per-country settings: whether the country is active, its languages, support contact and
 * rates, shop links and a manuals link. Locales keys these objects by string.
 */
using System.Collections.Generic;

namespace Torrito.Core.Model.DataModels
{
	public class CountryDetails
	{
		public bool Active { get; set; }
		public List<string> AvailableLanguages { get; set; }
		public string DefaultLanguage { get; set; }
		public string TorritoAtHomeSupport { get; set; }
		public string ContactPhone { get; set; }
		public Dictionary<string, string> TorritoAtHomeSupportRate { get; set; }
		public string Name { get; set; }
		public bool PurchaseDateRequired { get; set; }
		public bool ShopAvailable { get; set; }
		public string ShopHomeURL { get; set; }
		public string ShopURL { get; set; }
		/// <summary>
		/// The v2 shop links are separate strings stored alongside the first pair, and nothing here
		/// ties the two pairs together.
		/// </summary>
		public string ShopHomeURLv2 { get; set; }
		public string ShopURLv2 { get; set; }
		public string Languages { get; set; }
		public bool ManualsAvailable { get; set; }
		public string ManualsURL { get; set; }
	}
}
