using Android.Net;
using Android.Support.V4.App;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// Contract binding definition between the Supporting Hostart(Platfrom Views like NearByAppliances) for the initial Start of and later navigations from and to Fragments to be implemented by specific Platform class
    /// </summary>
    public interface IFragmentNavigatable
    {
        /// <summary>
        /// data is untyped; its meaning is fixed by the implementing host and the fragment shown.
        /// </summary>
        void ShowFragment(Fragment newFragment, object data);

        void NavigateBack();
    }
}
