/*
 * Turns a consumable's fill level into an Android Drawable that pictures that level, for items
 * such as rinse aid, salt, filters, power discs and TwinDos containers. Two public dispatchers
 * pick the image family, one keyed by ProductType and one keyed by ShopProductAccessTypeEnum. Both
 * forward the fill level unchanged to the same private per-consumable lookups and return null when
 * the type has no family. Each lookup reads CurrentActivityHelper.CurrentActivity at call time as
 * the context for AppCompatResources.GetDrawable, so the service keeps no state of its own. Fill
 * levels match only at exact steps of ten from 0 to 100, and every other value shows the _00
 * image.
 */
using Android.Graphics.Drawables;
using Android.Support.V7.Content.Res;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Core.Model;
using static Torrito.Core.Model.Enums.ShopProductAccessTypeEnum;

namespace Torrito.Appliances.Droid.Services
{
    public class ConsumablesResourceService
    {
        /// <summary>
        /// Empty: the service holds no fields, and every lookup resolves its context when it is
        /// called.
        /// </summary>
        public ConsumablesResourceService()
        {
        }

        /// <summary>
        /// Dispatches on the product type to the matching image family and passes fillLevel through
        /// untouched. Tabs maps to the power-disc images. Any type without a family returns null,
        /// which callers must handle before showing the result.
        /// </summary>
        public Drawable GetConsumableResource(int fillLevel, ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Detergent:
                    return GetDetergentResource(fillLevel);
                case ProductType.RinseAid:
                    return GetRinseAidResource(fillLevel);
                case ProductType.Salt:
                    return GetSaltResource(fillLevel);
                case ProductType.TwinDosType1UltraPhase :
                    return GetTwinDosUltraPhaseOneResource(fillLevel);
                case ProductType.TwinDosType2UltraPhase:
                    return GetTwinDosUltraPhaseTwoResource(fillLevel);
                case ProductType.GreaseFilter:
                    return GetGreaseFilterResource(fillLevel);
                case ProductType.CoalFilter:
                    return GetCoalFilterResource(fillLevel);
                case ProductType.Tabs:
                    return GetPowerDiscResource(fillLevel);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Same dispatch, keyed by the shop access type. Only six members map to images here, so
        /// the grease-filter and detergent images can be reached only through
        /// GetConsumableResource.
        /// </summary>
        public Drawable GetConsumableResourceByShopProductType(int fillLevel, Core.Model.Enums.ShopProductAccessTypeEnum type)
        {
            switch (type)
            {
                case TwinDosType1UltraPhase:
                    return GetTwinDosUltraPhaseOneResource(fillLevel);
                case TwinDosType2UltraPhase:
                    return GetTwinDosUltraPhaseTwoResource(fillLevel);
                case DishwasherRinseAidHome:
                    return GetRinseAidResource(fillLevel);
                case DishwasherSaltHome:
                    return GetSaltResource(fillLevel);
                // DustHoodActivCarbonFilter shares the coal-filter images with
                // ProductType.CoalFilter.
                case DustHoodActivCarbonFilter:
                    return GetCoalFilterResource(fillLevel);
                // DishwasherTabsHome uses the same power-disc images as ProductType.Tabs.
                case DishwasherTabsHome:
                    return GetPowerDiscResource(fillLevel);
                // Any other access type returns null rather than a fallback image.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns one fixed detergent drawable whatever level is passed, so detergent never
        /// changes with the fill level.
        /// </summary>
        private Drawable GetDetergentResource(int fillLevel)
        {
            // The activity is read on each call rather than stored, so the drawable resolves
            // against whichever activity is current at that moment.
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.devicedetails_detergent);
        }

        /// <summary>
        /// Picks one of eleven rinse-aid images by exact fill level. For example, 40 returns the
        /// _40 image, but 45, -10 or 110 match no case and fall to default, which shows _00. A
        /// caller that wants the nearest image must round to a multiple of ten before calling.
        /// </summary>
        private Drawable GetRinseAidResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                // Case 0 and default return the same drawable, so a level of 0 and every unlisted
                // value look identical.
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_100);
                // Negative levels, values above 100 and values between the steps all land here.
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_rinseaid_00);
            }
        }

        /// <summary>
        /// Uses the same eleven-step scheme for salt: exact multiples of ten from 0 to 100 pick _00
        /// through _100, and anything else shows _00.
        /// </summary>
        private Drawable GetSaltResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_100);
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_salt_00);
            }
        }

        /// <summary>
        /// Small image for the first TwinDos phase, reached from the TwinDosType1UltraPhase case of
        /// both dispatchers. It uses the same exact-step matching, so 55 shows _00, not _50.
        /// </summary>
        private Drawable GetTwinDosUltraPhaseOneResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_100);
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphaseone_small_00);
            }
        }

        /// <summary>
        /// Small image for the second TwinDos phase, reached from both dispatchers. It uses the
        /// same exact-step matching, and unmatched values show _00.
        /// </summary>
        private Drawable GetTwinDosUltraPhaseTwoResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_100);
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphasetwo_small_00);
            }
        }

        /// <summary>
        /// Grease-filter images, reachable only through GetConsumableResource with
        /// ProductType.GreaseFilter. Matching is exact in steps of ten, with _00 as the fallback.
        /// </summary>
        private Drawable GetGreaseFilterResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_100);
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_greasefilter_00);
            }
        }

        /// <summary>
        /// Coal-filter images, shared by ProductType.CoalFilter and the shop type
        /// DustHoodActivCarbonFilter. Matching is exact in steps of ten, with _00 as the fallback.
        /// </summary>
        private Drawable GetCoalFilterResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_100);
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_coalfilter_00);
            }
        }


        /// <summary>
        /// Power-disc images for tabs. There is no case 0, so a level of 0 reaches default and
        /// returns _00, the same drawable a case 0 would give. Levels 0 through 100 in steps of ten
        /// therefore still cover all eleven images.
        /// </summary>
        private Drawable GetPowerDiscResource(int fillLevel)
        {
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_100);
                // Handles a level of 0 as well as every unmatched value.
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_powerdisk_00);
            }
        }

        /// <summary>
        /// Public, and not called by either dispatcher, so a caller needing the large TwinDos image
        /// calls it directly. It takes no phase, so both phases share one big image set. Matching
        /// is the same exact ten-step scheme with _00 as the fallback.
        /// </summary>
        public Drawable GetBigTwinDosResource(int fillLevel)
        {
            // Uses the same per-call activity lookup as the private methods.
            var currentActivity = CurrentActivityHelper.CurrentActivity;
            switch (fillLevel)
            {
                case 0:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_00);
                case 10:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_10);
                case 20:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_20);
                case 30:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_30);
                case 40:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_40);
                case 50:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_50);
                case 60:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_60);
                case 70:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_70);
                case 80:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_80);
                case 90:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_90);
                case 100:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_100);
                default:
                    return AppCompatResources.GetDrawable(currentActivity, Resource.Drawable.ic_consumables_ultraphase_big_00);
            }
        }
    }
}
