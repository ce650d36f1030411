/*
 * Nutrition value that can nest: Parts holds child facts and Alternative an optional substitute
 * fact, both of type NutritionFact. The constructor checks name, parts, quantity, guideline daily
 * amount and enum type in that order inside a try block. The first failure is wrapped in
 * DomainModelCreationException keyed by name, and the immutable properties are set only after
 * every check passes.
 */
#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class NutritionFact
    {
        /// <exception cref="DomainModelCreationException"></exception>
        public NutritionFact(string name, IReadOnlyList<NutritionFact> parts, PluralForms unit, float quantity,
            float guidelineDailyAmount, NutritionType type, NutritionFact alternative = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                    throw new ArgumentException("Name must not be null or whitespace", nameof(name));
                // Only null is rejected, so a leaf fact passes an empty list rather than null.
                if (parts == null)
                    throw new EmptyListRequiredException(nameof(parts));
                // Zero is a valid quantity, whereas the guideline daily amount below must be
                // strictly positive.
                if (quantity < 0F)
                    throw new ArgumentException("Quantity must be greater than or equal to 0", nameof(quantity));
                if (guidelineDailyAmount <= 0F)
                    throw new ArgumentException("GDA must be greater than 0", nameof(guidelineDailyAmount));
                // Enum.IsDefined catches an integer cast to NutritionType that matches no declared
                // member; such a value would otherwise pass the compiler.
                if (!Enum.IsDefined(typeof (NutritionType), type))
                    throw new ArgumentException(
                        $"Please provide a valid NutritionType. '{type}' is not defined.", nameof(type));
            }
            catch (Exception ex)
            {
                throw new DomainModelCreationException<NutritionFact>(name, ex);
            }
            // Alternative and Unit are never validated and may be null. EmitDefaultValue = false
            // on Unit and Type leaves them out of the output when they hold their default.
            Alternative = alternative;
            GuidelineDailyAmount = guidelineDailyAmount;
            Name = name;
            Parts = parts;
            Quantity = quantity;
            Type = type;
            Unit = unit;
        }

        /// <summary>
        ///     Alternative if this item happens to be defective
        /// </summary>
        [DataMember(Name = "alternative")]
        public NutritionFact Alternative { get; }

        /// <summary>
        ///     guidelise Daily Amount
        /// </summary>
        [DataMember(Name = "gda")]
        public float GuidelineDailyAmount { get; }

        /// <summary>
        ///     name
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; }

        /// <summary>
        ///     parts if this item is a parent item
        /// </summary>
        [DataMember(Name = "parts")]
        public IReadOnlyList<NutritionFact> Parts { get; }

        /// <summary>
        ///     quantity number
        /// </summary>
        [DataMember(Name = "quantity")]
        public float Quantity { get; }

        /// <summary>
        ///     nutrition type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public NutritionType Type { get; }

        /// <summary>
        ///     unit if this item has any
        /// </summary>
        [DataMember(Name = "unit", EmitDefaultValue = false)]
        public PluralForms Unit { get; }
    }
}
