/*
 * Shows a plain error screen built in code, with texts given at creation and a single button whose
 * tap goes through the virtual OnRightButtonClick. The base class runs the supplied action or pops
 * the back stack. ConnectionFailedFragment overrides the tap to wait for connectivity and then
 * pops zero, one or two entries by its mode.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Application.Droid.Base.Fragments
{
    /// <summary>
    /// A full-screen error: a header, a text and one button; the button runs the action it was
    /// given, or without one goes back.
    /// </summary>
    public class ErrorFragment : Android.Support.V4.App.Fragment
    {
        public string HeaderText { get; protected set; }

        public string SubjectText { get; protected set; }

        public string RightButtonText { get; protected set; }

        public Action RightButtonAction { get; protected set; }

        public TextView HeaderView { get; private set; }

        public TextView SubjectView { get; private set; }

        public Button RightButton { get; private set; }

        public static ErrorFragment CreateInstance(string headerText, string subjectText, string rightButtonText, Action rightButtonAction)
        {
            return new ErrorFragment
            {
                HeaderText = headerText,
                SubjectText = subjectText,
                RightButtonText = rightButtonText,
                RightButtonAction = rightButtonAction
            };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Falls back to the hosting activity when no inflater is given.
            var context = inflater?.Context ?? Activity;
            var root = new LinearLayout(context) { Orientation = Orientation.Vertical };
            HeaderView = new TextView(context) { Text = HeaderText };
            SubjectView = new TextView(context) { Text = SubjectText };
            RightButton = new Button(context) { Text = RightButtonText };
            // A null or empty button text leaves the button gone, so the screen shows only its
            // texts.
            RightButton.Visibility = string.IsNullOrEmpty(RightButtonText) ? ViewStates.Gone : ViewStates.Visible;
            // The lambda calls the virtual method, so a subclass's override handles the tap.
            RightButton.Click += (sender, e) => OnRightButtonClick();
            root.AddView(HeaderView);
            root.AddView(SubjectView);
            root.AddView(RightButton);
            return root;
        }

        protected virtual void OnRightButtonClick()
        {
            if (RightButtonAction != null)
            {
                RightButtonAction();
                return;
            }

            // Without an action the tap pops the top back-stack entry; with no fragment manager it
            // does nothing.
            FragmentManager?.PopBackStack();
        }
    }

    /// <summary>
    /// The error shown when there is no network connection. Its button goes back as the navigate-back
    /// mode says once a connection is there: one screen, or (RemovePlusBeforeActionWhenConnectionIsAvailable)
    /// this and the screen before it; with no back navigation it stays.
    /// </summary>
    public class ConnectionFailedFragment : ErrorFragment
    {
        public NavigateBackModeEnum NavigateBackMode { get; private set; }

        /// <summary>
        /// Sets no SubjectText, so the text view under the header stays empty.
        /// </summary>
        public static ConnectionFailedFragment CreateInstance(NavigateBackModeEnum navigateBackMode = NavigateBackModeEnum.NavigateToPreviousPage)
        {
            return new ConnectionFailedFragment
            {
                NavigateBackMode = navigateBackMode,
                HeaderText = "APP__NO_INTERNET_CONNECTION_AVAILABLE__INFO".Localize(),
                RightButtonText = "APP__NETWORK_FAILURE_BUTTON_RETRY__INFO".Localize()
            };
        }

        protected override void OnRightButtonClick()
        {
            // Only a definite false stops here; with no connectivity service the comparison is
            // false and the tap goes on as if connected.
            if (GlobalAppContext.Instance.Connectivity?.NetworkConnectionAvailable == false)
            {
                return;
            }

            switch (NavigateBackMode)
            {
                // Both no-navigation modes keep the screen even once connected.
                case NavigateBackModeEnum.NoNavigation:
                case NavigateBackModeEnum.NoBackNavigation:
                    return;
                // Two pops take off this screen's entry and the one before it.
                case NavigateBackModeEnum.RemovePlusBeforeActionWhenConnectionIsAvailable:
                    FragmentManager?.PopBackStack();
                    FragmentManager?.PopBackStack();
                    return;
                // NavigateToPreviousPage, the default mode, and any other value take one step
                // back.
                default:
                    FragmentManager?.PopBackStack();
                    return;
            }
        }
    }
}
