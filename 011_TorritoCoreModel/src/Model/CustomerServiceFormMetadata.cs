/*
 * Immutable client details attached to a customer service form, with a readable one-line ToString.
 */
using System;

namespace Torrito.Core.Model.Model
{
	public class CustomerServiceFormMetadata
	{
		/// <summary>
		/// Each argument must be non-null or an ArgumentNullException names it; empty strings pass.
		/// </summary>
		public CustomerServiceFormMetadata (string appVersion, string platform, string systemVersion, string device)
		{
			AppVersion = appVersion ?? throw new ArgumentNullException (nameof (appVersion));
			Platform = platform ?? throw new ArgumentNullException (nameof (platform));
			SystemVersion = systemVersion ?? throw new ArgumentNullException (nameof (systemVersion));
			Device = device ?? throw new ArgumentNullException (nameof (device));
		}

		public string AppVersion { get; }
		public string Platform { get; }
		public string SystemVersion { get; }
		public string Device { get; }

		/// <summary>
		/// Lists the four values in fixed order, e.g. "appversion : a, platform : b, systemversion
		/// : c, device : d".
		/// </summary>
		public override string ToString ()
		{
			return $"appversion : {AppVersion}, platform : {Platform}, systemversion : {SystemVersion}, device : {Device}";
		}
	}
}
