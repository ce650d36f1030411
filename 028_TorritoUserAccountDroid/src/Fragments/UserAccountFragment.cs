using System.Collections.ObjectModel;
using System.ComponentModel;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.Enums;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.UserAccount.Enums;
using Torrito.UserAccount.Services;
using Torrito.UserAccount.ViewModels;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Shows the signed-in user's data: it loads the user and lists the form's sections and fields
    /// through the UserAccountAdapter.
    /// </summary>
    public class UserAccountFragment : BaseFragment<UserAccountViewModel>
    {
        private UserAccountAdapter _adapter;

        private View _baseView;

        private RecyclerView _accountRecyclerView;

        private static class BundleKeys
        {
            public const string Mode = "Mode";
        }

        public UserAccountFragment()
            : base(new UserAccountViewModelLocatorService())
        {
        }

        public static UserAccountFragment CreateInstance(UserAccountFragmentMode mode)
        {
            var containerBundle = new Bundle();
            containerBundle.PutInt(BundleKeys.Mode, (int)mode);

            return new UserAccountFragment
            {
                Arguments = containerBundle,
                RetainInstance = true
            };
        }

        /// <summary>
        /// The form's layout mode for the fragment's mode: the normal account screen shows the
        /// user's data without editing.
        /// </summary>
        public UserFormLayoutModeEnum LayoutMode => UserFormLayoutModeEnum.READ_ONLY;

        public override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (!ViewModel.IsDataLoaded)
            {
                await ViewModel.LoadUserAsync();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _baseView = inflater.Inflate(Resource.Layout.useraccount_fragment, container, false);
            _accountRecyclerView = _baseView.FindViewById<RecyclerView>(Resource.Id.viewaccount_accountfields_recyclerview);
            _accountRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            return _baseView;
        }

        /// <summary>
        /// A section row before each section's fields.
        /// </summary>
        private ObservableCollection<UserAccountLayoutFieldViewModel> CreateItemsList()
        {
            var items = new ObservableCollection<UserAccountLayoutFieldViewModel>();
            foreach (var section in ViewModel.LayoutItems)
            {
                items.Add(new UserAccountLayoutFieldViewModel(null, section.Key, true));
                foreach (var field in section.Value)
                {
                    items.Add(new UserAccountLayoutFieldViewModel(field, section.Key));
                }
            }

            return items;
        }

        private void AdapterSetup()
        {
            if (_accountRecyclerView == null)
            {
                return;
            }

            _adapter = new UserAccountAdapter(Activity, ViewModel) { LayoutMode = LayoutMode };
            _accountRecyclerView.SetAdapter(_adapter);
            _adapter.UpdateItems(CreateItemsList());
            // Every row stays cached, so rows scrolled away keep their bound values.
            _accountRecyclerView.SetItemViewCacheSize(_adapter.Items.Count);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(UserAccountViewModel.IsDataLoaded))
            {
                _update_all();
            }
        }

        protected override void _update_all()
        {
            if (ViewModel.IsDataLoaded && !ViewModel.IsDataLoading)
            {
                AdapterSetup();
            }
        }
    }
}
