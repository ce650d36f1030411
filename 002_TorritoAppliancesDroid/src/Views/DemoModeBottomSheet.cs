using System;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.Views
{
    /// <summary>
    /// The bottom sheet of the device list in demo mode: a description, a login button and a
    /// button that quits demo mode. It is shown only while demo mode is on.
    /// </summary>
    public class DemoModeBottomSheet
    {
        public enum DemoSheetButton
        {
            Login,
            Quit
        }

        private readonly View _peekView;
        private readonly TextView _description;
        private readonly Button _loginButton;
        private readonly Button _quitButton;
        private readonly BottomSheetBehavior _behavior;

        public DemoModeBottomSheet(View rootView, bool showDemoMode)
        {
            _peekView = rootView.FindViewById<View>(Resource.Id.demoSheetPeekView);
            _description = rootView.FindViewById<TextView>(Resource.Id.demoSheetText);
            _loginButton = rootView.FindViewById<Button>(Resource.Id.demoSheetLoginButton);
            _quitButton = rootView.FindViewById<Button>(Resource.Id.demoSheetLoginCancel);
            _behavior = BottomSheetBehavior.From(_peekView);
            _peekView.Visibility = showDemoMode ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetSheetDescription(string description)
        {
            _description.Text = description;
        }

        /// <summary>Gives the button its title and the action a tap on it runs.</summary>
        public void SetButton(DemoSheetButton button, string title, Action action)
        {
            var view = button == DemoSheetButton.Login ? _loginButton : _quitButton;
            view.Text = title;
            view.Click += (sender, e) => action?.Invoke();
        }

        public void SetLoginButtonVisibility(bool isVisible)
        {
            _loginButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>Collapses the sheet and hides it, as when demo mode is off.</summary>
        public void CollapseSheet()
        {
            _behavior.State = BottomSheetBehavior.StateCollapsed;
            _peekView.Visibility = ViewStates.Gone;
        }
    }
}
