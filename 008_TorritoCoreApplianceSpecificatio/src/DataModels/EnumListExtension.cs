/*
 * Converts an enum definition list DTO three ways: into a dictionary from ordinal to localization
 * key, into a domain Enums list of items, and into an EnumsDefinition that also keeps the list's
 * reference and transformer reference.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    using Enums = Torrito.Core.Model.Devices.Enums;

    public static class EnumListExtension
    {
        public static Dictionary<long, string> ToModel(this EnumDefinitionListDto dto)
        {
            var e = new Dictionary<long, string>();
            // A null Items list yields an empty dictionary, and null items are skipped. Two items
            // with the same ordinal make Dictionary.Add throw ArgumentException. The dto itself
            // must not be null, since Items is read without a check.
            if (dto.Items != null)
                foreach (var enumDefinitionDto in dto.Items)
                    if(enumDefinitionDto != null)
                        e.Add(enumDefinitionDto.Ordinal, enumDefinitionDto.LocalizationKey);
            return e;
        }

        public static Enums ToDomainModel(this EnumDefinitionListDto dto)
        {
            // A null DTO gives null, not an empty Enums.
            if (dto == null)
                return null;

            var e = new Enums { Items = new List<EnumItem>() };
            if (dto.Items != null)
                foreach (var enumDefinitionDto in dto.Items)
                {
                    var m = new EnumItem
                                {
                                    BoolValue = enumDefinitionDto.Boolean,
                                    LocalizationKey = enumDefinitionDto.LocalizationKey,
                                    Ordinal = enumDefinitionDto.Ordinal
                                };
                    e.Items.Add(m);
                }
            return e;
        }

        public static EnumsDefinition ToRealModel(this EnumDefinitionListDto dto)
        {
            if (dto == null)
                return null;

            // Items starts empty, so a null Items list still gives a usable list; each item is
            // converted by its own ToModel extension.
            var e = new EnumsDefinition { Items = new List<EnumDefinition>(), Ref = dto.Reference, TransformerRef = dto.TransformerReference};
            if (dto.Items != null)
                foreach (var enumDefinitionDto in dto.Items)
                    e.Items.Add(enumDefinitionDto.ToModel());

            return e;
        }
    }
}
