using System;
using Android.Content;
using Android.Views;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>
    /// The app's alert dialog: set up like the support library's builder (title, message, view,
    /// buttons), then shown; once shown it is the dialog itself (its buttons, dismiss).
    /// </summary>
    public class SupportAlertDialog : Android.App.Dialog
    {
        private readonly Android.Support.V7.App.AlertDialog.Builder _builder;
        private Android.Support.V7.App.AlertDialog _dialog;

        public SupportAlertDialog(Context context) : base(context)
        {
            _builder = new Android.Support.V7.App.AlertDialog.Builder(context);
        }

        public SupportAlertDialog(Context context, int themeResId) : base(context, themeResId)
        {
            _builder = new Android.Support.V7.App.AlertDialog.Builder(context, themeResId);
        }

        public override void SetTitle(string title)
        {
            base.SetTitle(title);
            _builder.SetTitle(title);
        }

        public void SetMessage(string message) => _builder.SetMessage(message);
        public void SetView(View view) => _builder.SetView(view);

        public new void SetCancelable(bool flag)
        {
            base.SetCancelable(flag);
            _builder.SetCancelable(flag);
        }

        public void SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => _builder.SetPositiveButton(text, handler);
        public void SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => _builder.SetPositiveButton(textId, handler);
        public void SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => _builder.SetNegativeButton(text, handler);
        public void SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => _builder.SetNegativeButton(textId, handler);

        /// <summary>Makes the dialog from what was set, at the first show, and shows it.</summary>
        public override void Show()
        {
            if (_dialog == null)
            {
                _dialog = _builder.Create();
                _dialog.DismissEvent += (sender, e) => Dismiss();
            }
            _dialog.Show();
            base.Show();
        }

        /// <summary>One of the shown dialog's buttons (Positive, Negative, Neutral).</summary>
        public Android.Widget.Button GetButton(int whichButton) => _dialog?.GetButton(whichButton);

        public override void Dismiss()
        {
            base.Dismiss();
            if (_dialog != null && _dialog.IsShowing)
            {
                _dialog.Dismiss();
            }
        }
    }
}
