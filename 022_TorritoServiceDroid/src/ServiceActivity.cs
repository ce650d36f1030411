/*
 * Android activity that shows the service view model as titled sections of tappable cells, inside
 * a drawer layout with one or two content columns. OnCreate builds the view model, inflates the
 * drawer layout and finds the column containers. Each view model property change clears both
 * columns and rebuilds every section header, cell and separator from the current section list.
 * Cells whose action the ActionHandler accepts get a click handler that runs that action.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using System.ComponentModel;
using Torrito.Service.Droid.Activities;
using Android.Content;
using System;
using Android.Views;
using Android.Support.V4.Content;
using Torrito.Application.Droid.Base.Actions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.List;

namespace Torrito.Service.Droid
{
    [Activity]
    public class ServiceActivity : BaseDrawerActivity<ViewModelBase>
    {
		LinearLayout contentView;
		LinearLayout contentColumnTwoView;
		ActionHandler actionHandler;

		ServiceViewModel _viewModel;

		public ServiceActivity() : base(null)
		{ }

		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The view model is created before the layout so its NavigationTitle is ready for the
			// toolbar below.
			_viewModel = new ServiceViewModelLocator().CreateViewModelInstance<ServiceViewModel>();

			SetUpDrawerLayout (Resource.Layout.service_fragment, Resource.Id.serviceContentFrame,
				Resource.Id.service_drawerlayout, Resource.Id.service_drawermenu, Resource.Id.service_toolbar);
			
			contentView = FindViewById<LinearLayout>(Resource.Id.serviceContentView);
            // May be null when the layout has no second column; later code checks for this.
            contentColumnTwoView = FindViewById<LinearLayout>(Resource.Id.serviceContentColumnTwoView);
            actionHandler = new ActionHandler ();
            
			if(SupportActionBar != null)
			{
				this.SupportActionBar.Title = _viewModel.NavigationTitle;
			}
		}

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) 
        {
            base.ViewModel_PropertyChanged(sender, e);
            // Any property change triggers a full rebuild rather than an update of the affected
            // cell.
            _update_all();
            return;
        }

        protected override void _update_all() 
        {
            base._update_all();
            // Clearing first keeps repeated rebuilds from stacking duplicate views.
            CleanContentViews();

            LinearLayout currentContentView = contentView;
            foreach(ListSectionViewModel section in _viewModel.sectionViewModels) {

                // Once a section at index 2 or later is reached, it and all later sections go to
                // column two. With four sections, sections 0 and 1 fill column one and sections 2
                // and 3 fill column two. Without a second column, all four stay in column one.
                if(_viewModel.sectionViewModels.IndexOf(section) >= 2 && contentColumnTwoView != null) {
                    currentContentView = contentColumnTwoView;
                }

                currentContentView.AddView(CreateSectionHeader(section));
                    
                foreach(ListItemViewModel arrayItem in section.ListItems) {
                    currentContentView.AddView(CreateListItemView(arrayItem));

                    // A separator follows every item, including the last one in a section.
                    currentContentView.AddView(new Separator(this));
                }
            }
        }

        private View CreateListItemView(ListItemViewModel listItem)
        {
            // A plain empty view is returned for item types matched by neither check below.
            View listView = new View(this);

            if(listItem is ListItemTextViewModel) {
                ListItemTextViewModel textListItem = (listItem as ListItemTextViewModel);
                ImageTextCellView textCell = new ImageTextCellView(this);
                textCell.TextView.Text = textListItem.Text;

                if(!string.IsNullOrEmpty(textListItem.ImageName)) {
                    // GetIdentifier returns 0 when no drawable has that name.
                    int resourceId = this.Resources.GetIdentifier(textListItem.ImageName, "drawable", 
                        this.PackageName);
                    
                    textCell.ImageIdentifier = resourceId;
                }

                listView = textCell;
            }

            // If an item passes both type checks, this later branch replaces the text cell.
            if(listItem is ListItemTextDetailViewModel) {
               ListItemTextDetailViewModel textArrayItem = (listItem as ListItemTextDetailViewModel);
                TextCellDetailView textCell = new TextCellDetailView(this);
                textCell.TextView.Text = textArrayItem.Text;
                textCell.DetailTextView.Text = textArrayItem.DetailText;

                listView = textCell;
            }

            // ActionValue() is evaluated here for the check and again on each click.
            if(listItem.ActionType != ListItemActionType.None && actionHandler.CanHandleAction(listItem.ActionType, listItem.ActionValue(), this)) {
                listView.Click += (sender, e) =>
                {
                    actionHandler.HandleAction(listItem.ActionType, listItem.ActionValue(), this);
                };

                // The ripple drawable is applied only on Lollipop and newer.
                if(Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
                    listView.Background = ContextCompat.GetDrawable(this, Resource.Drawable.base_ripple);
                }
            }

            return listView;
        }

        private View CreateSectionHeader(ListSectionViewModel item)
        {
            SectionHeader header = new SectionHeader (this);
            header.textView.Text = item.Title;
            return header;
        }

        private void CleanContentViews()
        {
            contentView.RemoveAllViews();
            
            if(contentColumnTwoView != null) {
                contentColumnTwoView.RemoveAllViews();
            }
        }
    }
}
