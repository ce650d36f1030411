/*
 * Seven tumble dryer extras; implicit values run 0 to 6 in order.
 */
namespace Torrito.Appliances.ViewModels.Extras
{
    public enum T2TumbleDryerExtraType
    {
        Refresh,
        Eco,
        AntiCrease,
        Gentle,
        Sanitize,
        AutomaticLoadControl,
        Short,
    }
}
