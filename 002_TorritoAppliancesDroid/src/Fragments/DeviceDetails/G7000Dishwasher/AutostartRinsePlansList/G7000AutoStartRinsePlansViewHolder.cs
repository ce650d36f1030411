/*
 * Holds the views of one rinse plan row and forwards user actions to callbacks supplied by the
 * adapter. The constructor finds the title, subtitle, switch and overflow button once and hooks
 * their Click events; the properties read and write those views directly. Each callback receives
 * the holder's AdapterPosition at the moment of the tap, so it follows the row after insertions or
 * removals. The overflow button opens a popup with a single delete entry labelled by
 * DeleteRinsePlanButton, which the adapter sets during binding.
 */
using System;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Activities;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Static.Converter;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutostartRinsePlansList
{

    /// <summary>
    /// G7000AutoStartRinsePlansViewHolder
    /// </summary>
    public class G7000AutoStartRinsePlansViewHolder : RecyclerView.ViewHolder
    {
        #region Action

        /// <summary>
        /// Each callback is null-checked before use, so a missing one means that action does
        /// nothing.
        /// </summary>
        private Action<int, bool> _switchClickListener;
        private Action<int> _deleteClickListener;
        private Action<int> _itemCLickListener;

        #endregion

        #region fields

        private TextView _rinsePlanTitle;
        private TextView _rinsePlanSubtitle;
        private LinearLayout _titleAndSubtitleLayout;
        private Switch _rinsePlanSwitch;
        private ImageButton _overflowButton;

        #endregion

        #region properties 

        /// <summary>
        /// Title of Rinse plan item
        /// </summary>
        public string Title
        {
            get => _rinsePlanTitle.Text;
            set => _rinsePlanTitle.Text = value;
        }

        /// <summary>
        /// Subtitle of RinsePlaItem
        /// </summary>
        public string Subtitle
        {
            get => _rinsePlanSubtitle.Text;
            set => _rinsePlanSubtitle.Text = value;
        }

        /// <summary>
        /// Rinseplaitem switch status
        /// </summary>
        public bool SwitchChecked
        {
            get => _rinsePlanSwitch.Checked;
            set => _rinsePlanSwitch.Checked = value;
        }

        /// <summary>
        /// DeleteRinsePlan button for Popup menu
        /// </summary>
        public string DeleteRinsePlanButton { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Init the new instance of G7000AutoStartRinsePlansViewHolder
        /// </summary>
        /// <param name="content"></param>
        /// <param name="switchClickListener"></param>
        /// <param name="deleteClickListener"></param>
        /// <param name="itemCLickListener"></param>
        public G7000AutoStartRinsePlansViewHolder(View content, Action<int, bool> switchClickListener, Action<int> deleteClickListener, Action<int> itemCLickListener) : base(content)
        {
            _switchClickListener = switchClickListener;
            _deleteClickListener = deleteClickListener;
            _itemCLickListener = itemCLickListener;

            _rinsePlanTitle = content.FindViewById<TextView>(Resource.Id.rinse_plan_title);
            _rinsePlanSubtitle = content.FindViewById<TextView>(Resource.Id.rinse_plan_subtitle);
            _titleAndSubtitleLayout = content.FindViewById<LinearLayout>(Resource.Id.autostart_rinseplanitem_linearlayout);
            _rinsePlanSwitch = content.FindViewById<Switch>(Resource.Id.rinse_plan_switch);
            _overflowButton = content.FindViewById<ImageButton>(Resource.Id.rinse_plan_item_overflow_button);

            // Click is used rather than a checked-change event, so SwitchChecked set during
            // binding does not reach _switchClickListener.
            _rinsePlanSwitch.Click += SwitchClicked;
            _overflowButton.Click += OverFlowClicked;
            _titleAndSubtitleLayout.Click += ItemClick;
        }

        void SwitchClicked(object sender, EventArgs e)
        {
            // Click fires after the switch has toggled, so the sender's Checked is already the new
            // state; tapping an off switch passes true.
            SwitchChecked = (sender as Switch).Checked;
            // AdapterPosition is -1 when the RecyclerView no longer has a position for this
            // holder.
            _switchClickListener?.Invoke(AdapterPosition, SwitchChecked);
        }

        void OverFlowClicked(object sender, EventArgs e)
        {
            // A new popup is built on every tap, anchored to the tapped button.
            Android.Support.V7.Widget.PopupMenu menu = new Android.Support.V7.Widget.PopupMenu(CurrentActivityHelper.CurrentActivity, (View)sender);
            menu.Menu.Add(DeleteRinsePlanButton);
            menu.MenuItemClick += MenuActionClick;
            menu.Show();
        }

        void MenuActionClick(object sender, Android.Support.V7.Widget.PopupMenu.MenuItemClickEventArgs e)
        {
            // Any item picked in the popup counts as delete; the menu holds only that one entry.
            _deleteClickListener?.Invoke(AdapterPosition);
        }


        void ItemClick(object sender, EventArgs e)
        {
            _itemCLickListener?.Invoke(AdapterPosition);
        }

        #endregion

    }

}
