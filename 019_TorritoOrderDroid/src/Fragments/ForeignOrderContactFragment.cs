/*
 * Shows the contact form fields from the view model's LayoutItems groups as rows of a
 * RecyclerView. OnAttach subscribes to the view model's RefreshTableData event and OnDetach
 * unsubscribes. Between those calls, changes to IsDataLoaded and IsDataLoading either rebuild the
 * adapter or show and hide a progress dialog. Field values are written into the instance state
 * Bundle under each field's ModelName, but only when IsUserDataModified is set. They are read back
 * in OnCreate and again in OnViewStateRestored. A checkout click from a row starts
 * ForeignOrderDoneActivity.
 */
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Order.Droid.Activities;
using Torrito.Order.Droid.Adapter;
using Torrito.Order.ViewModels.ForeignOrder.Contact;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Support.V4.App;

namespace Torrito.Order.Droid.Fragments
{
    /// <summary>
    /// This fragment represents the Address modification screen.
    /// </summary>
    public class ForeignOrderContactFragment : ForeignOrderContactBaseFragment<ForeignOrderContactViewModel>, IOnCheckoutRequestButtonClickListener
    {
        private FragmentActivity _activityInstance;

        /// <summary>
        /// Set only when the host implements ISinglePaneFragmentNavigation and cleared in OnDetach,
        /// so every use goes through the null-conditional operator.
        /// </summary>
        private ISinglePaneFragmentNavigation _navigationService;

        private ForeignOrderContactAdapter _adapter;

        private View _baseView;

        /// <summary>
        /// Read from ViewModel.MainTitle in OnCreateView and AdapterSetup, and pushed to the
        /// navigation host from SubscribeToViewModelProperties and AdapterSetup.
        /// </summary>
        private string _supportActionBarTitle;

        /// <summary>
        /// Hidden when IsDataLoading becomes false; nothing in this class makes it visible again.
        /// </summary>
        private LinearLayout _visibleLayer;

        private ViewStub _headlineStub;

        private RecyclerView _accountRecyclerView;

        /// <summary>
        /// Created lazily by ShowLoadingDialog; disposed and set to null by DismissLoadingDialog or
        /// OnDetach, so the next show builds a new dialog.
        /// </summary>
        private ProgressDialog _progress;

        /// <summary>
        /// Handed to the view model in OnCreate before Prepare, so it must be assigned before the
        /// fragment is created.
        /// </summary>
        public IDictionary<string, int> Products { get; set; }

        private static class BundleKeys
        {
            public const string LayoutMode = "LayoutMode";
        }

        /// <summary>
        /// Creates an instance
        /// </summary>
        public static ForeignOrderContactFragment CreateInstance()
        {
            var containerBundle = new Bundle();

            // RetainInstance keeps this fragment object across configuration changes of the
            // activity, so fields such as Products stay set after a rotation.
            var fragment = new ForeignOrderContactFragment
            {
                Arguments = containerBundle,
                RetainInstance = true
            };

            return fragment;
        }

        /// <summary>
        /// Invoked on fragment creation.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The loading flags are restored before Prepare runs. The field restore walks
            // ViewModel.LayoutItems, so only fields already present at this point get their values
            // back.
            if (savedInstanceState != null)
            {
                ViewModel.IsDataLoaded = savedInstanceState.GetBoolean("IsDataLoaded");
                ViewModel.IsDataLoading = savedInstanceState.GetBoolean("IsDataLoading");
                RestoreUserDataFromPreviousConfiguration(savedInstanceState);
            }

            // Products must be in place before Prepare is called.
            ViewModel.Products = Products;
            ViewModel.Prepare();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // These keys must match the GetBoolean reads in OnCreate.
            outState.PutBoolean("IsDataLoading", ViewModel.IsDataLoading);
            outState.PutBoolean("IsDataLoaded", ViewModel.IsDataLoaded);
            // Field values share this bundle, keyed by each field's ModelName.
            SaveUserDataBeforeChangingConfiguration(outState);
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            if (savedInstanceState != null)
            {
                // Runs the same restore a second time, after the view exists, so fields that
                // LayoutItems holds by now also get their saved values.
                RestoreUserDataFromPreviousConfiguration(savedInstanceState);
            }
        }

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <returns>The view.</returns>
        /// <param name="inflater">Inflater.</param>
        /// <param name="container">Container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _baseView = inflater.Inflate(Resource.Layout.foreign_order_contact_fragment, container, false);
            _visibleLayer = _baseView.FindViewById<LinearLayout>(Resource.Id.visibility_layer);

            _supportActionBarTitle = ViewModel.MainTitle;
            return _baseView;
        }

        protected override void SubscribeToViewModelProperties()
        {
            base.SubscribeToViewModelProperties();
            // With no navigation host attached, the title is not set.
            _navigationService?.SetTitle(_supportActionBarTitle);
        }

        /// <summary>
        /// Setups the activity references.
        /// </summary>
        /// <param name="context">Context.</param>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // The cast throws an InvalidCastException if the hosting context is not a
            // FragmentActivity.
            _activityInstance = (FragmentActivity)context;

            (context as INavigationDrawerControl)?.HideNavigationDrawer();

            if (context is ISinglePaneFragmentNavigation navigation)
            {
                _navigationService = navigation;
            }

            // Each attach adds one handler, so this must stay paired with the removal in OnDetach
            // to avoid rebuilding the list twice per event.
            ViewModel.RefreshTableData += RefreshTableData;
        }

        /// <summary>
        /// Clears the activity references.
        /// </summary>
        public override void OnDetach()
        {
            base.OnDetach();

            (Context as INavigationDrawerControl)?.ShowNavigationDrawer();
            _navigationService?.SetDefaultTitle();
            _navigationService = null;

            // The dialog is dismissed and released here so it does not outlive the fragment's
            // host.
            _progress?.Dismiss();
            _progress?.Dispose();
            _progress = null;

            ViewModel.RefreshTableData -= RefreshTableData;
        }

        /// <summary>
        /// Creates the item list
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<ForeignOrderContactLayoutFieldViewModel> CreateItemsList()
        {
            // Builds the rows: for each group a header row when the key is not null, then one row
            // per field tagged with the group key, and finally one trailing row. For example,
            // groups {"Address": [street, city], null: [email]} give header, street, city, email
            // and the trailing row, which is five rows.
            ObservableCollection<ForeignOrderContactLayoutFieldViewModel> items = new ObservableCollection<ForeignOrderContactLayoutFieldViewModel>();

            foreach (var layout in ViewModel.LayoutItems)
            {
                if (layout.Key != null)
                {
                    items.Add(new ForeignOrderContactLayoutFieldViewModel(null, layout.Key, true));
                }

                foreach (var item in layout.Value)
                {
                    items.Add(new ForeignOrderContactLayoutFieldViewModel(item, layout.Key));
                }
            }

            // The final row has no field, an empty key and the fourth constructor flag set.
            items.Add(new ForeignOrderContactLayoutFieldViewModel(null, "", false, true));

            return items;
        }

        private void SaveUserDataBeforeChangingConfiguration(Bundle outState)
        {
            // Nothing is saved unless the user changed data. Every Boolean field is saved with the
            // single InvoiceAddressDifferent value, and every other field type is read as a string
            // through GetUserPropertyData.
            if (IsUserDataModified)
            {
                foreach (var layout in ViewModel.LayoutItems)
                {
                    foreach (var item in layout.Value)
                    {
                        var key = item.ModelName;
                        var keyType = item.FieldType;

                        switch (keyType)
                        {
                            case UserFormFieldTypeEnum.Boolean:
                                outState.PutBoolean(key, ViewModel.InvoiceAddressDifferent);
                                break;
                            default:
                                outState.PutString(key, ViewModel.GetUserPropertyData<string>(key));
                                break;
                        }
                    }
                }
            }
        }

        private void RestoreUserDataFromPreviousConfiguration(Bundle savedInstanceState)
        {
            foreach (var layout in ViewModel.LayoutItems)
            {
                foreach (var item in layout.Value)
                {
                    var key = item.ModelName;
                    var keyType = item.FieldType;

                    switch (keyType)
                    {
                        // Restores the flag from the bundle first, then copies it into the user
                        // data under the field's key.
                        case UserFormFieldTypeEnum.Boolean:
                            // A Switch with no saved entry leaves the separate invoice address
                            // flag untouched.
                            if (savedInstanceState.ContainsKey(key))
                            {
                                ViewModel.InvoiceAddressDifferent = savedInstanceState.GetBoolean(key);

                                ViewModel.SetUserPropertyData<bool>(key, ViewModel.InvoiceAddressDifferent);
                            }
                            break;
                        default:
                            // A null string means the key was absent or saved as null; in both
                            // cases the current value is kept.
                            if (savedInstanceState.GetString(key) != null)
                            {
                                ViewModel.SetUserPropertyData<string>(key, savedInstanceState.GetString(key));
                            }

                            break;
                    }
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Initializes RecyclerView and connects it to the ItemAdapter
        /// </summary>
        private void AdapterSetup()
        {
            // Builds a new adapter on every call and replaces any previous one, passing this
            // fragment as the checkout click listener.
            var items = CreateItemsList();
            _adapter = new ForeignOrderContactAdapter(Activity, ViewModel, this);
            _accountRecyclerView = _baseView.FindViewById<RecyclerView>(Resource.Id.view_contact_fields_recyclerview);
            _accountRecyclerView.SetAdapter(_adapter);
            _accountRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // Items are assigned after the adapter is attached, so NotifyDataSetChanged is what
            // makes the rows appear.
            _adapter.Items = items;
            _adapter.NotifyDataSetChanged();
            // With the view cache as large as the row count, no row view goes to the recycled pool
            // while the list keeps this size.
            _accountRecyclerView.SetItemViewCacheSize(_adapter.Items.Count);
            _supportActionBarTitle = ViewModel.MainTitle;
            _navigationService?.SetTitle(_supportActionBarTitle);
        }

        /// <summary>
        /// Shows a progress dialog.
        /// </summary>
        private void ShowLoadingDialog()
        {
            // The dialog is reused while it exists. Touching outside it does not cancel it, and a
            // cancel, for example with the back key, pops the fragment back stack.
            if (_progress == null)
            {
                _progress = new ProgressDialog(Activity);
                _progress.SetCanceledOnTouchOutside(false);
                _progress.CancelEvent += (sender, e) =>
                {
                    Activity?.SupportFragmentManager?.PopBackStack();
                };
            }

            _progress.Show();
        }

        /// <summary>
        /// Hides the progress dialog.
        /// </summary>
        private void DismissLoadingDialog()
        {
            // A dialog that exists but is not showing is left as it is.
            if (_progress != null && _progress.IsShowing)
            {
                _progress.Dismiss();
                _progress.Dispose();
                _progress = null;
            }
        }
        #endregion

        public void OnCheckoutRequestClicked()
        {
            StartActivity(new Intent(Activity, typeof(ForeignOrderDoneActivity)));
        }

        /// <summary>
        /// Handles PropertyChanged events of the view model.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Property change argument.</param>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty or null property name means that all properties changed, so every mapping
            // is refreshed.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(ForeignOrderContactViewModel.IsDataLoaded):
                    _update_tableData();
                    break;

                case nameof(ForeignOrderContactViewModel.IsDataLoading):
                    _update_IsDataLoading();
                    break;
            }
        }

        /// <summary>
        /// Updates all mappings.
        /// </summary>
        protected override void _update_all()
        {
            // The table is refreshed first, then the loading state.
            _update_tableData();
            _update_IsDataLoading();
        }

        /// <summary>
        /// Refreshes the table data
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void RefreshTableData(object sender, EventArgs e)
        {
            // Unlike _update_tableData, this rebuilds the list without checking the loading flags.
            AdapterSetup();
        }

        /// <summary>
        /// Updates the table data.
        /// </summary>
        private void _update_tableData()
        {
            // The list is rebuilt only once loading has finished and data is present.
            if (ViewModel.IsDataLoaded && !ViewModel.IsDataLoading)
            {
                AdapterSetup();
            }
        }

        /// <summary>
        /// Updates the UI if data is loading.
        /// </summary>
        private void _update_IsDataLoading()
        {
            if (ViewModel.IsDataLoading)
            {
                ShowLoadingDialog();
            }
            else
            {
                DismissLoadingDialog();
                _visibleLayer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Forwards to the view model; SaveUserDataBeforeChangingConfiguration checks it before
        /// writing field values.
        /// </summary>
        public bool IsUserDataModified
        {
            get => ViewModel.IsUserDataModified;
            set => ViewModel.IsUserDataModified = value;
        }

        /// <summary>
        /// These texts for the unsaved-changes prompt come directly from the view model.
        /// </summary>
        public string UnsavedTitle => ViewModel.UnsavedChangesTitle;

        public string UnsavedMessage => ViewModel.UnsavedChangesMessage;

        public string UnsavedDiscard => ViewModel.UnsavedChangesDiscard;

        public string UnsavedCancel => ViewModel.UnsavedChangesCancel;
    }
}
