/*
 * Immutable tag holding only an id and a name. A null or whitespace id is rejected by wrapping an
 * ArgumentNullException in a DomainModelCreationException before Name is set.
 */
using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class HiddenTag : BaseTag
    {
        public HiddenTag(string id, string name) : base(id)
        {
            if (string.IsNullOrWhiteSpace(id))
                throw new DomainModelCreationException<CommonTag>("name: " + name, new ArgumentNullException(nameof(id), $"{nameof(id)} must not be null or whitespace!"));

            Name = name;
        }

        [DataMember(Name = "name")]
        public string Name { get; }
    }
}
