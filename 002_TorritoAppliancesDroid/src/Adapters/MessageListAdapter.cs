/*
 * Shows the device view model's message list in a RecyclerView, reading Messages directly by
 * position on every call. Each row uses the same layout held by the nested view holder. The view
 * type is the message's Type value, and it decides whether a more-info click opens the remote
 * start help screen. Dismiss clicks go from the holder to the adapter through a callback passed at
 * creation, carrying the holder's current adapter position. The adapter then asks the view model
 * to dismiss that message.
 */
using System;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.Base;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Appliances.Droid.Activities;

namespace Torrito.Appliances.Droid.Adapters
{
    public class MessageListAdapter : RecyclerView.Adapter
    {
        private BaseMobileControlDeviceViewModel _viewModel;
        private Context _context;

        public MessageListAdapter(BaseMobileControlDeviceViewModel viewModel, Context context)
        {
            _viewModel = viewModel;
            _context = context;
        }

        /// <summary>
        /// Fills a holder, new or recycled, from the message at position; the cast relies on every
        /// holder coming from OnCreateViewHolder.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var baseHolder = holder as BaseMessageViewHolder;
            var message = _viewModel.Messages[position];
            baseHolder.Title = message.Title;
            baseHolder.Description = message.Description;
            baseHolder.MoreInfoText = message.Link;
            baseHolder.SetIconImage(message.GetIconName());

            switch(baseHolder.ItemViewType)
            {
                case (int)BaseMessageViewModel.MessageType.RemoteControl:
                    // Removing before adding keeps a recycled holder from getting the handler
                    // twice, which would open the help screen twice per click. Holders are
                    // recycled per view type, so only RemoteControl holders carry it.
                    baseHolder.MoreInfoButtonClicked -= ViewHolder_RemoteControlMoreInfoButtonClicked;
                    baseHolder.MoreInfoButtonClicked += ViewHolder_RemoteControlMoreInfoButtonClicked;
                    break;
            }
        }
        /// <summary>
        /// Receives the holder's AdapterPosition, which is NoPosition when the holder is no longer
        /// tied to a row; such clicks are ignored.
        /// </summary>
        private void ViewHolder_DismissButtonClicked(int position)
        {
            if (position == RecyclerView.NoPosition)
            {
                return;
            }
            var message = _viewModel.Messages[position];
            _viewModel.DismissMessage(message);
        }
        private void ViewHolder_RemoteControlMoreInfoButtonClicked(object sender, EventArgs e)
        {
            var intent = new Intent(_context, typeof(RemoteStartHelpActivity));
            _context.StartActivity(intent);
        }

        /// <summary>
        /// Every view type inflates the same layout; the type only matters later, in
        /// OnBindViewHolder.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var layout = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.base_message_view_holder, parent, false);
            var viewHolder = new BaseMessageViewHolder(layout, ViewHolder_DismissButtonClicked);
            return viewHolder;
        }

        /// <summary>
        /// The message's Type enum cast to int becomes the view type passed to OnCreateViewHolder
        /// and read back as ItemViewType when binding.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return (int)_viewModel.Messages[position].Type;
        }

        public override int ItemCount => _viewModel.Messages.Count;

        #region BaseViewHolder
        /// <summary>
        /// Holds the row's child views, each looked up once in the constructor.
        /// </summary>
        internal class BaseMessageViewHolder : RecyclerView.ViewHolder
        {
            private readonly Action<int> _onDismissClick;
            private Context _context;

            private TextView _title = null;
            private TextView _description = null;
            private TextView _moreInfo = null;
            private ImageView _imageView = null;
            private ImageView _dismissButton = null;

            public string Title
            {
                get { return _title?.Text; }
                set
                {
                    _title.Text = value;
                }
            }
            public string Description
            {
                get { return _description?.Text; }
                set
                {
                    _description.Text = value;

                }
            }
            public string MoreInfoText
            {
                get { return _moreInfo?.Text; }
                set
                {
                    _moreInfo.Text = value;
                }
            }

            public BaseMessageViewHolder(View itemView, Action<int> OnDismissClick) : base(itemView)
            {
                _onDismissClick = OnDismissClick;
                _context = itemView.Context;
                _title = itemView.FindViewById<TextView>(Resource.Id.title);
                _description = itemView.FindViewById<TextView>(Resource.Id.description);
                _moreInfo = itemView.FindViewById<TextView>(Resource.Id.more_info);
                _imageView = itemView.FindViewById<ImageView>(Resource.Id.icon);
                _dismissButton = itemView.FindViewById<ImageView>(Resource.Id.dismiss_button);

                _dismissButton.Click += _dismissButton_Click;

            }
            /// <summary>
            /// Forwards subscriptions straight to the more-info text view's Click event, so
            /// handlers live on the Android view and not on the holder.
            /// </summary>
            public event EventHandler MoreInfoButtonClicked
            {
                add { _moreInfo.Click += value; }
                remove { _moreInfo.Click -= value; }
            }


            /// <summary>
            /// AdapterPosition is read at click time and not at bind time, so the index stays
            /// correct after rows above it are added or removed.
            /// </summary>
            private void _dismissButton_Click(object sender, EventArgs e)
            {
                _onDismissClick?.Invoke(AdapterPosition);
            }

            /// <summary>
            /// A null or blank name skips the call and leaves whatever image the view already had.
            /// </summary>
            public void SetIconImage(string iconName)
            {
                if(!string.IsNullOrWhiteSpace(iconName))
                {
                    _imageView.SetImageResource(iconName, _context);
                }
            }
        }
        #endregion
    }
}
