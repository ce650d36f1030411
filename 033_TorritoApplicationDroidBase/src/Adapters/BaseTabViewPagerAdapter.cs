using System.Collections.Generic;
using Android.Support.V4.App;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Droid.Base.Adapters
{
    /// <summary>
    /// Pages of a tabbed screen: one fragment per tab view model (by position), titled with the
    /// tab's title.
    /// </summary>
    public abstract class BaseTabViewPagerAdapter : FragmentStatePagerAdapter
    {
        protected BaseTabViewPagerAdapter(FragmentManager fm) : base(fm)
        {
        }

        /// <summary>Tab position to the tab's view model.</summary>
        public IDictionary<int, ITabViewModel> TabViewModels { get; set; } = new Dictionary<int, ITabViewModel>();

        public override int Count => TabViewModels?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            return CreateFragmentForTabViewModel(TabViewModels[position]);
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return TabViewModels != null && TabViewModels.TryGetValue(position, out var tab) ? new Java.Lang.String(tab?.TabTitle ?? string.Empty) : null;
        }

        /// <summary>The fragment that shows the given tab.</summary>
        protected abstract Fragment CreateFragmentForTabViewModel(ITabViewModel tabViewModel);
    }
}
