/*
 * Compound view that shows a TwinDos container's fill image and a percentage label, inflated from
 * its own layout by both constructors. Callers chain SetValue and SetIsFillEnabled, which both
 * return the view. The later call wins: SetValue redraws the fill, and SetIsFillEnabled(false)
 * replaces it with the removed image.
 */
using Android.Content;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Services;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Core.Extensions;

namespace Torrito.Appliances.Droid
{
    public class TwinDosContainerView : FrameLayout
    {
        private ImageView _containerImage;
        private TextView _percentageText;

        /// <summary>
        /// Supplies the big fill drawable for a rounded percentage.
        /// </summary>
        private ConsumablesResourceService _consumablesResourceService;

        public TwinDosContainerView(Context context) : base(context)
        {
            _consumablesResourceService = new ConsumablesResourceService();
            InitLayout(context);
        }

        public TwinDosContainerView(Context context, IAttributeSet set) : base(context, set)
        {
            _consumablesResourceService = new ConsumablesResourceService();
            InitLayout(context);
        }

        private void InitLayout(Context context)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_twindoscontainerview, this);

            _containerImage = view.FindViewById<ImageView>(Resource.Id.twindos_fill_levelimage);
            _percentageText = view.FindViewById<TextView>(Resource.Id.twindos_percentageView);
        }

        public TwinDosContainerView SetValue(int value)
        {
            // The rounded value drives both the label and the drawable lookup, so the text and the
            // image always match.
            int description = value.RoundUpToDecimal();
            _percentageText.Text = $"{description}%";
            _containerImage.SetImageDrawable(_consumablesResourceService.GetBigTwinDosResource(description));

            return this;
        }

        public TwinDosContainerView SetIsFillEnabled(bool value)
        {
            // Passing true changes nothing, so SetValue must run again to bring back the fill
            // after a false.
            if (!value)
            {
                _containerImage.SetImageDrawable(ContextCompat.GetDrawable(CurrentActivityHelper.CurrentContext, Resource.Drawable.ic_consumables_ultraphase_big_removed));
                _percentageText.Text = string.Empty;
            }

            return this;
        }
    }
}
