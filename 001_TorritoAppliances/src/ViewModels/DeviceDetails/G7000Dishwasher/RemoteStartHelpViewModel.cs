/*
 * Supplies the localized title and text pairs for the mobile-control help screen, each resolved
 * from its key on every property read.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher
{
	public class RemoteStartHelpViewModel : ViewModelBase
	{
		public string WhatIsMobileControlTitle
		{
			get { return StringLocalizationExtensions.Localize("APP__MOBILE_CONTROL_TEXT_WHAT_IS_MOBILE_CONTROLTITLE_INFO"); }
		}

		public string WhatIsMobileControlText
		{
			get { return StringLocalizationExtensions.Localize("APP__MOBILE_CONTROL_TEXT_WHAT_IS_MOBILE_CONTROL__INFO"); }
		}

		public string HowToTitle
		{
			get { return StringLocalizationExtensions.Localize("APP__MOBILE_CONTROL_TEXT_HOW_TO_ACTIVATE_REMOTE_OPTIONS_TITLE__INFO"); }
		}

		public string HowToText
		{
			get { return StringLocalizationExtensions.Localize("APP__MOBILE_CONTROL_TEXT_HOW_TO_ACTIVATE_REMOTE_OPTIONS__INFO"); }
		}
        
        public RemoteStartHelpViewModel() : base()
        {
        }
	}
}
