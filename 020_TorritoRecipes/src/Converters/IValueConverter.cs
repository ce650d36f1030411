/*
 * Declares an untyped converter and a typed variant whose Convert, marked new, hides the
 * object-based Convert it also inherits.
 */
using Torrito.Core.ObjectModel;

namespace Torrito.Recipes.Converters
{
    [PotentiallyReusable("Generic interface for a value converter")]
    public interface IValueConverter
    {
        object Convert(object value);
    }

    [PotentiallyReusable("Generic interface for a value converter")]
    public interface IValueConverter<in TFrom, out TTo> : IValueConverter
    {
        new TTo Convert(TFrom value);
    }
}
