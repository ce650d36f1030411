// Stand-in for the Android support library (Android.Support.V7.App, .V7.Content.Res). Nothing renders.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);

        /// <summary>
        /// This stub always presses back and returns true, whereas the support library navigates up
        /// to the declared parent activity and returns false when none is declared.
        /// </summary>
        public virtual bool OnSupportNavigateUp() { OnBackPressed(); return true; }
    }

    /// <summary>The action bar passes what is set on it to its toolbar.</summary>
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.Support.V7.Widget.Toolbar toolbar;

        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) { this.toolbar = toolbar; }

        public string Title { get => toolbar.Title; set => toolbar.Title = value; }
        public string Subtitle { get => toolbar.Subtitle; set => toolbar.Subtitle = value; }
        public bool IsShowing => toolbar.Visibility == ViewStates.Visible;
        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool HomeButtonEnabled { get; private set; }
        public bool DisplayShowHomeEnabled { get; private set; }
        public bool DisplayShowTitleEnabled { get; private set; } = true;
        public float Elevation { get; set; }
        public void SetDisplayHomeAsUpEnabled(bool setShowHomeAsUpEnabled) => DisplayHomeAsUpEnabled = setShowHomeAsUpEnabled;
        public void SetHomeButtonEnabled(bool value) => HomeButtonEnabled = value;
        public void SetDisplayShowHomeEnabled(bool setShowHomeEnabled) => DisplayShowHomeEnabled = setShowHomeEnabled;
        public void SetDisplayShowTitleEnabled(bool value) => DisplayShowTitleEnabled = value;
        public void SetHomeAsUpIndicator(int resId) => toolbar.SetNavigationIcon(resId);
        public void SetHomeAsUpIndicator(Drawable indicator) => toolbar.NavigationIcon = indicator;
        public void Show() => toolbar.Visibility = ViewStates.Visible;
        public void Hide() => toolbar.Visibility = ViewStates.Gone;
    }

    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
    }

    public class AppCompatDialogFragment : Android.Support.V4.App.DialogFragment
    {
    }

    /// <summary>A support alert dialog: same as the framework one (see Android.App.AlertDialog).</summary>
    public class AlertDialog : AppCompatDialog
    {
        readonly Android.App.AlertDialog inner;

        AlertDialog(Context context, Android.App.AlertDialog inner) : base(context)
        {
            this.inner = inner;
            inner.DismissEvent += (s, e) => Dismiss();
        }

        public string Message => inner.Message;
        public Android.Views.View View => inner.View;

        public override void Show() { inner.Show(); base.Show(); }
        public override void Dismiss() { base.Dismiss(); if (inner.IsShowing) inner.Dismiss(); }

        /// <summary>Presses one of the dialog's buttons: raises its handler and dismisses the dialog.</summary>
        public void Press(DialogButtonType which) => inner.Press(which);

        public string[] Items => inner.Items;

        /// <summary>Picks the list entry at the index: raises the items handler and dismisses the dialog.</summary>
        public void PressItem(int which) => inner.PressItem(which);

        public Android.Widget.Button GetButton(int whichButton) => inner.GetButton(whichButton);

        public void SetMessage(string message) => inner.SetMessage(message);
        public void SetView(Android.Views.View view) => inner.SetView(view);

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly Android.App.AlertDialog.Builder inner;

            public Builder(Context context) { this.context = context; inner = new Android.App.AlertDialog.Builder(context); }
            /// <summary>
            /// The theme resource is ignored here, so the dialog is built exactly as with the
            /// one-argument constructor; the support library applies the theme to the dialog.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }

            public Context Context => context;
            public Builder SetTitle(string value) { inner.SetTitle(value); return this; }
            public Builder SetTitle(int resId) { inner.SetTitle(resId); return this; }
            public Builder SetMessage(string value) { inner.SetMessage(value); return this; }
            public Builder SetMessage(int resId) { inner.SetMessage(resId); return this; }
            public Builder SetView(Android.Views.View value) { inner.SetView(value); return this; }
            public Builder SetView(int layoutResId) { inner.SetView(LayoutInflater.From(context).Inflate(layoutResId, null)); return this; }
            public Builder SetCancelable(bool value) { inner.SetCancelable(value); return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { inner.SetItems(items, handler); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { inner.SetPositiveButton(text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { inner.SetPositiveButton(textId, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { inner.SetNegativeButton(text, handler); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { inner.SetNegativeButton(textId, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { inner.SetNeutralButton(text, handler); return this; }

            public AlertDialog Create()
            {
                var created = inner.Create();
                var dialog = new AlertDialog(context, created);
                dialog.SetTitle(created.Title);
                dialog.SetCancelable(created.Cancelable);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.Support.V7.Content.Res
{
    public static class AppCompatResources
    {
        /// <summary>
        /// A null context falls back to a new Resources object in this stub; the support library
        /// dereferences the context and throws.
        /// </summary>
        public static Drawable GetDrawable(Context context, int resId) => (context?.Resources ?? new Android.Content.Res.Resources()).GetDrawable(resId);
        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int resId) => Android.Support.V4.Content.ContextCompat.GetColorStateList(context, resId);
    }
}
