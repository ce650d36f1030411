/*
 * Fragment that lists two detergent compartments, small and large, and reports the picked capacity
 * through ItemSelected. CreateInstance stores a fixed cache id in the arguments. OnCreate uses
 * that id to fetch the DetergentCapacityViewModel that the opening screen put into ViewModelCache,
 * and OnCreateView fills the two labels and the toolbar from it. Click handlers are attached in
 * OnResume and removed in OnPause, and the back arrow pops the current activity's back stack.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Appliances.Services;
using System;
using static Torrito.Appliances.ViewModels.T8LiquidDetergentViewModel;
using Android.Runtime;
using Torrito.Logging;
using Android.Support.V4.Content;
using Torrito.Application.Droid.Base.Helpers;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid
{
    public class DetergentCapacitySelectionFragment : BaseFragment<DetergentCapacityViewModel>
    {
        /// <summary>
        /// DetergentLevelFragment subscribes here and stores the chosen capacity; with no
        /// subscriber a click does nothing.
        /// </summary>
        public event EventHandler<DetergentCapacity> ItemSelected;

        public const string ViewModelBundleKey = "ViewModel";
        public const string ViewModelID = "DetergentCapacityViewModelId";

        TextView _smallCompartmentTextView;
        TextView _largeCompartmentTextView;
        private Toolbar _toolbar;

        private void _smallCompartmentTextView_Click(object sender, EventArgs e)
        {
            // The small row always reports the first item and the large row the second, so the
            // items must be ordered small, then large.
            ItemSelected?.Invoke(this, ViewModel.Items[0].Item2);
        }

        private void _largeCompartmentTextView_Click(object sender, EventArgs e)
        {
            ItemSelected?.Invoke(this, ViewModel.Items[1].Item2);
        }

        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            // Pops through the current activity's fragment manager, returning to the screen that
            // added this one with AddToBackStack.
            CurrentActivityHelper.CurrentActivity.SupportFragmentManager.PopBackStack();
        }

        public static DetergentCapacitySelectionFragment CreateInstance()
        {
            var bundle = new Bundle();
            // Every instance carries the same id, ViewModelID, so it shows whatever view model is
            // cached under that id when OnCreate runs; RetainInstance keeps this instance across
            // configuration changes.
            bundle.PutString(ViewModelBundleKey, ViewModelID);
            return new DetergentCapacitySelectionFragment { Arguments = bundle, RetainInstance = true };
        }

        public DetergentCapacitySelectionFragment() : base(new ViewModelLocatorService()) { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Arguments != null)
            {
                var viewModelId = Arguments.GetString(ViewModelBundleKey);

                if (!string.IsNullOrEmpty(viewModelId))
                {
                    var viewModel = ViewModelCache.Instance.GetViewModel<DetergentCapacityViewModel>(viewModelId);
                    // A missing cached view model throws here rather than failing later in
                    // OnCreateView.
                    if (!(viewModel is null))
                        SetCustomViewModel(viewModel);
                    else
                        throw new ArgumentNullException(nameof(DetergentCapacityViewModel));
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.devicedetails_detergent_compartment_selection, container, false);

            _smallCompartmentTextView = view.FindViewById<TextView>(Resource.Id.detergent_compartment_small_textView);
            _largeCompartmentTextView = view.FindViewById<TextView>(Resource.Id.detergent_compartment_large_textView);
            // Needs at least two items; with fewer, the indexing throws IndexOutOfRangeException.
            _smallCompartmentTextView.Text = ViewModel.Items[0].Item1;
            _largeCompartmentTextView.Text = ViewModel.Items[1].Item1;

            _toolbar = view.FindViewById<Toolbar>(Resource.Id.detergent_compartment_toolbar);
            _toolbar.Title = ViewModel.NavigationTitle;
            try
            {
                // A failure to load the back icon is only logged, and the view is still returned
                // without the icon.
                _toolbar.NavigationIcon = ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
            }
            catch (Exception e)
            {
                LogFailure($"failed with exception {e}");
            }

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Attaching in OnResume and detaching in OnPause keeps one subscription per handler,
            // however often the fragment is paused and resumed.
            _smallCompartmentTextView.Click += _smallCompartmentTextView_Click;
            _largeCompartmentTextView.Click += _largeCompartmentTextView_Click;
            _toolbar.NavigationClick += _toolbar_NavigationClick;
        }

        public override void OnPause()
        {
            base.OnPause();

            _smallCompartmentTextView.Click -= _smallCompartmentTextView_Click;
            _largeCompartmentTextView.Click -= _largeCompartmentTextView_Click;
            _toolbar.NavigationClick -= _toolbar_NavigationClick;
        }

        /// <summary>
        /// Labels are set once in OnCreateView, so neither property changes nor full refreshes have
        /// anything to update.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }

        /// <summary>
        /// CallerMemberName fills in the calling method, e.g. a failure in OnCreateView logs
        /// "OnCreateView: failed with exception ..." under this type's full name.
        /// </summary>
        private void LogFailure(string errorMessage, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            LogService.Instance.Error(GetType().FullName, $"{callerName}: {errorMessage}");
        }
    }
}
