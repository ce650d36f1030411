/*
 * Holds one bean list entry: a name, material ids and per-language texts. Null lists become empty
 * lists, so consumers can iterate without null checks; the name is not checked.
 */
using System.Collections.Generic;

namespace Torrito.Core.Model.Model.Cm7BeansList
{
    public class Cm7BeansListItem
    {
        public string Name { get; }

        public IList<string> MaterialIds { get; }

        public IList<Cm7BeansListLocalization> Localizations { get; }

        public Cm7BeansListItem(string name, IList<string> materialIds, IList<Cm7BeansListLocalization> localizations)
        {
            Name = name;
            MaterialIds = materialIds ?? new List<string>();
            Localizations = localizations ?? new List<Cm7BeansListLocalization>();
        }
    }
}
