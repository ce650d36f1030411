/*
 * Bottom sheet asking for a permission before an appliance hotspot is selected. SetupDialog
 * inflates the content and fills the image, title, description and button labels from the
 * BottomSheetViewModel given to the constructor. Both buttons go to one handler, which raises
 * AcceptButtonPressed or DeclineButtonPressed. A button tap does not close the sheet; it dismisses
 * itself only in OnPause.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.ViewModels.Pairing;
using System;
using static Android.Support.Design.Widget.BottomSheetDialogFragment;
using static Android.Support.Design.Widget.BottomSheetBehavior;
using static Torrito.Appliances.ViewModels.Pairing.SelectApplianceHotspotViewModel;
using Android.Support.Design.Widget;
using static Android.Support.Design.Widget.CoordinatorLayout;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectApplianceHotspotPermissionBottomSheetFragment : BottomSheetDialogFragment
    {
        /// <summary>
        /// Public delegate fields rather than events, so callers can assign handlers as well as add
        /// them. Both are raised with this sheet as sender and EventArgs.Empty.
        /// </summary>
        public EventHandler AcceptButtonPressed;
        public EventHandler DeclineButtonPressed;

        private ImageView _image;
        private TextView _title;
        private TextView _description;
        private Button _declineButton;
        private Button _acceptButton;
        private BottomSheetViewModel _viewModel;

        public SelectApplianceHotspotPermissionBottomSheetFragment(BottomSheetViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public override void SetupDialog(Dialog dialog, int style)
        {
            base.SetupDialog(dialog, style);

            // Inflated with no parent; the view gets its parent only once it becomes the dialog's
            // content below.
            var view = View.Inflate(Context, Resource.Layout.pairing_select_appliance_hotspot_permission_bottomsheet, null);

            _image = view.FindViewById<ImageView>(Resource.Id.bottomsheet_location_icon);
            _title = view.FindViewById<TextView>(Resource.Id.bottomsheet_title);
            _description = view.FindViewById<TextView>(Resource.Id.bottomsheet_description);
            _declineButton = view.FindViewById<Button>(Resource.Id.bottomsheet_left_button);
            _acceptButton = view.FindViewById<Button>(Resource.Id.bottomsheet_right_button);

            SetupViews();

            _declineButton.Click += _button_Click;
            _acceptButton.Click += _button_Click;

            // Must come before the peek-height block, because that block reads view.Parent, which
            // is null until the view is added to the dialog.
            dialog.SetContentView(view);
            if(LayoutHelper.IsTabletAndLandscape)
            {
                try
                {
                    // The cast fails if the parent's layout parameters are not CoordinatorLayout
                    // ones. Any exception in this block is caught and ignored, and the default
                    // peek height stays.
                    var layoutParams = (CoordinatorLayout.LayoutParams)((View)view.Parent).LayoutParameters;
                    var behavior = layoutParams.Behavior;
                    if (behavior != null && behavior is BottomSheetBehavior)
                    {
                        (behavior as BottomSheetBehavior).PeekHeight = 500;
                    }
                }
                catch
                {
                }
            }
            
        }

        private void SetupViews()
        {
            _image.SetImageResource(_viewModel.ImageResourceName, Context);
            _title.Text = _viewModel.TitleText;
            _description.Text = _viewModel.DescriptionText;
            _declineButton.Text = _viewModel.DeclineButtonText;
            _acceptButton.Text = _viewModel.AcceptButtonText;
        }

        public override void OnPause()
        {
            base.OnPause();
            // A shown dialog closes whenever the fragment pauses, so the sheet returns only if the
            // caller shows it again.
            if (ShowsDialog)
                Dismiss();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The buttons are created in SetupDialog, and their handlers are removed here rather
            // than in OnPause.
            _acceptButton.Click -= _button_Click;
            _declineButton.Click -= _button_Click;
        }

        private void _button_Click(object sender, EventArgs e)
        {
            // Senders are compared by reference: one handler serves both buttons, and any other
            // sender raises nothing.
            if (sender == _acceptButton)
            {
                AcceptButtonPressed?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (sender == _declineButton)
            {
                DeclineButtonPressed?.Invoke(this, EventArgs.Empty);
                return;
            }
        }
    }
}
