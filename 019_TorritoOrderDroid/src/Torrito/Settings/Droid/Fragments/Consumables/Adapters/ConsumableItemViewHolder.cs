/*
 * Binds one consumable entry to its list row: a product-type image that some types replace with a
 * fill-level image, a title, a level text, an optional cleanings-left note, and a checkbox whose
 * state also sets the row border colour. OnViewModelSet pushes all of this to the views through
 * the main-thread dispatcher. After that, only IsChecked property changes refresh the checkbox and
 * border. A tap on the row container flips the checkbox and forwards the new state to the view
 * model. RegisterEvents and UnregisterEvents attach and detach that tap handler as a pair.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Services;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Core.Model.Enums;
using Torrito.Order.Droid;
using Torrito.Order.ViewModels.Consumables;
using Torrito.Core.Extensions;
using Torrito.Application.Base;
using System;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Settings.Droid.Fragments.Consumables.Adapters
{
    public class ConsumableItemViewHolder : BindableViewHolder<ConsumableViewModel>
    {
        private View _view;
        private AppCompatImageView _image;
        private ConstraintLayout _contentLayout;
        private TextView _title;
        private TextView _fillLevel;
        private TextView _additionalLevelText;
        private CheckBox _checkBox;
        /// <summary>
        /// Each holder gets its own service instance, used only to resolve fill-level drawables.
        /// </summary>
        private ConsumablesResourceService _consumablesResourceService = new ConsumablesResourceService();
        /// <summary>
        /// Taken from the current activity rather than from itemView. It serves the colour lookups,
        /// and when it is null the fill-level image step is skipped.
        /// </summary>
        private Context _contextHolder;
        public ConsumableItemViewHolder(View itemView) : base(itemView)
        {
            _contextHolder = CurrentActivityHelper.CurrentActivity;
            _view = itemView;
            _image = _view.FindViewById<AppCompatImageView>(Resource.Id.consumable_item_image);
            _title = _view.FindViewById<TextView>(Resource.Id.consumable_item_title);
            _fillLevel = _view.FindViewById<TextView>(Resource.Id.consumable_item_percentage);
            _additionalLevelText = _view.FindViewById<TextView>(Resource.Id.consumable_item_additional_text);
            _checkBox = _view.FindViewById<CheckBox>(Resource.Id.consumable_item_checkbox);
            // The checkbox ignores direct taps, so the container click handler is the only way the
            // user toggles it.
            _checkBox.Clickable = false;
            _contentLayout = _view.FindViewById<ConstraintLayout>(Resource.Id.consumable_item_container);
        }

        /// <summary>
        /// Constructor for the runtime when it wraps an existing Java object; no view fields are
        /// looked up here.
        /// </summary>
        protected ConsumableItemViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // View properties are set inside the dispatcher callback so that every update lands on
            // the main thread.
            GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() =>
            {

                // SetImage runs first because it ends in CalculateFillLevelView, which may replace
                // the type image with a fill-level drawable.
                SetImage();
                SetCheckedStatus(ViewModel.FirstTimeLoaded);
                _title.Text = ViewModel?.Title;
                _fillLevel.Text = ViewModel?.LevelText;
                // Only dosing products get the cleanings-left note; for all other types the
                // view is hidden.
                if (ViewModel?.Type.Equals(ShopProductAccessTypeEnum.DishWasherPowerDisc) == true)
                {
                    _additionalLevelText.Visibility = ViewStates.Visible;
                    // TryParse leaves 0 when parsing fails. So "1" gives the singular text, while
                    // "3" or a non-numeric text gives the plural.
                    int.TryParse(ViewModel.LevelText, out int levelAsInt);
                    _additionalLevelText.Text = levelAsInt == 1 ? "APP_STOCK_COUNTER_CLEANINGS_LEFT_TEXT_SINGULAR_INFO".Localize() : "APP_STOCK_COUNTER_CLEANING_LEFT_TEXT_PLURAL_INFO".Localize();
                }
                else
                {
                    _additionalLevelText.Visibility = ViewStates.Gone;
                }
            });
        }

        private void SetCheckedStatus(bool firstTimeLoaded)
        {
           
            // On the first load the box reflects UnderThreshold instead of the stored choice. For
            // example, a consumable under its threshold starts checked even if IsChecked is false.
            var status = firstTimeLoaded ? ViewModel.UnderThreshold : ViewModel.IsChecked;
            _checkBox.Checked = status;

            // The row background is cast to GradientDrawable so its 1-pixel stroke can be
            // recoloured: accent when checked, separator colour when not.
            var background = (GradientDrawable)_contentLayout.Background;
            var colorSelected = ContextCompat.GetColorStateList(_contextHolder, Resource.Color.AccentColor);
            var colorNotSelected = ContextCompat.GetColorStateList(_contextHolder, Resource.Color.SeparatorsColor);
            background.SetStroke(1, status ? colorSelected : colorNotSelected);
        }

        /// <summary>
        /// A new list is built on every access. Types in it keep the static image set in SetImage
        /// and never get a fill-level image.
        /// </summary>
        private List<ShopProductAccessTypeEnum> _excludeFromFillLevelCalculation => new List<ShopProductAccessTypeEnum>() { 
            ShopProductAccessTypeEnum.CleaningPowder,
            ShopProductAccessTypeEnum.CleaningTabs,   
            ShopProductAccessTypeEnum.Descaler,
            ShopProductAccessTypeEnum.DishWasherSaltPro61,
            ShopProductAccessTypeEnum.AirfilterContainerViP
        };

        private void CalculateFillLevelView()
        {
            if (ViewModel != null)
            {
                // Skipped for excluded types and when no activity context was captured.
                if (!_excludeFromFillLevelCalculation.Contains(ViewModel.Type) && _contextHolder != null)
                {
                    var stockCounterFillLevel = ViewModel.Level;
                    // The level is clamped to 0..100 before rounding, so 120 becomes 100 and -5
                    // becomes 0.
                    if (stockCounterFillLevel > 100f)
                        stockCounterFillLevel = 100;
                    else if (stockCounterFillLevel < 0f)
                        stockCounterFillLevel = 0;
                    // The int cast drops any fraction left after RoundToNearest(10), and the
                    // resulting value picks the drawable.
                    int stockCounterFillLevelUpInTens = (int)stockCounterFillLevel.RoundToNearest(10);
                    SetFillLevelImageSource(stockCounterFillLevelUpInTens);

                }
            }
        }

        private void SetFillLevelImageSource(int fillLevel)
        {
            // The service picks a drawable from both the level and the product type, overwriting
            // the image SetImage chose.
            _image.SetImageDrawable(_consumablesResourceService.GetConsumableResourceByShopProductType(fillLevel, ViewModel.Type));
        }

        private void SetImage()
        {
            // With no view model the image is cleared and the fill-level step is not reached.
            if (ViewModel == null)
            {
                _image.SetImageDrawable(null);
                return;
            }
            // There is no default branch. A type not listed leaves the image the recycled view
            // already showed, unless the fill-level step replaces it.
            switch (ViewModel.Type)
            {
                case ShopProductAccessTypeEnum.CleaningTabs:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_tabs);
                    break;
                case ShopProductAccessTypeEnum.DishwasherSaltHome:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_salt_00);
                    break;
                case ShopProductAccessTypeEnum.DishwasherRinseAidHome:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_rinseaid_00);
                    break;
                case ShopProductAccessTypeEnum.TwinDosType1UltraPhase:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_ultraphaseone_small_00);
                    break;
                case ShopProductAccessTypeEnum.TwinDosType2UltraPhase:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_ultraphasetwo_small_00);
                    break;
                case ShopProductAccessTypeEnum.CleaningPowder:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_cleaning_powder);
                    break;
                case ShopProductAccessTypeEnum.AirfilterContainerViP:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_cartridge);
                    break;
                case ShopProductAccessTypeEnum.DustHoodActivCarbonFilter:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_coalfilter);
                    break;
                case ShopProductAccessTypeEnum.DishWasherPowerDisc:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_powerdisk_00);
                    break;

                case ShopProductAccessTypeEnum.Descaler:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_delificialtion_tablets);
                    break;
                case ShopProductAccessTypeEnum.DishWasherSaltPro61:
                    _image.SetImageResource(Resource.Drawable.ic_consumables_cleaning_tablets);
                    break;
            }
            // Runs for every non-null view model; the exclusion list inside decides whether the
            // image changes.
            CalculateFillLevelView();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsChecked):
                    // Passing false makes the refresh use IsChecked, not UnderThreshold, once the
                    // user or the model has changed the choice.
                    SetCheckedStatus(false);
                    break;
            }
        }

        public override void RegisterEvents()
        {
            base.RegisterEvents();
            // The handler is added only when the container was found in the layout.
            if (_contentLayout != null)
                _contentLayout.Click += ContentLayout_Click;
        }
        public override void UnregisterEvents()
        {
            // The handler is detached before the base cleanup, in the reverse order of
            // RegisterEvents.
            if (_contentLayout != null)
                _contentLayout.Click -= ContentLayout_Click;
            base.UnregisterEvents();
        }

        private void ContentLayout_Click(object sender, EventArgs e)
        {
            // The checkbox is flipped locally first. The border is not touched here; it changes
            // only through SetCheckedStatus.
            _checkBox.Checked = !_checkBox.Checked;
            // The view model is updated only when the new box state differs from IsChecked, which
            // avoids a redundant set.
            if (_checkBox.Checked != ViewModel.IsChecked)
                ViewModel?.SetChecked(_checkBox.Checked, true);
        }
       
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal the cached view wrappers are disposed and their fields nulled
            // before the base class releases its own resources.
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
                _checkBox?.Dispose();
                _checkBox = null;
                _contentLayout?.Dispose();
                _contentLayout = null;
            }
            base.Dispose(disposing);
        }
    }
}
