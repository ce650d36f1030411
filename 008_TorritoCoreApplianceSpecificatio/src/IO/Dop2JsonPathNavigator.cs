/*
 * Resolves a dot-separated path of numeric attribute ids, such as "$.3.5[2]", against a tree of
 * Dop2Attribute nodes, taking one fragment per recursive call. Each fragment is parsed into an id
 * and an optional "[n]" index. The child with that id is looked up on a Dop2Object or Dop2_Struct
 * parent, and when an index is present the child is passed through GetArrayNavigationAttribute.
 * When the last fragment is consumed, NavigateToDop2Attribute returns the node and
 * NavigateToDomainProperty wraps it through DomainPropertyFactory.
 */
using System;
using Torrito.Core.ApplianceSpecification.Reader.Dop2;
using Torrito.Core.Model.Devices;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.ApplianceSpecification.IO
{
    public partial class Dop2JsonPathNavigator
    {
        public DomainProperty<T> NavigateToDomainProperty<T>(string jsonPath, Dop2Attribute parent)
        {
            // A null parent also arrives here from the previous step. This happens when that
            // step's parent was neither a Dop2Object nor a Dop2_Struct and the lookup gave null,
            // so such a path ends with this ArgumentException.
            if (null == parent)
            {
                throw new ArgumentException("Given object is not a Dop2 Attribute");
            }
            // Only the leading "$." is removed. Recursive calls pass the rest of the path, which
            // no longer has it.
            if (jsonPath.StartsWith("$.", StringComparison.CurrentCulture))
            {
                jsonPath = jsonPath.Substring(2);
            }
            // Only the first fragment is handled in this call. Example: "$.3.5[2]" becomes
            // "3.5[2]", so the fragment is "3".
            var currentFragment = jsonPath.Split(new char[] { '.' })[0];
            (var attributeId, var hasArrayParameters, var arrayIndex) = GetNavigationInformation(currentFragment);
            var dop2Attribute = GetNextDop2Attribute(parent, attributeId);
            if (hasArrayParameters)
            {
                dop2Attribute = GetArrayNavigationAttribute(dop2Attribute, arrayIndex);
            }
            // Example: for "3.5[2]" the fragment "3" is shorter than the path, so the call
            // recurses with "5[2]". There the fragment equals the whole path, so attribute 5 at
            // index 2 is returned.
            if (jsonPath.Length <= currentFragment.Length)
            {
                return DomainPropertyFactory.CreateDomainProperty<T>(dop2Attribute);
            }
            // Adding 1 skips the dot after the fragment.
            jsonPath = jsonPath.Substring(currentFragment.Length + 1);
            return NavigateToDomainProperty<T>(jsonPath, dop2Attribute);
        }

        public Dop2Attribute NavigateToDop2Attribute(string jsonPath, Dop2Attribute parent)
        {
            if (null == parent)
            {
                throw new ArgumentException("Given object is not a Dop2 Attribute");
            }
            if (jsonPath.StartsWith("$.", StringComparison.CurrentCulture))
            {
                jsonPath = jsonPath.Substring(2);
            }
            // Same parsing as NavigateToDomainProperty. The two methods differ only in what they
            // return at the last fragment.
            var currentFragment = jsonPath.Split(new char[] { '.' })[0];
            (var attributeId, var hasArrayParameters, var arrayIndex) = GetNavigationInformation(currentFragment);
            var dop2Attribute = GetNextDop2Attribute(parent, attributeId);
            if (hasArrayParameters)
            {
                dop2Attribute = GetArrayNavigationAttribute(dop2Attribute, arrayIndex);
            }
            if (jsonPath.Length <= currentFragment.Length)
            {
                // Returns the node itself, without wrapping it.
                return dop2Attribute;
            }
            jsonPath = jsonPath.Substring(currentFragment.Length + 1);
            return NavigateToDop2Attribute(jsonPath, dop2Attribute);
        }

        private (ushort attributeId, bool hasArrayParameters, int arrayIndex) GetNavigationInformation(string currentFragment)
        {
            var attributeId = GetAttributeId(currentFragment);
            var hasArrayParameters = false;
            var arrayIndex = 0;
            // A fragment with '[' is read as an id plus an index. A fragment without it gets index
            // 0 and no array step.
            if (currentFragment.Contains("["))
            {
                hasArrayParameters = true;
                arrayIndex = GetArrayIndex(currentFragment);
            }
            return (attributeId, hasArrayParameters, arrayIndex);
        }

        private ushort GetAttributeId(string currentFragment)
        {
            if (currentFragment.Contains("["))
            {
                var arraryParamaterIndex = currentFragment.IndexOf('[');
                // The id is the text before '['. ushort.Parse throws on text that is not numeric
                // or on values above 65535.
                return ushort.Parse(currentFragment.Substring(0, arraryParamaterIndex));
            }
            return ushort.Parse(currentFragment);
        }

        private int GetArrayIndex(string currentFragment)
        {
            var arrayParamaterStartIndex = currentFragment.IndexOf('[');
            var arrayParamaterEndIndex = currentFragment.IndexOf(']');
            // Takes the text between the first '[' and the first ']'. Example: "5[2]" gives start
            // 1 and end 3, so it parses Substring(2, 1), which is "2". Only one index per fragment
            // is read.
            return int.Parse(currentFragment.Substring(arrayParamaterStartIndex + 1, arrayParamaterEndIndex - arrayParamaterStartIndex - 1));
        }

        private Dop2Attribute GetNextDop2Attribute(Dop2Attribute parent, ushort attributeId)
        {
            Dop2Attribute dop2Attribute = null;
            if (parent is Dop2Object)
            {
                // The child is looked up by its numeric id in the parent's Attributes collection.
                dop2Attribute = ((Dop2Object)parent).Attributes[attributeId];
            }
            else if (parent is Dop2_Struct)
            {
                dop2Attribute = ((Dop2_Struct)parent).Attributes[attributeId];
            }

            // Stays null for any parent that is neither a Dop2Object nor a Dop2_Struct.
            return dop2Attribute;
        }
    }
}
