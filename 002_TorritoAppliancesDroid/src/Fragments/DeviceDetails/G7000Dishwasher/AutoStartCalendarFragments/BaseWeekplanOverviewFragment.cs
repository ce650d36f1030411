/*
 * Provides the shared screen for a weekly plan: it inflates the subclass's layout, binds a
 * vertical list to the view model's Content and keeps the adapter in step when Content changes.
 * The fabrication number travels in the fragment arguments from CreateInstance to OnCreateView,
 * where it initializes the view model before loading starts. Touches on the root view are passed
 * to the hosting calendar activity's scale handling unless the plan is empty.
 */
using System;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.Droid.Adapters;
using System.ComponentModel;
using Torrito.Appliances.Droid.Activities;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutoStartCalendarFragments
{
    public abstract class BaseWeekplanOverviewFragment<TViewModel> : BaseBindableFragment<TViewModel>, View.IOnTouchListener where TViewModel : BaseWeekplanOverviewViewModel
    {
        /// <summary>
        /// Read from the arguments in OnCreateView and written to saved state under the same key;
        /// null until the view has been created.
        /// </summary>
        protected string FabricationNumber { get; private set; }

        protected RecyclerView RecyclerView;
        protected LinearLayoutManager LinearLayoutManager;
        protected G7000DishwasherWeekplanRecyclerViewAdapter Adapter;

        /// <summary>
        /// Layout each subclass inflates; it must contain the view with id
        /// g7000_weekplan_recyclerview, because OnCreateView looks that view up in it.
        /// </summary>
        protected abstract int LayoutResource { get; }

        public BaseWeekplanOverviewFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }

        /// <summary>
        /// Builds the fragment through its parameterless constructor, so every subclass needs one;
        /// the number goes into the arguments under the key OnCreateView reads.
        /// </summary>
        public static TFragment CreateInstance<TFragment>(string fabricationNumber) where TFragment : BaseWeekplanOverviewFragment<TViewModel>
        {
            var args = new Bundle();
            args.PutString("FabricationNumberParameter", fabricationNumber);

            var fragment = System.Activator.CreateInstance<TFragment>();
            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without a parent, so the root layout parameters of LayoutResource are not
            // resolved against container.
            var view = inflater.Inflate(LayoutResource, null, false);
            RecyclerView = view.FindViewById<RecyclerView>(Resource.Id.g7000_weekplan_recyclerview);

            Adapter = new G7000DishwasherWeekplanRecyclerViewAdapter(Context, RecyclerView)
            {
                Items = ViewModel.Content
            };
            RecyclerView.SetAdapter(Adapter);

            LinearLayoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);
            RecyclerView.SetLayoutManager(LinearLayoutManager);

            view.SetOnTouchListener(this);

            // Init runs before LoadData so that the load works on this appliance's number.
            FabricationNumber = Arguments.GetString("FabricationNumberParameter");
            ViewModel.Init(FabricationNumber);
            // The load is not awaited: the view is returned at once, and the list fills when
            // Content change notifications reach ViewModel_PropertyChanged. The continuation runs
            // only when the task faults.
            ViewModel.LoadData(LayoutHelper.IsPhone).ContinueWith(task =>
            {
            }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            Activity.Title = ViewModel.ModuleTitle;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            outState.PutString("FabricationNumberParameter", FabricationNumber);
        }

        /// <summary>
        /// Returning false on an empty plan leaves the touch unhandled, so no scaling starts.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (ViewModel.IsWeekPlanEmpty)
            {
                return false;
            }

            return (Activity as G7000AutoStartCalendarActivity).RegisterScaleOnTouch(e);
        }

        protected override void UpdateAll()
        { }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(BaseWeekplanOverviewViewModel.Content):
                    // Reassigning Items keeps the adapter on the current collection when the view
                    // model replaces Content.
                    Adapter.Items = ViewModel.Content;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each field is set to null after disposal, so later code finds null instead of a
                // disposed wrapper.
                LinearLayoutManager?.Dispose();
                LinearLayoutManager = null;
                Adapter?.Dispose();
                Adapter = null;
                RecyclerView?.Dispose();
                RecyclerView = null;
            }

            base.Dispose(disposing);
        }
    }
}
