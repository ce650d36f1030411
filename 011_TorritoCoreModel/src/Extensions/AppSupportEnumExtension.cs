/*
 * Decides whether an app-support value allows mobile control: true only for TorritoAtHome and
 * MobileControl.
 */
namespace Torrito.Core.Model.Extensions
{

    using Torrito.Core.Model.Enums;

    public static class AppSupportEnumExtension
    {

        public static bool IsMobileControllable(this AppSupportEnum appSupportEnum)
        {
            return AppSupportEnum.TorritoAtHome == appSupportEnum || AppSupportEnum.MobileControl == appSupportEnum;
        }

    }
}
