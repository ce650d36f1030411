/*
 * Builds the service screen's three list sections from localized strings, once in the constructor:
 * partner address, business hours and contact entries. Each section pairs a localized header with
 * its items, and the public list holds the sections in display order.
 */
using System.Collections.Generic;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels.List;

namespace Torrito.Service
{
	public class ServiceViewModel : Application.Base.ViewModels.ViewModelBase
	{
		/// <summary>
		/// Public and mutable field that the constructor fills with exactly three sections: address
		/// first, hours second and contact last.
		/// </summary>
		public List<ListSectionViewModel> sectionViewModels;

		public string NavigationTitle
		{
			get { return StringLocalizationExtensions.Localize("APP__SERVICE_TITLE_PRO__INFO"); }
		}

		public ServiceViewModel() 
			: base(null)
		{

			sectionViewModels = new List<ListSectionViewModel>();

			// The name, street and zip/city strings are joined with newlines into one text item,
			// so they show as a single multi-line entry rather than three rows.
			var serviceAddressInformation = new ListItemTextViewModel()
			{
				Text = StringLocalizationExtensions.Localize("APP__SERVICE_SERVICE_PARTNER_NAME_PRO__INFO") + "\n" +
				          StringLocalizationExtensions.Localize("APP__SERVICE_SERVICE_PARTNER_ADDRESS_PRO__INFO") + "\n" +
				          StringLocalizationExtensions.Localize("APP__SERVICE_SERVICE_PARTNER_ZIP_CITY_PRO__INFO")
			};

			var serviceAddressSectionViewModel = new ListSectionViewModel
					(
						StringLocalizationExtensions.Localize("APP__SERVICE_SECTION_HEADER_SERVICE_PARTNER_PRO__INFO"), 
						new List<ListItemViewModel> { serviceAddressInformation }
					);

			// Each Text/DetailText pair matches a label with its hours, and the weekday and
			// weekend items share one section in that order.
			var businessHoursWeek = new ListItemTextDetailViewModel()
			{
				Text = StringLocalizationExtensions.Localize("APP__SERVICE_BUSINESS_HOURS_WEEK_TITLE_PRO__INFO"),
				DetailText = StringLocalizationExtensions.Localize("APP__SERVICE_BUSINESS_HOURS_WEEK_PRO__INFO")
			};

			var businessHoursWeekend = new ListItemTextDetailViewModel()
			{
				Text = StringLocalizationExtensions.Localize("APP__SERVICE_BUSINESS_HOURS_WEEKEND_TITLE_PRO__INFO"),
				DetailText = StringLocalizationExtensions.Localize("APP__SERVICE_BUSINESS_HOURS_WEEKEND_PRO__INFO")
			};

			var businessHoursSectionViewModel = new ListSectionViewModel
			(
				StringLocalizationExtensions.Localize("APP__SERVICE_SECTION_HEADER_BUSINESS_HOURS_PRO__INFO"),
				new List<ListItemViewModel> { businessHoursWeek, businessHoursWeekend }
			);

			// Unlike the other items, which use the default constructor, each contact item is
			// built with an action type and given an image name.
			var contactPhone = new ListItemTextViewModel(ListItemActionType.CallPhoneNumber)
			{
				Text = StringLocalizationExtensions.Localize("APP__SERVICE_CONTACT_PHONE_1_PRO__INFO"),
				ImageName = "phone"
			};

			var contactEmail = new ListItemTextViewModel(ListItemActionType.OpenEmailClient)
			{
				Text = StringLocalizationExtensions.Localize("APP__SERVICE_CONTACT_EMAIL_PRO__INFO"),
				ImageName = "mail"
			};

			var contactSectionViewModel = new ListSectionViewModel
					(
						StringLocalizationExtensions.Localize("APP__SERVICE_SECTION_HEADER_CONTACT_PRO__INFO"),
						new List<ListItemViewModel> { contactPhone, contactEmail }
					);

			// The order of these Add calls sets the display order of the sections.
			sectionViewModels.Add(serviceAddressSectionViewModel);
			sectionViewModels.Add(businessHoursSectionViewModel);
			sectionViewModels.Add(contactSectionViewModel);
		}
	}
}
