/*
 * Shows the final order step: a title, a description, a hint, an image and buttons that open a web
 * shop URL in an external viewer. The fragment is built either from a fabrication number with a
 * product type, or from a serialized list of product items. OnCreate passes whichever was given to
 * the view model to build the shop URLs. The work runs asynchronously, and HandleLoaded only
 * inspects it for a failure. Button handlers are attached in OnResume and removed in OnPause, and
 * the navigation drawer is hidden while the fragment is attached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.IO;
using Torrito.Appliances.Droid.Serializable;
using Torrito.Appliances.Services;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Logging;
using Torrito.Order.ViewModels;

namespace Torrito.Appliances.Droid.Fragments.FinishOrder
{
	/// <summary>
	/// Represents the finish appliance order page with a message from localisation xamarin file and a link to open product on torrito partner webshop page.
	/// </summary>
	public class FinishOrderFragment : BaseFragment<FinishOrderViewModel>
	{
        /// <summary>
        /// The fabricationnumber of the appliance which we automatically fetch missing device data for.
		/// If we want to pass the parameter fabricationnumber, we have to declare it in the Manifest file of Android.
        /// </summary>
        public const string FabricationNumberParameter = "fabricationnumber";
        /// <summary>
        /// Bundle keys shared by CreateInstance and OnCreate. The values written and read must use
        /// the same keys.
        /// </summary>
        public const string FabricationListParameter = "fabricationList";
        public const string TypeParameter = "type";
        public const string SerializedProductItemsKey = "SerializedProductItems";

        /// <summary>
        /// the fabricationNumber to fetch missing device urls
        /// </summary>
        private string _fabricationNumber;

        private TextView _finishOrderTitle;
        private TextView _finishOrderDescription;
        private TextView _finishOrderHint;
        private Button _finishOrderButton;
        private Button _continueWithoutSupplyPackButton;
        private ImageView _finishOrderImage;

        /// <summary>
        /// Initialize the view with message and url from the xamarin message localized file.
        /// </summary>
        /// <returns>The new instance.</returns>
        /// <param name="fabricationNumber">Fabricationnumber.</param>
        public static FinishOrderFragment CreateInstance(string fabricationNumber, ProductType type)
        {

            // The type is stored as an int, and OnCreate casts it back to ProductType.
            var arguments = new Bundle();
            arguments.PutString(FabricationNumberParameter, fabricationNumber);
            arguments.PutInt(TypeParameter, (int)type);

            // RetainInstance is set only on this path, so on a configuration change Android keeps
            // the same fragment object together with its cached _fabricationNumber.
            var fragment = new FinishOrderFragment()
            {
                Arguments = arguments,
                RetainInstance = true
            };
            
            return fragment;
        }

        public static FinishOrderFragment CreateInstance(IList<ProductListItem> items)
        {
            // The items are wrapped in a serializable holder so that they can travel in the
            // Bundle.
            var serializedItem = SerializeProductListItems(items);

            var arguments = new Bundle();
            arguments.PutSerializable(SerializedProductItemsKey, serializedItem);

            var fragment = new FinishOrderFragment()
            {
                Arguments = arguments
            };

            return fragment;
        }

        private static SerializedProductListItem SerializeProductListItems(IList<ProductListItem> items)
        {

            var serializedItems = new SerializedProductListItem
            {
                ProductListItems = items
            };

            return serializedItems;
        }

		public FinishOrderFragment() : base(new ViewModelLocatorService())
		{
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

            // Nothing is loaded again when both shop URLs, with and without the supply pack, are
            // already present on the view model.
            if (!string.IsNullOrWhiteSpace(ViewModel.WebShopUrl) && !string.IsNullOrWhiteSpace(ViewModel.WebShopUrlWithoutSupplyPack))
				return;

            var serializableProductItems = (SerializedProductListItem)Arguments.GetSerializable(SerializedProductItemsKey);
            Task task = null;

            // A non-empty serialized product list takes priority over the fabrication number.
            if (serializableProductItems != null && serializableProductItems.ProductListItems.Any())
            {
                var items = new List<ProductListItem>();
                foreach (var productItem in serializableProductItems.ProductListItems)
                {
                    // Only these four properties are copied from each serialized entry into the
                    // list passed to the view model.
                    items.Add(new ProductListItem()
                    {
                        AccessType = productItem.AccessType,
                        ProductId = productItem.ProductId,
                        ProductIdPackage = productItem.ProductIdPackage,
                        Level = productItem.Level,
                    });
                }
                task = ViewModel.CreateWebShopUrl(items);
            }
            else if (string.IsNullOrWhiteSpace(_fabricationNumber))
            {
                _fabricationNumber = Arguments.GetString(FabricationNumberParameter);
                if (string.IsNullOrWhiteSpace(_fabricationNumber))
                {
                    throw new InvalidOperationException("fabricationnumber must be set in the bundle arguments.");
                }

                // A missing key makes Bundle.GetInt return 0. The value WaitForAppliance is
                // rejected in the same way as an unset type.
                var type = (ProductType)Arguments.GetInt(TypeParameter);
                if (type == ProductType.WaitForAppliance)
                {
                    throw new InvalidOperationException("type must be set in the bundle arguments.");
                }
                // ProductType is set before CreateWebShopUrl is called on this path.
                ViewModel.ProductType = type;
                task = ViewModel.CreateWebShopUrl(_fabricationNumber);
            }

			//Load the webshop URL for the current appliance walkthrough.
			task.ContinueWith(HandleLoaded);
		}

		/// <summary>
		/// A faulted load breaks into an attached debugger and is otherwise ignored. The exception
		/// is not reported anywhere else.
		/// </summary>
		private void HandleLoaded(Task task)
		{
			if (task.Exception != null)
			{
				if (Debugger.IsAttached)
					Debugger.Break();
				
				return;
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The child views found here are used later by update_views, so OnCreateView must run
			// before OnResume, which the fragment lifecycle guarantees.
			var fragmentView = inflater.Inflate(Resource.Layout.devicedetails_finishorder, container, false);

			_finishOrderTitle = fragmentView.FindViewById<TextView>(Resource.Id.finishOrderTitleView);
            _finishOrderDescription = fragmentView.FindViewById<TextView>(Resource.Id.finishOrderDescriptionView);
            _finishOrderHint = fragmentView.FindViewById<TextView>(Resource.Id.finishOrderHintView);
            _finishOrderButton = fragmentView.FindViewById<Button>(Resource.Id.finishOrderButton);
            _finishOrderImage = fragmentView.FindViewById<ImageView>(Resource.Id.finishOrderImage);
            _continueWithoutSupplyPackButton = fragmentView.FindViewById<Button>(Resource.Id.continueWithoutSupplyPackButton);

			return fragmentView;
		}

		/// <summary>
		/// this Fragment belongs to another navigation structure where we don't have a device selected. So we overwrite 
		/// the OnAttach and OnDetach and hide the DrawerMenu and push it again at Detach Moment. 
		/// </summary>
		/// <param name="context">Context.</param>
		public override void OnAttach(Context context)
		{
			// The hosting context must implement INavigationDrawerControl, otherwise the cast
			// throws while the fragment is being attached.
			base.OnAttach(context);
			((INavigationDrawerControl)Context).HideNavigationDrawer();
		}

		public override void OnDetach()
		{
			// Any exception while restoring the drawer is swallowed, so detaching never fails
			// because of it.
			base.OnDetach();
			try
			{
                ((INavigationDrawerControl)Context).ShowNavigationDrawer();
			}
			catch (System.Exception)
			{
				//occurs when Drawer was not registered successfully
            }
		}

		public override void OnResume()
		{
			base.OnResume();

			update_views();

			// This handler is attached here and removed in OnPause, so it is attached at most once
			// while the fragment is resumed.
			if (_finishOrderButton != null)
			{
				_finishOrderButton.Click += finishOrderButton_Click;
			}

            // The continue-without-supply-pack handler is attached only when a supply package
            // product is present. OnPause checks the same condition before removing it.
            if (_continueWithoutSupplyPackButton != null && ViewModel.ContainsSupplyPackageProduct)
            {
                _continueWithoutSupplyPackButton.Click += ContinueWithoutSupplyPackButton_Click;
            }
		}

		public override void OnPause()
		{
			base.OnPause();

			if (_finishOrderButton != null)
			{
				_finishOrderButton.Click -= finishOrderButton_Click;
			}

            if (_continueWithoutSupplyPackButton != null && ViewModel.ContainsSupplyPackageProduct)
            {
                _continueWithoutSupplyPackButton.Click -= ContinueWithoutSupplyPackButton_Click;
            }
		}

		// Initialize the views.
		private void update_views()
		{
			// Texts come from the view model. The image and the second button depend on whether a
			// supply package product is included, and the second button is hidden (Gone) when it
			// is not.
			_finishOrderTitle.Text = ViewModel?.Title;
            _finishOrderDescription.Text = ViewModel?.Description;
            _finishOrderButton.Text = ViewModel?.ContinueButtonTitle;
            _finishOrderHint.Text = ViewModel?.Hint;
            _finishOrderImage.SetImageResource(ViewModel.ContainsSupplyPackageProduct ? Resource.Drawable.supply_pack : Resource.Drawable.webshop);
            _continueWithoutSupplyPackButton.Text = ViewModel?.ContinueWithouSupplyButtonTitle;
            _continueWithoutSupplyPackButton.Visibility = ViewModel.ContainsSupplyPackageProduct ? ViewStates.Visible : ViewStates.Gone;
		}

        private void finishOrderButton_Click(object sender, EventArgs e)
		{
            // With a supply package product the main button opens the full shop URL. Otherwise it
            // opens the URL without the supply pack.
            if (ViewModel.ContainsSupplyPackageProduct)
            {
                OpenWebShopUrl(ViewModel?.WebShopUrl);
            }
            else
            {
                OpenWebShopUrl(ViewModel?.WebShopUrlWithoutSupplyPack);
            }
        }

        private void ContinueWithoutSupplyPackButton_Click(object sender, EventArgs e)
        {
            OpenWebShopUrl(ViewModel?.WebShopUrlWithoutSupplyPack);
        }

        /// <summary>
        /// Opens the URL with an ACTION_VIEW intent. Any exception from parsing the URL or starting
        /// the activity is logged and not rethrown.
        /// </summary>
        private void OpenWebShopUrl(string url)
        {
            try
            {
                var uri = Android.Net.Uri.Parse(url);
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            catch (System.Exception e)
            {
                LogService.Instance.Log(GetType().FullName, $"UNEXPECTED TORRITO EXCEPTION: {e?.ToString()}");
            }
        }

		protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// stub: nothing to do by now
		}

		protected override void _update_all()
		{
			// stub: nothing to do by now
		}
	}
}
