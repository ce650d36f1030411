/*
 * Immutable localized text and image for a bean list entry, keyed by Code; all four values are
 * stored as given, with no validation or null checks.
 */
namespace Torrito.Core.Model.Model.Cm7BeansList
{
    public class Cm7BeansListLocalization
    {
        public string Code { get; }

        public string Title { get; }
        public string Description { get; }

        public string ImageUrl { get; }

        public Cm7BeansListLocalization(string code, string title, string description, string imageUrl)
        {
            Code = code;
            Title = title;
            Description = description;
            ImageUrl = imageUrl;
        }
    }
}
