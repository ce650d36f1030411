/*
 * Shows one consumable's fill level in this FrameLayout: a header, a value text, an optional extra
 * text, an image, a units row and an order button, all inflated from one layout. Callers configure
 * it by chaining setters, each of which returns this same view. SetProductType should come before
 * any SetValue, because the type decides the formatting, the rounding and the image. Taps on the
 * value text, the extra text or the image raise OpenEditFillLevelValue only while the value text
 * is clickable. The order button raises OrderButtonPressed. Several setters change the value
 * text's visibility, so the last call wins.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Appliances_Droid;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.Droid.Services;
using Torrito.Core.Extensions;
using Torrito.Core.Model;
using System;
using System.Globalization;

namespace Torrito.Appliances.Droid
{
    // <summary>
    // Used to display FillLevels like Rinse Aid and Salt
    // it consists of a single label an orderbutton and a circularIndicator
    // </summary>
    public class FillLevelView : FrameLayout
    {
        private ImageView _fillLevelImage;
        private TextView _headerView;

        private TextView _valueTextView;
        private TextView _additionalValueTextView;

        private TextView _unitsLabelView;

        private TextView _unitsValueView;

        /// <summary>
        /// Holds the enum's default value until SetProductType is called. The int and float
        /// SetValue overloads read it on every call.
        /// </summary>
        private ProductType _type;

        /// <summary>
        /// Raised with the tapped view as sender, which may be the value text, the extra text or
        /// the image.
        /// </summary>
        public event EventHandler OpenEditFillLevelValue;

        public event EventHandler OrderButtonPressed;

        public ProductType ProductType => _type;

        private Button _orderButton;
        private LinearLayout _unitsSection;

        /// <summary>
        /// Both colours are resolved when the view is constructed, from
        /// CurrentActivityHelper.CurrentContext rather than the constructor's context, so a current
        /// context must exist at that moment.
        /// </summary>
        private Color _activeColor = new Color(ContextCompat.GetColor(CurrentActivityHelper.CurrentContext, Resource.Color.AccentColor));
        private Color _disabledColor = new Color(ContextCompat.GetColor(CurrentActivityHelper.CurrentContext, Resource.Color.SecondaryTextColor));

        #region constructors

        private ConsumablesResourceService _consumablesResourceService = new ConsumablesResourceService();

        public FillLevelView(Context context) : base(context)
        {
            InitLayout(context);
        }

        public FillLevelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitLayout(context);
        }

        public FillLevelView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitLayout(context);
        }

        public FillLevelView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitLayout(context);
        }

        private void InitLayout(Android.Content.Context context)
        {
            // Inflating with this as root attaches the layout's children to this view, so the
            // lookups below find them directly.
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_fill_level_view, this);

            _fillLevelImage = view.FindViewById<ImageView>(Resource.Id.baseview_fill_level_imageview);
            _headerView = view.FindViewById<TextView>(Resource.Id.baseview_fill_level_header);
            _orderButton = view.FindViewById<Button>(Resource.Id.baseview_fill_level_order_button);
            _valueTextView = view.FindViewById<TextView>(Resource.Id.baseview_fill_level_value);
            _additionalValueTextView = view.FindViewById<TextView>(Resource.Id.baseview_fill_level_additional_value);
            _unitsSection = view.FindViewById<LinearLayout>(Resource.Id.baseview_fill_level_unit_section);
            _unitsLabelView = view.FindViewById<TextView>(Resource.Id.baseview_fill_level_unit_text);
            _unitsValueView = view.FindViewById<TextView>(Resource.Id.baseview_fill_level_unit_value_text);

            // Three views share one handler, and that handler checks only the value text's
            // Clickable flag. SetIsEditable(false) therefore also ignores taps on the extra text
            // and on the image.
            _valueTextView.Click += _valueTextView_Click;
            _additionalValueTextView.Click += _valueTextView_Click;
            _fillLevelImage.Click += _valueTextView_Click;
            _orderButton.Click += _orderButton_Click;

            _orderButton.Text = StringLocalizationExtensions.Localize("APP__SHOP_MVP_FILL_LEVELS_BUTTON_ORDER_PRODUCTS__INFO");
        }

        #endregion constructors

        #region public api

        public FillLevelView SetProductType(ProductType type)
        {
            _type = type;
            return this;
        }

        /// <summary>
        /// Capsules show a bare count and leave the image unchanged. Other types show a percentage
        /// and get their image from ConsumablesResourceService for the same value and type.
        /// BreakDown skips RoundUpToDecimal; every other type is passed through it first, so the
        /// text and the image both use the rounded number.
        /// </summary>
        public FillLevelView SetValue(int value)
        {
            _valueTextView.Visibility = ViewStates.Visible;

            if (_type == ProductType.Capsules)
            {
                _valueTextView.Text = $"{value}";
                return this;
            }

            if (_type != ProductType.BreakDown)
            {
                value = value.RoundUpToDecimal();
            }

            _valueTextView.Text = $"{value}%";
            _fillLevelImage.SetImageDrawable(_consumablesResourceService.GetConsumableResource(value, _type));

            return this;
        }

        public FillLevelView SetValue(float value)
        {
            // The cast to int drops whatever fraction RoundToNearest leaves, so a rounded 7.9 is
            // passed on as 7. The int overload then applies the type-specific formatting.
            var rounded = (int)value.RoundToNearest(0.1f);
            SetValue(rounded);
            return this;
        }

        /// <summary>
        /// The text shows textValue with no percent sign. The image is chosen from imageValue after
        /// RoundUpToDecimal, whatever the product type.
        /// </summary>
        public FillLevelView SetValue(int textValue, int imageValue)
        {
            _valueTextView.Visibility = ViewStates.Visible;
            _valueTextView.Text = $"{textValue}";

            var roundedImageValue = imageValue.RoundUpToDecimal();

            _fillLevelImage.SetImageDrawable(_consumablesResourceService.GetConsumableResource(roundedImageValue, _type));
            return this;
        }

        /// <summary>
        /// Parsing uses the current culture, so "12,5" counts as a number only where a comma is the
        /// decimal separator. If parsing fails, the raw string is shown with a percent sign: "n/a"
        /// becomes "n/a%" and null becomes "%". This overload never changes the image.
        /// </summary>
        public FillLevelView SetValue(string value)
        {
            var floatval = 0f;

            if (float.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out floatval))
                value = floatval.RoundUpToDecimal().ToString();

            _valueTextView.Visibility = ViewStates.Visible;
            _valueTextView.Text = value + "%";
            return this;
        }

        public FillLevelView SetAdditinalValueText(string value)
        {
            _additionalValueTextView.Visibility = ViewStates.Visible;
            // Null is shown as empty text. The view is made visible in every case.
            _additionalValueTextView.Text = value ?? "";
            return this;
        }

        public FillLevelView SetUnitSectionLabel(string value)
        {
            _unitsLabelView.Text = value;
            return this;
        }

        public FillLevelView SetUnitSectionValue(string value)
        {
            _unitsValueView.Text = value;
            return this;
        }

        public FillLevelView SetOrderButtonIsEnabled(bool enabled)
        {
            // Invisible rather than Gone, so the button keeps its space and the layout does not
            // shift.
            _orderButton.Visibility = enabled ? ViewStates.Visible : ViewStates.Invisible;
            return this;
        }

        internal FillLevelView SetHeader(String headerText)
        {
            _headerView.Text = headerText;
            return this;
        }

        public FillLevelView SetOrderButtonText(string buttonText)
        {
            _orderButton.Text = buttonText;
            return this;
        }

        public FillLevelView SetIsEditable(bool value)
        {
            if (!value)
            {
                _valueTextView.SetTextColor(_disabledColor);
                _valueTextView.Clickable = false;
            }
            else
            {
                _valueTextView.SetTextColor(_activeColor);
                _valueTextView.Clickable = true;
            }
            return this;
        }

        public FillLevelView SetValueViewVisibility(bool visible)
        {
            // Gone frees the space. A later SetValue or SetIsPlugged(true) makes the value visible
            // again.
            _valueTextView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            return this;
        }

        public FillLevelView SetUnitsViewVisibility(bool visible)
        {
            _unitsSection.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            return this;
        }

        /// <summary>
        /// Unplugged hides the order button and the value text but keeps their space, and dims the
        /// image to 60 percent opacity. Plugged reverses all three. Either way, this overrides the
        /// visibility set by earlier SetValueViewVisibility or SetOrderButtonIsEnabled calls.
        /// </summary>
        public FillLevelView SetIsPlugged(bool value)
        {
            SetOrderButtonIsEnabled(value);

            if (!value)
            {
                _fillLevelImage.Alpha = 0.6f;
                _valueTextView.Visibility = ViewStates.Invisible;
            }
            else
            {
                _fillLevelImage.Alpha = 1f;
                _valueTextView.Visibility = ViewStates.Visible;
            }

            return this;
        }

        /// <summary>
        /// Sets the image straight from a resource id, skipping the product-type lookup. A later
        /// SetValue(int, int) replaces it, as does an int or float SetValue unless the type is
        /// Capsules.
        /// </summary>
        public FillLevelView SetResource(int resource)
        {
            _fillLevelImage.SetImageResource(resource);
            return this;
        }

        #endregion public api

        private void _valueTextView_Click(object sender, EventArgs e)
        {
            if (_valueTextView.Clickable)
                OpenEditFillLevelValue?.Invoke(sender, e);
        }

        private void _orderButton_Click(object sender, EventArgs e)
        {
            OrderButtonPressed?.Invoke(sender, e);
        }
    }
}
