/*
 * Shows the programs of a selection view model as a list inside a pop-up, under a toolbar title
 * and a header line. CreateInstance puts only the cache id into the arguments; OnCreate resolves
 * that id through ViewModelCache. OnCreateView builds the toolbar, the header and the list. The
 * adapter reads Items on every call, so a property change only needs NotifyDataSetChanged. A tap
 * hands the tapped item to SelectedItem and then finishes the host activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// The program list of an appliance: one row per program of the selection view model, which
    /// is read from ViewModelCache under the id in the arguments. A tap on a row hands its program
    /// to the view model and closes the pop-up.
    /// </summary>
    public class ProgrammSelectionFragment<T> : BaseFragment<ProgrammSelectionViewModel<T>> where T : struct, IComparable
    {
        /// <summary>
        /// Argument name under which CreateInstance stores the cache id that OnCreate reads back.
        /// </summary>
        public static string ViewModelBundleKey = "ViewModel";

        private Android.Support.V7.Widget.Toolbar _toolbar;
        private TextView _listHeader;
        private ListView _programList;
        private ProgrammListAdapter _adapter;

        /// <summary>The appliance class whose programs are listed.</summary>
        protected virtual Type DeviceType => null;

        /// <summary>The text of the assistant entry above the list.</summary>
        protected virtual string AssistentText => ViewModel?.AssistentHeader;

        /// <summary>
        /// When true, which is the default, the header shows AssistentText; a subclass that returns
        /// false gets the view model's SearchHeader instead.
        /// </summary>
        protected virtual bool IsAssistantActivated => true;

        /// <summary>
        /// Stores only the id string and not the view model, so the view model must already sit in
        /// ViewModelCache under that id before OnCreate runs.
        /// </summary>
        public static ProgrammSelectionFragment<T> CreateInstance(string viewModelKey)
        {
            var arguments = new Bundle();
            arguments.PutString(ViewModelBundleKey, viewModelKey);
            return new ProgrammSelectionFragment<T> { Arguments = arguments };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var viewModelId = Arguments?.GetString(ViewModelBundleKey);
            var viewModel = ViewModelCache.Instance.GetViewModel<ProgrammSelectionViewModel<T>>(viewModelId);
            // A missing or unknown id leaves whatever view model the base class already set,
            // instead of replacing it with null.
            if (viewModel != null)
            {
                ViewModel = viewModel;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.programmselection_fragment, container, false);
            _toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.prog_select_toolbar);
            // With no view model the title is null, which leaves the toolbar untitled.
            _toolbar.Title = ViewModel?.NavigationTitle;
            // Back navigation closes the whole hosting activity, not just this fragment.
            _toolbar.NavigationClick += (sender, e) => Activity?.Finish();

            _listHeader = view.FindViewById<TextView>(Resource.Id.programmselection_list_header);
            _listHeader.Text = IsAssistantActivated ? AssistentText : ViewModel?.SearchHeader;

            _programList = view.FindViewById<ListView>(Resource.Id.programm_selection_proglist);
            // The adapter holds the fragment rather than a copy of the list, so Count and GetView
            // always read the current ItemViewModels.
            _adapter = new ProgrammListAdapter(this);
            _programList.Adapter = _adapter;
            _programList.ItemClick += ProgramList_ItemClick;
            return view;
        }

        /// <summary>Shows or hides the header above the program list.</summary>
        protected void SetContentListHeaderVisibility(bool isVisible)
        {
            if (_listHeader != null)
            {
                _listHeader.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        protected override void _update_all()
        {
            _adapter?.NotifyDataSetChanged();
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null or empty property name means that every property changed, so it triggers a
            // refresh as well; changes to other named properties are ignored.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ProgrammSelectionViewModel<T>.ItemViewModels))
            {
                _update_all();
            }
        }

        private void ProgramList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var items = Items;
            // Guards against positions outside the current list, for example a position of 3 when
            // the list now holds only 3 items (indices 0 to 2).
            if (e.Position < 0 || e.Position >= items.Count)
            {
                return;
            }

            // The selection is handed to the view model before Finish, so the view model already
            // holds it when the pop-up closes.
            ViewModel.SelectedItem(items[e.Position]);
            Activity?.Finish();
        }

        /// <summary>
        /// Casts ItemViewModels to IList so rows can be read by index. With no view model, or no
        /// items, it returns a new empty list, so Count becomes 0 and no row is built.
        /// </summary>
        private IList<ProgrammSelectionItemViewModel<T>> Items => (IList<ProgrammSelectionItemViewModel<T>>)ViewModel?.ItemViewModels ?? new List<ProgrammSelectionItemViewModel<T>>();

        /// <summary>One ProgrammListItem row per program of the view model.</summary>
        private class ProgrammListAdapter : BaseAdapter
        {
            private readonly ProgrammSelectionFragment<T> _fragment;

            public ProgrammListAdapter(ProgrammSelectionFragment<T> fragment)
            {
                _fragment = fragment;
            }

            public override int Count => _fragment.Items.Count;

            /// <summary>
            /// No Java object stands behind an item; rows are built through GetView from the
            /// fragment's Items, not through GetItem.
            /// </summary>
            public override Java.Lang.Object GetItem(int position) => null;

            /// <summary>
            /// The position doubles as the id.
            /// </summary>
            public override long GetItemId(int position) => position;

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var item = _fragment.Items[position];
                // Reuses a recycled row only when it is a ProgrammListItem of the same T; anything
                // else, including a null convertView on first layout, gets a new row.
                if (convertView is ProgrammListItem<T> row)
                {
                    row.Update(item);
                    return row;
                }

                return new ProgrammListItem<T>(_fragment.Context, item);
            }
        }
    }
}
