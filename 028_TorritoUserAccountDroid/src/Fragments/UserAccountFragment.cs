using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Exceptions;
using Torrito.UserAccount.Enums;
using Torrito.UserAccount.Services;
using Torrito.UserAccount.ViewModels;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// The user form: a new user's sign-up, or the signed-in user's data, viewed and changed; it
    /// lists the form's sections and fields through the UserAccountAdapter.
    /// </summary>
    public class UserAccountFragment : BaseFragment<UserAccountViewModel>
    {
        private UserAccountAdapter _adapter;

        private View _baseView;

        private RecyclerView _accountRecyclerView;

        private IMenuItem _editItem;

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
        /// The form's layout mode: a new user signs up in CREATE_NEW; the user's own data shows
        /// read-only until the edit item switches it to MY_DATA.
        /// </summary>
        public UserFormLayoutModeEnum LayoutMode
        {
            get { return ViewModel.LayoutMode; }
            private set { ViewModel.LayoutMode = value; }
        }

        public override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var signUp = Arguments?.GetInt(BundleKeys.Mode) == (int)UserAccountFragmentMode.SignUp;
            SetHasOptionsMenu(!signUp);
            if (!ViewModel.IsDataLoaded)
            {
                LayoutMode = signUp ? UserFormLayoutModeEnum.CREATE_NEW : UserFormLayoutModeEnum.READ_ONLY;
                await ViewModel.LoadUserAsync();
            }
        }

        /// <summary>
        /// The edit item of the user's own data: it switches the form to MY_DATA, where it saves.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            _editItem = menu.Add(0, Resource.Id.editaccount_menu_item, 0, EditItemTitle);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != Resource.Id.editaccount_menu_item)
            {
                return base.OnOptionsItemSelected(item);
            }

            if (LayoutMode == UserFormLayoutModeEnum.MY_DATA)
            {
                _ = SaveAsync();
            }
            else
            {
                LayoutMode = UserFormLayoutModeEnum.MY_DATA;
                _editItem?.SetTitle(EditItemTitle);
                AdapterSetup();
            }

            return true;
        }

        private string EditItemTitle => LayoutMode == UserFormLayoutModeEnum.MY_DATA ? ViewModel.SaveButtonTitle : ViewModel.EditButtonTitle;

        /// <summary>
        /// Saves as the form's button row registers: only once the form's own check passes.
        /// </summary>
        private async Task SaveAsync()
        {
            if (await ViewModel.ValidateUserAddressAsync())
            {
                await ViewModel.SaveUserAsync();
            }
        }

        /// <summary>
        /// A new user is registered: the form closes. The user's own data is saved: it shows
        /// read-only again, as the cloud reads it back.
        /// </summary>
        private void ViewModel_UserSaved(object sender, EventArgs e)
        {
            if (LayoutMode == UserFormLayoutModeEnum.CREATE_NEW)
            {
                Activity?.Finish();
                return;
            }

            LayoutMode = UserFormLayoutModeEnum.READ_ONLY;
            _editItem?.SetTitle(EditItemTitle);
        }

        private void ViewModel_ErrorOccured(object sender, ErrorEventArgs e)
        {
            var alert = new SupportAlertDialog(Activity);
            alert.SetTitle(e.Title);
            alert.SetMessage((e.Exception as BaseException)?.LocalizedMessage ?? e.Exception?.Message);
            alert.SetPositiveButton("APP__DIALOG_OK_BUTTON".Localize(), (s, args) => { });
            alert.Show();
        }

        protected override void SubscribeCallbacks()
        {
            ViewModel.UserSaved += ViewModel_UserSaved;
            ViewModel.ErrorOccured += ViewModel_ErrorOccured;
        }

        protected override void UnSubscribeCallbacks()
        {
            ViewModel.UserSaved -= ViewModel_UserSaved;
            ViewModel.ErrorOccured -= ViewModel_ErrorOccured;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _baseView = inflater.Inflate(Resource.Layout.useraccount_fragment, container, false);
            _accountRecyclerView = _baseView.FindViewById<RecyclerView>(Resource.Id.viewaccount_accountfields_recyclerview);
            _accountRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            return _baseView;
        }

        /// <summary>
        /// A section row before each section's fields; at sign-up the title row first and the
        /// register button row last.
        /// </summary>
        private ObservableCollection<UserAccountLayoutFieldViewModel> CreateItemsList()
        {
            var signUp = LayoutMode == UserFormLayoutModeEnum.CREATE_NEW;
            var items = new ObservableCollection<UserAccountLayoutFieldViewModel>();
            if (signUp)
            {
                items.Add(new UserAccountLayoutFieldViewModel(null, isTitle: true));
            }

            foreach (var section in ViewModel.LayoutItems)
            {
                items.Add(new UserAccountLayoutFieldViewModel(null, section.Key, true));
                foreach (var field in section.Value)
                {
                    items.Add(new UserAccountLayoutFieldViewModel(field, section.Key));
                }
            }

            if (signUp)
            {
                items.Add(new UserAccountLayoutFieldViewModel(null, isActionButton: true));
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
