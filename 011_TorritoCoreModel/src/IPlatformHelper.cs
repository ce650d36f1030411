using System.Collections.Generic;

namespace Torrito.Core.Model
{
    /// <summary>
    /// Platform services the shared code calls into.
    /// </summary>
    public interface IPlatformHelper
    {
        PlatformEnum Platform { get; }

        string GetLocales(List<string> supportedLanguages);

        /// <summary>
        /// Gets the screen resolution of a device (ClassHeight/Width are important for iOS)
        /// </summary>
        /// <example>Android: [ { Height: 1366, Width: 768 } ]; iOS: [ { Height: 667, Width: 352 } ]</example>
        string GetResolution();

        string GetSystemLanguage();

        /// <summary>
        /// split defaults to true; callers wanting full locale tags pass false.
        /// </summary>
        List<string> GetSystemLanguages(bool split = true);

        string GetSystemCountry();

        string GetAssetsPath();

        string GetApplicationInfo(string key);
    }

    public enum PlatformEnum
    {
        Android,
        iOS,
        Phone
    }

    /// <summary>
    /// Values follow declaration order; the types after Unknown were added later.
    /// </summary>
    public enum ProductType
    {
        Tabs,
        Salt,
        RinseAid,
        Detergent,
        TwinDosType1UltraPhase,
        TwinDosType2UltraPhase,
        GreaseFilter,
        CoalFilter,
        Descaler,
        CleaningTabs,
        CleaningPowder,
        PowerDisc,
        Unknown,
        Wand,
        ScaleHolder,
        BrewAssistentApp,
        Generic,
        BreakDown,
        Capsules,
        WaitForAppliance
    }
}
