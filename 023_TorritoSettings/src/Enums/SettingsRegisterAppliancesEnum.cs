/*
 * Enumerates four stages, from the settings overview through an appliance registration to its
 * success.
 */
namespace Torrito.Settings.Enums
{
    public enum SettingsRegisterAppliancesEnum
    {
        SettingsOverview,
        UnregisteredAppliancesList,
        RegisterAppliance,
        RegisterApplianceSuccessful
    }
}
