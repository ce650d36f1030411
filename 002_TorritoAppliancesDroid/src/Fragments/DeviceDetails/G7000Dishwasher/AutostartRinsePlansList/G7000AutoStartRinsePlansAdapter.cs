/*
 * Binds the view model's RinsePlans list to RecyclerView rows and turns row actions into view
 * model calls. ItemCount reads the list live, so every change to the list must be matched by a
 * notify call from the owning fragment. Each holder gets three callbacks: a switch tap calls
 * ChangeRinsePlanActiveStatus, delete asks for confirmation in a dialog before calling
 * DeleteRinsePlan, and an item tap opens the rinse plan activity for that index.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.OS;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart;
using Android.Content;
using Torrito.Application.Droid.Base.Helpers;
using Android.App;
using Torrito.Appliances.Droid.Activities;
using Torrito.Application.Base.Languages;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Autostart;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Autostart.ProgramSchedulerViewModels;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutostartRinsePlansList
{

    /// <summary>
    /// G7000AutoStartRinsePlansAdapter
    /// </summary>
    public class G7000AutoStartRinsePlansAdapter : RecyclerView.Adapter
    {
        private G7000AutostartViewModel _viewModel;
        /// <summary>
        /// Stays null until OnCreateViewHolder runs, and is then reused to start activities.
        /// </summary>
        private Context _context;

        /// <summary>
        /// ItemCount
        /// </summary>
        public override int ItemCount => _viewModel.RinsePlans.Count;

        /// <summary>
        /// Init G7000AutoStartRinsePlansAdapter
        /// </summary>
        /// <param name="viewModel"></param>
        public G7000AutoStartRinsePlansAdapter(G7000AutostartViewModel viewModel) : base()
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// OnCreateViewHolder
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            _context = parent.Context;
            var inflater = LayoutInflater.From(_context);
            var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_autostart_rinse_plan_item, parent, false);
            return new G7000AutoStartRinsePlansViewHolder(view, OnItemSwitchClick, OnItemDeleteClick, OpenRinsePlanOnItemClick);
        }

        /// <summary>
        /// OnBindViewHolder
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewholder = holder as G7000AutoStartRinsePlansViewHolder;
            // The title shows the plan's days and the subtitle its program info; the delete label
            // is copied onto the holder for its popup menu.
            var data = _viewModel.RinsePlans[position];
            viewholder.Subtitle = data.ProgramInfo;
            viewholder.Title = data.Days;
            // Setting Checked here does not reach the switch callback, because the holder listens
            // to Click and not to checked changes.
            viewholder.SwitchChecked = data.IsActive;
            viewholder.DeleteRinsePlanButton = _viewModel.DeleteRinsePlanButton;
        }

        /// <summary>
        /// OnItemSwitchClick
        /// </summary>
        /// <param name="position"></param>
        /// <param name="switchChecked"></param>
        public async void OnItemSwitchClick(int position, bool switchChecked)
        {
            // position is the holder's adapter position at tap time.
            await _viewModel.ChangeRinsePlanActiveStatus(switchChecked, position);
        }

        private void OnItemDeleteClick(int position)
        {
            // The dialog is built on the current activity; cancel only closes it.
            AlertDialog.Builder deleteRinsePlanAlert = new AlertDialog.Builder(CurrentActivityHelper.CurrentActivity);
            deleteRinsePlanAlert.SetTitle(_viewModel.DeleteRinsePlanConfirmationTitle);
            deleteRinsePlanAlert.SetMessage(_viewModel.DeleteRinseMessage);
            deleteRinsePlanAlert.SetNegativeButton(_viewModel.DeleteRinsePlanCancelButton, (s, e) =>
            {
                //Nothing, just close after cancel row
                return;
            });

            deleteRinsePlanAlert.SetPositiveButton(_viewModel.DeleteRinsePlanOkButton, async (s, e) =>
            {
                // position was captured when the delete entry was picked, so it is the row index
                // at that moment, not at the time OK is pressed.
                await _viewModel.DeleteRinsePlan(position);

            });

            Dialog dialog = deleteRinsePlanAlert.Create();
            dialog.Show();
        }

        /// <summary>
        /// OpenRinsePlanOnItemClick
        /// </summary>
        /// <param name="position"></param>
        public void OpenRinsePlanOnItemClick(int position)
        {
            Bundle parameters = new Bundle();
            // The activity reads these extras by name: the fabrication number (null when the view
            // model has no device), the option "View", and the index as text, e.g. "2" for the
            // third row.
            parameters.PutString("FabricationNumberParameter", _viewModel.Device?.FabricationNumber);
            parameters.PutString("DeviceDetailsG7000NewRinsePlanViewOption", "View");
            parameters.PutString("AutostartSelectedRinsePlanIndexParameter", position.ToString());

            var intent = new Android.Content.Intent(_context, typeof(G7000CreateNewRinsePlanActivity));
            intent.PutExtras(parameters);
            _context.StartActivity(intent);
        }
    }
}
