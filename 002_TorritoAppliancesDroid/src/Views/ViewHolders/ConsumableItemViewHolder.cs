/*
 * Shows one consumable as a list row with its name, level text, product icon, a reorder button and
 * a bar whose height follows the fill level. On each bind, OnViewModelSet hands the UI work to the
 * main-thread dispatcher, sets the texts, re-hooks the button and calls SetImage, which picks the
 * icon and then sizes the bar through CalculateFillLevelView. The button handler forwards to the
 * view model's reorder command, passing the item. The derived descaling-cartridge holder runs the
 * base bind first and then replaces the texts, and may grey out the icon. Dispose releases the
 * view wrappers and unhooks the button.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Lang;

using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Core.Model.Enums;

using static System.Threading.CancellationToken;

using AConstraint = Android.Support.Constraints.ConstraintLayout;
using Object = System.Object;

namespace Torrito.Appliances.Droid.Views.ViewHolders
{
    public class ConsumableItemViewHolder : BindableViewHolder<ConsumableItemViewModel>
    {
        /// <summary>
        /// Bar size in dp when the level is 100%. It is turned into pixels with the screen density
        /// at bind time.
        /// </summary>
        private const int _baseFillLevelViewHeight = 96;
        private const int _baseFillLevelViewWidth = 40;

        private View _view;
        protected AppCompatImageView _image;
        private View _fillLevelView;
        private AConstraint _contentLayout;
        protected TextView _title;
        protected TextView _fillLevel;

        /// <summary>
        /// Taken from the current activity rather than from the item view. CalculateFillLevelView
        /// checks it for null and hides the bar if it is missing.
        /// </summary>
        private readonly Context _contextHolder;
        protected Button _reorderButton;

        public ConsumableItemViewHolder(View itemView) : base(itemView)
        {
            _contextHolder = CurrentActivityHelper.CurrentActivity;
            _view = itemView;
            _image = _view.FindViewById<AppCompatImageView>(Resource.Id.consumable_item_image);
            _title = _view.FindViewById<TextView>(Resource.Id.consumable_item_title);
            _fillLevel = _view.FindViewById<TextView>(Resource.Id.consumable_item_percentage);
            _fillLevelView = _view.FindViewById<View>(Resource.Id.consumable_fill_level_view);
            _contentLayout = _view.FindViewById<AConstraint>(Resource.Id.consumable_item_container);
            _reorderButton = _view.FindViewById<Button>(Resource.Id.consumable_item_reorder_button);
        }

        /// <summary>
        /// Used when the Android runtime wraps an existing Java object. The view fields stay unset
        /// on this path.
        /// </summary>
        protected ConsumableItemViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() =>
            {
                _reorderButton.Text = ConsumableItemViewModel.ReorderButtonTitle;
                // Removing the handler before adding it means a recycled holder keeps exactly one
                // subscription, however many times it is rebound.
                _reorderButton.Click -= ReorderButton_Click;
                _reorderButton.Click += ReorderButton_Click;
                SetImage();

                _title.Text = ViewModel?.Title;
                _fillLevel.Text = ViewModel.Item.Level.ToString();
            }, None);
        }

        /// <summary>
        /// A new list is built on each read. Items whose access type is in it never show the bar.
        /// </summary>
        private List<ShopProductAccessTypeEnum> _excludeFromFillLevelCalculation => new List<ShopProductAccessTypeEnum>
        {
            ShopProductAccessTypeEnum.Normal,
            ShopProductAccessTypeEnum.CitricAcid,
            ShopProductAccessTypeEnum.AirfilterContainerViP,
            ShopProductAccessTypeEnum.Tab,
            ShopProductAccessTypeEnum.Descaler,
            ShopProductAccessTypeEnum.MilkContainer
        };

        /// <summary>
        /// Only SetImage calls this. The level is clamped to 0–100 and scaled against the pixel
        /// height. At density 2.0, 96 dp is 192 px, so a level of 50 gives 96 px. A level of 150 is
        /// clamped to 100 and gives 192 px.
        /// </summary>
        private void CalculateFillLevelView()
        {
            if (ViewModel != null && !_excludeFromFillLevelCalculation.Contains(ViewModel.Item.AccessType) && _contextHolder != null)
            {
                var levelPercentage = ViewModel.Item.Level;

                // Caps the value to a max and min value
                if (levelPercentage > 100f)
                {
                    levelPercentage = 100f;
                }

                if (levelPercentage < 0f)
                {
                    levelPercentage = 0f;
                }

                // Calculated by the levelPercentage and the components (height/width)
                var heightTop = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, _baseFillLevelViewHeight, _contextHolder.Resources.DisplayMetrics);
                // The width subtracts twice the left margin plus the right margin from the 40 dp
                // base. At density 2.0 with 4 px margins, that is 80 − (8 + 4) = 68 px.
                var widthTop = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, _baseFillLevelViewWidth, _contextHolder.Resources.DisplayMetrics);
                var viewParams = (ViewGroup.MarginLayoutParams)_fillLevelView.LayoutParameters;

                var calculatedHeight = (int)(heightTop * (levelPercentage / 100));

                _fillLevelView.LayoutParameters.Height = calculatedHeight;

                _fillLevelView.LayoutParameters.Width = widthTop - (2 * viewParams.LeftMargin + viewParams.RightMargin);

                // The LayoutParameters object is changed in place, so RequestLayout is what makes
                // the new size take effect.
                _fillLevelView.RequestLayout();

                // A zero height hides the bar. This happens at level 0, or when the scaled value
                // truncates to 0.
                _fillLevelView.Visibility = calculatedHeight == 0 ? ViewStates.Invisible : ViewStates.Visible;

                _fillLevelView.Alpha = 0.6f;
            }
            else
            {
                _fillLevelView.Visibility = ViewStates.Invisible;
            }
        }

        private void SetImage()
        {
            if (ViewModel == null)
            {
                _image.SetImageDrawable(null);
                return;
            }

            // Only four access types have an icon. Any other type leaves whatever drawable the
            // recycled view already showed.
            switch (ViewModel.Item.AccessType)
            {
                case ShopProductAccessTypeEnum.Normal:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_cleaning_powder);
                    break;
                case ShopProductAccessTypeEnum.MilkContainer:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_cartridge);
                    break;
                case ShopProductAccessTypeEnum.Tab:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_delificialtion_tablets);
                    break;
                case ShopProductAccessTypeEnum.Descaler:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_cleaning_tablets);
                    break;
            }

            CalculateFillLevelView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _view?.Dispose();
                _view = null;
                _image?.Dispose();
                _image = null;
                _title?.Dispose();
                _title = null;
                _fillLevel?.Dispose();
                _fillLevel = null;
                _fillLevelView?.Dispose();
                _fillLevelView = null;
                _contentLayout?.Dispose();
                _contentLayout = null;

                // Unhooks the handler before the button is released, so the disposed holder is no
                // longer referenced by the button's event.
                _reorderButton.Click -= ReorderButton_Click;
                _reorderButton?.Dispose();
                _reorderButton = null;
            }

            base.Dispose(disposing);
        }

        private void ReorderButton_Click(object sender, EventArgs e)
        {
            // The command is only run when it exists and CanExecute returns true for the item. A
            // null view model or command does nothing.
            if (ViewModel?.ReorderButtonCommand?.CanExecute(ViewModel.Item) == true)
            {
                ViewModel.ReorderButtonCommand.Execute(ViewModel.Item);
            }
        }
    }

    public class DescalingCartridgeItemViewHolder : ConsumableItemViewHolder
    {
        /// <summary>
        /// Null when the bound view model is not a descaling-cartridge item.
        /// </summary>
        private DescalingCartridgeItemViewModel descalingCartridgeItemViewModel => ViewModel as DescalingCartridgeItemViewModel;

        public DescalingCartridgeItemViewHolder(View itemView) : base(itemView)
        {
        }

        protected DescalingCartridgeItemViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnViewModelSet()
        {
            // The base bind is dispatched first. These assignments then overwrite its title and
            // numeric level, as long as the dispatcher runs work in the order it receives it.
            base.OnViewModelSet();

            GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() =>
            {
                _title.Text = descalingCartridgeItemViewModel.Title;
                // Shows a localized level text instead of the number.
                _fillLevel.Text = descalingCartridgeItemViewModel.LevelLocalizationKey.Localize();

                // The filter is only ever set here. Nothing in this class removes it on a later
                // bind.
                if (descalingCartridgeItemViewModel.IconShouldBeGreyedOutForCurrentState)
                {
                    _image.SetColorFilter(new Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.SecondaryTextColor)));
                }
            }, None);
        }
    }
}
