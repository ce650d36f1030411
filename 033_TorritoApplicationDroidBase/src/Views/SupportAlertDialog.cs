using Android.Content;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>The app's alert dialog builder: the support library's builder under the name the screens use.</summary>
    public class SupportAlertDialog : Android.Support.V7.App.AlertDialog.Builder
    {
        public SupportAlertDialog(Context context) : base(context)
        {
        }

        public SupportAlertDialog(Context context, int themeResId) : base(context, themeResId)
        {
        }
    }
}
