/*
 * Expandable list entry that also carries an icon URI; the name, id and sort order go straight to
 * the base entry.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using System;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class ExpandalbleItemWithIconViewModel : ExpandalbleItemViewModel
    {
        public Uri Icon { get; }

        public ExpandalbleItemWithIconViewModel(string name, Uri icon, string id = null, int? sortOrder = null) :
            base(name, id, sortOrder)
        {
            // A null icon makes the constructor throw.
            Icon = icon ?? throw new ArgumentNullException(nameof(icon));
        }
    }
}
