#region using

using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    ///     Grocery is what you find as ingredients listed in recipes
    /// </summary>
    [DataContract]
    public class Grocery : Identifiable<string>
    {
        /// <exception cref="DomainModelCreationException"></exception>
        public Grocery(string id, string comment, PluralForms name, PluralForms unit) : base(id)
        {
            // A grocery needs a name so it can be displayed. The comment and unit are optional,
            // for example when the item has no measure.
            try
            {
                if (name == null)
                    throw new ArgumentNullException(nameof(name));
            }
            catch (Exception ex)
            {
                // The id is passed as error context, even if it is null or blank.
                throw new DomainModelCreationException<Grocery>(id, ex);
            }
            Comment = comment;
            Name = name;
            Unit = unit;
        }

        /// <summary>
        ///     comment on this particular grocery
        /// </summary>
        [DataMember(Name = "comment")]
        public string Comment { get; }

        /// <summary>
        ///     name of the grocery
        /// </summary>
        [DataMember(Name = "name")]
        public PluralForms Name { get; }

        /// <summary>
        ///     unit
        /// </summary>
        [DataMember(Name = "unit")]
        public PluralForms Unit { get; }
    }
}
