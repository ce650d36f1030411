/*
 * Declares an Android activity with this label on top of BaseActivity and adds no behaviour of its
 * own.
 */
using Android.App;
using Android.OS;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Order.Droid.Activities
{
    [Activity (Label = "FinishOrderActivity")]            
    public class FinishOrderActivity : BaseActivity
    {
        public FinishOrderActivity()
        {
        }
    }
}
