/*
 * Keeps a LinearLayout of inflated message cards in step with a message list, which comes from
 * either a device view model or a message-tab view model depending on the constructor used. A
 * dictionary maps each shown message object to its card view. UpdateMessageContainer is the single
 * entry point. With no messages it hides the container and disposes every card. Otherwise it
 * removes and disposes cards whose message has left the list, then inflates, binds and appends
 * cards for messages not yet mapped. Disposing releases the cards and the container it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.Base;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Logging;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker
{
	public class CM7MessageHelper : IDisposable
	{
		#region Private Members

		/// <summary>
		/// Maps each displayed message object to the card inflated for it; lookups here decide
		/// which messages still need a card and which cards are stale.
		/// </summary>
		private IDictionary<BaseMessageViewModel, Android.Views.View> _messageViews;
		private readonly BaseMobileControlDeviceViewModel _viewModel;
		private readonly IMessageTabViewModel<IList<BaseMessageViewModel>> _tabViewModel;
		private readonly Android.Content.Context _context;
		private LinearLayout _messagesContainer;

		private bool disposedValue;

		/// <summary>
		/// Only one of the two view models is set, depending on which constructor ran; the device
		/// view model is used when present.
		/// </summary>
		private IList<BaseMessageViewModel> Messages => (_viewModel != null) ? _viewModel.Messages : _tabViewModel.Messages;

		#endregion

		#region Constructors

		public CM7MessageHelper(BaseMobileControlDeviceViewModel viewModel, Android.Content.Context context, LinearLayout container)
		{
			_messageViews = new Dictionary<BaseMessageViewModel, Android.Views.View>();

			_viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
			_messagesContainer = container ?? throw new ArgumentNullException(nameof(container));
			_context = context ?? throw new ArgumentNullException(nameof(context));
		}

		public CM7MessageHelper(IMessageTabViewModel<IList<BaseMessageViewModel>> tabViewModel, Android.Content.Context context, LinearLayout container)
		{
			_messageViews = new Dictionary<BaseMessageViewModel, Android.Views.View>();

			_tabViewModel = tabViewModel ?? throw new ArgumentNullException(nameof(tabViewModel));
			_messagesContainer = container ?? throw new ArgumentNullException(nameof(container));
			_context = context ?? throw new ArgumentNullException(nameof(context));
		}

		#endregion

		#region Public Methods

		public void UpdateMessageContainer()
		{
			// Comparing with true treats a null list the same as an empty one.
			if (true != Messages?.Any())
			{
				// No messages - remove views if any
				RemoveViewsFromMessageContainer(true);
				return;
			}

			// Stale cards go first, which also makes the container visible. New cards are appended
			// after the kept ones, so on-screen order follows when each message first appeared,
			// not its list index.
			RemoveViewsFromMessageContainer();
			AddViewsToMessageContainer();
		}

		private void AddViewsToMessageContainer()
		{
			if (true != Messages?.Any())
			{
				return;
			}

			using (var inflater = LayoutInflater.From(_context))
			{
				foreach (var message in Messages)
				{
					if(!_messageViews.ContainsKey(message))
					{
						// attachToRoot false gives the card layout parameters suited to the
						// container without adding it; it is added explicitly once bound and
						// mapped.
						var view = inflater.Inflate(Resource.Layout.devicedetails_cm7_messageview, _messagesContainer, attachToRoot: false);

						BindMessageView(view, message);

						_messageViews.Add(message, view);

						_messagesContainer.AddView(view);
					}
				}
			}
		}

		private void BindMessageView(Android.Views.View layout, BaseMessageViewModel message)
		{
			// The using blocks dispose only the managed wrappers fetched for binding; the child
			// views stay inside the inflated layout.
			using (var imageView = layout.FindViewById<ImageView>(Resource.Id.devicedetails_cm7_messageview_imageview))
			using (var titleView = layout.FindViewById<TextView>(Resource.Id.devicedetails_cm7_messageview_title))
			using (var descriptionView = layout.FindViewById<TextView>(Resource.Id.devicedetails_cm7_messageview_description))
			using (var linkView = layout.FindViewById<TextView>(Resource.Id.devicedetails_cm7_messageview_link))
			{
				var iconName = message.GetIconName();
				if (string.IsNullOrWhiteSpace(iconName))
				{
					imageView.Drawable?.Dispose();
					imageView.SetImageDrawable(null);
				}
				else
				{
					// The icon name is looked up as a drawable resource name within the app's own
					// package.
					var resId = _context.Resources.GetIdentifier(iconName, "drawable", _context.PackageName);

					imageView.SetImageDrawable(ContextCompat.GetDrawable(_context, resId));
				}

				titleView.Text = message.Title;
				descriptionView.Text = message.Description;
				linkView.Text = message.Link;

				if (string.IsNullOrWhiteSpace(message.Link))
				{
					linkView.Visibility = ViewStates.Gone;
				}
				else
				{
					linkView.Visibility = ViewStates.Visible;

					// With a link shown, the description's bottom margin is dropped so the link
					// follows it directly. The cast expects the description to sit in a
					// RelativeLayout.
					var lp = descriptionView.LayoutParameters as RelativeLayout.LayoutParams;
					lp.BottomMargin = 0;
					descriptionView.LayoutParameters = lp;
				}
			}

			// Before Lollipop, CardView emulates its shadow with extra padding. Zeroing elevation,
			// content padding and corner-overlap prevention removes that inset.
			if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
			{
				if (layout is Android.Support.V7.Widget.CardView cardView)
				{
					cardView.CardElevation = 0;
					cardView.SetContentPadding(0, 0, 0, 0);
					cardView.MaxCardElevation = 0;
					cardView.PreventCornerOverlap = false;
				}
			}
		}

		/// <summary>
		/// clearAll hides the container and drops every card; the default path shows the container
		/// and removes only cards whose message is no longer in the list.
		/// </summary>
		private void RemoveViewsFromMessageContainer(bool clearAll = false)
		{
			if (clearAll)
			{
				_messagesContainer.Visibility = ViewStates.Gone;
				_messagesContainer.RemoveAllViews();

				foreach (var view in _messageViews)
				{
					view.Value?.Dispose();
				}

				_messageViews.Clear();
			}
			else
			{
				_messagesContainer.Visibility = ViewStates.Visible;

				// Keys are collected and removed after the loop because a dictionary can't be
				// modified while it is being enumerated.
				var removeAfterEnumeration = new List<BaseMessageViewModel>();
				foreach (var view in _messageViews)
				{
					if (true != Messages?.Contains(view.Key))
					{
						_messagesContainer.RemoveView(view.Value);

						view.Value?.Dispose();
						removeAfterEnumeration.Add(view.Key);
					}
				}

				foreach (var messageKey in removeAfterEnumeration)
				{
					_messageViews.Remove(messageKey);
				}
			}
		}

		#endregion

		#region IDispose

		/// <summary>
		/// disposedValue makes repeated calls do nothing. Disposing also disposes the container
		/// passed to the constructor and nulls the map, so the helper can't be updated afterwards.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					if (_messageViews != null)
					{
						foreach (var view in _messageViews)
						{
							view.Value?.Dispose();
						}
						_messageViews = null;
					}

					_messagesContainer?.Dispose();
					_messagesContainer = null;
				}

				disposedValue = true;
			}
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
		}

		#endregion
	}
}
