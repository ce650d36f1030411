/*
 * Supplies the service module's fixed icon name, a title localized on every read, a settable badge
 * count and an empty user-data clear.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Service
{
	public class ServiceModule : IServiceModule 
	{
		public string Icon
		{
			get { return "service"; }
		}

		public string Title
		{
			get { return StringLocalizationExtensions.Localize("APP__SERVICE_TITLE_PRO__INFO"); }
		}

		public int BadgeCount { get; set; }

		public void ClearUserRelatedData()
		{
		}
	}
}
