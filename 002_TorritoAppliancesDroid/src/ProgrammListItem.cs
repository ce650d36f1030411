/*
 * Shows one program in a selection list: its title, its info text and a collapsible info panel,
 * all read from a ProgrammSelectionItemViewModel. The row subscribes to the view model's
 * PropertyChanged and copies each changed property onto its views. The info icon's click only
 * flips ShowInfo, and the notification that follows shows or hides the panel. The view model comes
 * from the third constructor, from SetViewModel after either of the other constructors, or from
 * Update when a list reuses the row.
 */
namespace Torrito.Appliances.Droid
{
    using System;
    using System.ComponentModel;
    using Android.Content;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Torrito.Appliances.ViewModels;
    using Torrito.Application.Droid;
    using Torrito.Application.Droid.Base;
    using Torrito.Application.Droid.Base.Extensions;

    public class ProgrammListItem<T> : FrameLayout
    {
        private ImageView _programmIcon;
        private FontedTextView _programmTitle;
        private TextView _programmInfo;
        public LinearLayout _programmInfoLayout;

        private ProgrammSelectionItemViewModel<T> _viewModel;
        private View view;

        /// <summary>
        /// This constructor and the layout-attribute one below only inflate the layout. The child
        /// view fields and the view model stay null until SetViewModel runs, so calling _update_all
        /// or Update before then throws.
        /// </summary>
        public ProgrammListItem(Context context) : base(context)
        {
            view = LayoutInflater.From(base.Context).Inflate(Resource.Layout.programmselection_listItem, this);
        }

        public ProgrammListItem(Context context, IAttributeSet attrset) : base(context, attrset)
        {
            view = LayoutInflater.From(base.Context).Inflate(Resource.Layout.programmselection_listItem, this);
        }

        public ProgrammListItem(Context context, ProgrammSelectionItemViewModel<T> viewmodel) : base(context)
        {
            _viewModel = viewmodel;

            view = LayoutInflater.From(context).Inflate(Resource.Layout.programmselection_listItem, this);

            _programmIcon = view.FindViewById<ImageView>(Resource.Id.programmselectitem_info_icon);
            _programmTitle = view.FindViewById<FontedTextView>(Resource.Id.programmselectitem_programm_title);
            _programmInfo = view.FindViewById<TextView>(Resource.Id.programmselectitem_info);
            _programmInfoLayout = view.FindViewById<LinearLayout>(Resource.Id.programmselectitem_infolayout);

            _programmTitle.SetSymbolText();
            _programmIcon.Click += _programmInfo_Click;
            // The info icon is set to Gone here, in _update_all and on ShowInfoIcon changes;
            // nothing in this class makes it visible.
            _programmIcon.Visibility = ViewStates.Gone;

            _viewModel.PropertyChanged += _viewModel_PropertyChanged;
            this._update_all();
        }

        /// <summary>
        /// Binds a row built by the first two constructors: it looks up the child views, wires the
        /// icon click and the view model's PropertyChanged, then refreshes everything.
        /// </summary>
        public void SetViewModel(ProgrammSelectionItemViewModel<T> viewmodel)
        {
            _viewModel = viewmodel;

            _programmIcon = view.FindViewById<ImageView>(Resource.Id.programmselectitem_info_icon);
            _programmTitle = view.FindViewById<FontedTextView>(Resource.Id.programmselectitem_programm_title);
            _programmInfo = view.FindViewById<TextView>(Resource.Id.programmselectitem_info);
            _programmInfoLayout = view.FindViewById<LinearLayout>(Resource.Id.programmselectitem_infolayout);

            _programmTitle.SetSymbolText();
            _programmIcon.Click += _programmInfo_Click;
            _programmIcon.Visibility = ViewStates.Gone;

            _viewModel.PropertyChanged += _viewModel_PropertyChanged;
            this._update_all();
        }

        /// <summary>
        /// Copies every bound property from the view model onto the views after a view model is
        /// attached or swapped. Single-property changes go through _viewModel_PropertyChanged
        /// instead.
        /// </summary>
        public void _update_all()
        {
            _programmTitle.Text = _viewModel.ProgramText;
            _programmInfo.Text = _viewModel.ProgramInfoText;
            _programmInfoLayout.Visibility = _viewModel.ShowInfo ? ViewStates.Visible : ViewStates.Gone;
            _programmIcon.Visibility = ViewStates.Gone;
        }

        private void _programmInfo_Click(object sender, EventArgs e)
        {
            _viewModel.ShowInfo = !_viewModel.ShowInfo;
        }

        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched with nameof, so renaming a view-model property keeps
            // these cases in step. Names not listed are ignored.
            switch (e.PropertyName)
            {
                case nameof(_viewModel.ProgramInfoText):
                    _programmInfo.Text = _viewModel.ProgramInfoText;
                    break;

                case nameof(_viewModel.ProgramText):
                    _programmTitle.Text = _viewModel.ProgramText;
                    break;

                case nameof(_viewModel.ShowInfo):
                    _programmInfoLayout.Visibility = _viewModel.ShowInfo ? ViewStates.Visible : ViewStates.Gone;
                    break;

                case nameof(_viewModel.ShowInfoIcon):
                    _programmIcon.Visibility = ViewStates.Gone;
                    break;
            }
        }

        internal void Update(ProgrammSelectionItemViewModel<T> progName)
        {
            // Detaching first stops the previous view model, which may now belong to another row,
            // from updating this one. It requires that a view model is already attached.
            _viewModel.PropertyChanged -= _viewModel_PropertyChanged;
            _viewModel = progName;
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;
            _update_all();
        }
    }
}
