/*
 * Extension methods that turn a DrinkType into a numeric position and into an icon resource name.
 * The two methods are plain switches with no shared state. TypeToIndex signals an unhandled value
 * with -1 and ToIconName with null, so callers must check for these before using the result.
 */
namespace Torrito.Appliances.Models.CoffeMaker
{
    /// <summary>
    /// DrinkType class extension
    /// </summary>
    public static class DrinkTypeHelper
    {
        /// <summary>
        /// Туs the index.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Returns an integer</returns>
        public static int TypeToIndex(this DrinkType type)
        {
            // The cases produce a dense range from 0 to 21 in switch order, with one distinct
            // index per drink type. For example, LatteMacchiato gives 3 and Teapot gives 21.
            switch (type)
            {
                case DrinkType.Espresso:
                    return 0;
                case DrinkType.Coffee:
                    return 1;
                case DrinkType.Cappuccino:
                    return 2;
                case DrinkType.LatteMacchiato:
                    return 3;
                case DrinkType.Ristretto:
                    return 4;
                case DrinkType.CoffeeLong:
                    return 5;
                case DrinkType.CappuccinoItaliano:
                    return 6;
                case DrinkType.CoffeeLatte:
                    return 7;
                case DrinkType.EspressoMacchiato:
                    return 8;
                case DrinkType.CafeAuLait:
                    return 9;
                case DrinkType.FlatWhite:
                    return 10;
                case DrinkType.CaffeAmericano:
                    return 11;
                case DrinkType.LongBlack:
                    return 12;
                case DrinkType.HotWater:
                    return 13;
                case DrinkType.HotMilk:
                    return 14;
                case DrinkType.MilkFroth:
                    return 15;
                case DrinkType.GreenTea:
                    return 16;
                case DrinkType.BlackTea:
                    return 17;
                case DrinkType.HerbTea:
                    return 18;
                case DrinkType.FruitTea:
                    return 19;
                case DrinkType.Coffeepot:
                    return 20;
                case DrinkType.Teapot:
                    return 21;
                // Any value not listed, such as an integer cast to DrinkType outside the named
                // members, returns -1. That is not a valid position in a zero-based collection, so
                // it must be checked before indexing.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// To the name of the icon.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Returns a string representation of the icon name.</returns>
        public static string ToIconName(this DrinkType type)
        {
            // Unlike TypeToIndex, this mapping lets several drink types share one icon, so an icon
            // name cannot be mapped back to a single drink type.
            switch (type)
            {
                case DrinkType.Espresso:
                    return "ic_espresso";
                case DrinkType.Coffee:
                    return "ic_coffee";
                case DrinkType.Cappuccino:
                    return "ic_cappuchino";
                case DrinkType.LatteMacchiato:
                    return "ic_latte_macchiato";
                case DrinkType.Ristretto:
                    return "ic_ristretto";
                case DrinkType.CoffeeLong:
                    return "ic_coffee_long";
                case DrinkType.CappuccinoItaliano:
                    return "ic_cappuchino_italiano";
                case DrinkType.CoffeeLatte:
                    return "ic_caffee_latte";
                case DrinkType.EspressoMacchiato:
                    return "ic_espresso_macchiato";
                    // CafeAuLait and FlatWhite return the same icon name as Espresso.
                    case DrinkType.CafeAuLait:
                        return "ic_espresso";
                    case DrinkType.FlatWhite:
                        return "ic_espresso";

                    case DrinkType.CaffeAmericano:
                        return "ic_caffee_americano";

                    case DrinkType.LongBlack:
                        return "ic_long_black";

                case DrinkType.HotWater:
                    return "ic_heisswasser";
                case DrinkType.HotMilk:
                    return "ic_heisse_milch";
                case DrinkType.MilkFroth:
                    return "ic_milchschaum";
                    // The four tea types fall through to a single case and all get the ic_tea
                    // icon.
                    case DrinkType.GreenTea:
                    case DrinkType.BlackTea:
                    case DrinkType.HerbTea:
                    case DrinkType.FruitTea:
                        return "ic_tea";

                    // Coffeepot and Teapot return the same icon name.
                    case DrinkType.Coffeepot:
                        return "ic_kaffeekanne";
                    case DrinkType.Teapot:
                        return "ic_kaffeekanne";
            }

            // The switch has no default branch, so any value not matched above reaches this line
            // and the method returns null instead of throwing.
            return null;
        }
    }
}
