/*
 * Maps a purchase list grocery DTO to its model, converting the nested grocery with GroceryRule
 * and turning the optional CheckedAt text into a DateTimeOffset using the API environment's date
 * formats and default time zone. The other fields are copied as they are.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Torrito.Core.Mapper;
    using Torrito.Core.Recipes.Environment;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;
    using System.Threading;

    /// <summary>
    /// Rule to map dto purchase list grocery to purchase list grocery model
    /// </summary>
    public class PurchaseListGroceryRule : BaseNestedMappingRule<Torrito.Core.Recipes.Dto.PurchaseListGrocery, Torrito.Core.Model.Model.RecipesModels.PurchaseListGrocery>
    {
        private readonly IApiEnvironment _environment;
        public PurchaseListGroceryRule(IApiEnvironment environment)
        {
            _environment = environment ?? throw new ArgumentNullException("environment");
        }

        protected override IEnumerable<IMappingRule> GetSupportedRules =>
            new List<IMappingRule> { new MapperBuilder().Create<GroceryRule>() };

        protected override Torrito.Core.Model.Model.RecipesModels.PurchaseListGrocery Map(Torrito.Core.Recipes.Dto.PurchaseListGrocery source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }
            // The grocery is mapped first, by the rule GetRule finds for the Grocery DTO and model
            // types.
            Torrito.Core.Model.Model.RecipesModels.Grocery grocery = GetRule<Torrito.Core.Recipes.Dto.Grocery, Torrito.Core.Model.Model.RecipesModels.Grocery>().Map(source.Grocery, true, ct);
            DateTimeOffset? checkedAt = null;
            // A null CheckedAt leaves checkedAt null; an empty or non-matching string goes to
            // ParseExact, which throws FormatException.
            if (source.CheckedAt != null)
            {
                var dateTime = DateTime.ParseExact(source.CheckedAt, _environment.DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);

                // The offset is the one the default time zone has for that date and time, so dates
                // on either side of a daylight-saving change can get different offsets.
                checkedAt = new DateTimeOffset(dateTime, _environment.DefaultTimeZoneInfo.GetUtcOffset(dateTime));
            }

            return new Torrito.Core.Model.Model.RecipesModels.PurchaseListGrocery(source.BlsKey, checkedAt, grocery, source.Quantity, source.QuantityUpTo);
        }
    }
}
