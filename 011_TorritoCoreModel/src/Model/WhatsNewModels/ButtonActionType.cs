using System.Collections.Generic;

namespace Torrito.Core.Model.Model.WhatsNewModels
{
    /// <summary>
    /// Button action type
    /// </summary>
    public enum ButtonActionType
    {
        /// <summary>
        /// None button actionw
        /// </summary>
        None = 2147483647,
        /// <summary>
        /// Device List Tab button action
        /// </summary>
        DeviceListTab = 0,
        /// <summary>
        /// Assistent tab button action
        /// </summary>
        AssistentsTab = 1,

        /// <summary>
        /// Encyclodedia Tab button action
        /// </summary>
        EncyclopediaTab = 2,

        /// <summary>
        /// Settings Tab button action
        /// </summary>
        SettingsTab = 3,

        /// <summary>
        /// Recipes Tab button action
        /// </summary>
        RecipesTab = 4,

        /// <summary>
        /// Shop Tab button action
        /// </summary>
        ShopTab = 5,

        /// <summary>
        /// More Tab button action
        /// </summary>
        MoreTab = 6,

        /// <summary>
        /// Imprint Tab button action
        /// </summary>
        ImprintTab = 7,

        /// <summary>
        /// Privacy Tab button action
        /// </summary>
        PrivacyTab = 8,

        /// <summary>
        /// Terms Tab button action
        /// </summary>
        TermsTab = 9,

        /// <summary>
        /// Help Tab button action
        /// </summary>
        HelpTab = 10
    }

}
