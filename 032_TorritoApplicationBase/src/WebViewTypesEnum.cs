namespace Torrito.Application.Base
{
    /// <summary>
    /// The app's web pages a web view can open; the page's address is built from the name.
    /// PRIVACY and IMPRINT are the same pages under the spelling some callers use.
    /// </summary>
    public enum WebViewTypesEnum
    {
        Privacy,
        LegalNotice,
        TermsOfUse,
        Imprint,
        Onboarding,
        Firmware,
        /// <summary>A page reached only through an anchor (AnchorTypeEnum).</summary>
        ANCHOR,
        PRIVACY = Privacy,
        IMPRINT = Imprint
    }
}
