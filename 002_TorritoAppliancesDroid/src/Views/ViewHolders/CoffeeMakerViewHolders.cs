using System;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Base.Views.ViewHolders;

namespace Torrito.Appliances.Droid.Views.ViewHolders
{
    /// <summary>
    /// One drink of the coffee maker's drink list: its icon and name; a disabled drink is shown
    /// disabled.
    /// </summary>
    public class DrinkListItemViewHolder : BindableViewHolder<DrinkListItemViewModel>
    {
        private readonly ImageView _imageView;
        private readonly TextView _textView;

        public DrinkListItemViewHolder(View itemView) : base(itemView)
        {
            _imageView = itemView.FindViewById<ImageView>(Resource.Id.devicedetails_cm7_drink_listitem_imageview);
            _textView = itemView.FindViewById<TextView>(Resource.Id.devicedetails_cm7_drink_listitem_textview);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            _textView.Text = ViewModel?.ProgramText;
            _imageView.SetImageResource(ViewModel?.IconName, Context);
            ItemView.Enabled = ViewModel?.IsEnabled ?? false;
        }
    }

    /// <summary>
    /// One coffee bean product of the beans tab: its name and description.
    /// </summary>
    public class BeansListItemViewHolder : BindableViewHolder<BeansListItemViewModel>
    {
        private readonly TextView _titleView;
        private readonly TextView _descriptionView;

        public BeansListItemViewHolder(View itemView) : base(itemView)
        {
            _titleView = itemView.FindViewById<TextView>(Resource.Id.devicedetails_cm7_title);
            _descriptionView = itemView.FindViewById<TextView>(Resource.Id.devicedetails_cm7_description);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            _titleView.Text = ViewModel?.Title;
            _descriptionView.Text = ViewModel?.Description;
        }
    }

    /// <summary>
    /// The care status tiles of the coffee maker, one CareStatusWidgetView per status.
    /// </summary>
    public class CareStatusWidgetViewHolder : BindableViewHolder<CareStatusWidgetItemsViewModel>
    {
        public CareStatusWidgetViewHolder(View itemView) : base(itemView)
        {
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (!(ItemView is ViewGroup container))
            {
                return;
            }

            container.RemoveAllViews();
            foreach (var status in ViewModel?.CareStatus ?? new System.Collections.Generic.List<CareStatusWidgetItemViewModel>())
            {
                // Each tile is laid out from its own layout, so its title and counter views exist.
                var tile = (CareStatusWidgetView)LayoutInflater.From(Context).Inflate(Resource.Layout.coffeemaker_care_status_widget_view, container, false);
                tile.Item = status.Status;
                container.AddView(tile);
            }
        }
    }
}
