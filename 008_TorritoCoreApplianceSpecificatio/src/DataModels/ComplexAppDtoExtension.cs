/*
 * Builds a ComplexApp from its DTO by copying the name and data type and turning each translation
 * group into a dictionary from ordinal to localization key. A duplicate ordinal in a group, or a
 * duplicate group key, is logged as a warning and dropped instead of failing the whole conversion.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Logging;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class ComplexAppDtoExtension
    {
        public static ComplexApp ToModel(this ComplexAppDto dto)
        {
            var retVal = new ComplexApp
            {
                Name = dto.Name,
                DataTypeComplex = dto.DataTypeComplex
            };

            if (dto.Translations != null)
            {
                foreach (var translation in dto.Translations)
                {
                    try
                    {
                        // A group with a null value is skipped without a warning.
                        if (translation.Value == null)
                        {
                            continue;
                        }

                        var dict = new Dictionary<long, string>();

                        foreach (var localization in translation.Value)
                        {
                            // The first entry for an ordinal wins, so ordinals 1, 2, 1 keep the
                            // first key for 1 and log one warning.
                            if (!dict.ContainsKey(localization.Ordinal))
                            {
                                dict.Add(localization.Ordinal, localization.LocalizationKey);
                            }
                            else
                            {
                                LogService.Instance.Warning("ComplexAppDtoExtension", $"Translation {localization.Ordinal} could not be added, key already existed!");
                            }
                        }

                        // Dictionary.Add throws ArgumentException when the group key already
                        // exists. The catch below turns that into a warning and keeps the earlier
                        // group.
                        retVal.Translations.Add(translation.Key, dict);
                    }
                    catch (ArgumentException)
                    {
                        LogService.Instance.Warning("ComplexAppDtoExtension", $"Translation group {translation.Key} could not be added, key already existed!");
                    }
                }
            }

            return retVal;
        }
    }
}
