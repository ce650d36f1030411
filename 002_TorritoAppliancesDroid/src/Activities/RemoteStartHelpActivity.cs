/*
 * Shows remote start help as a modal screen holding one RemoteStartHelpFragment. On phones it
 * switches to the full app theme before base.OnCreate, while tablets keep the transparent modal
 * theme from the attribute. OnCreate inflates the layout, hooks the close button and places the
 * fragment. The close button, the home arrow and Back all go through OnBackPressed, which pops the
 * fragment back stack when it can and otherwise leaves it to the base class.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher;
using View = Android.Views.View;

namespace Torrito.Appliances.Droid.Activities
{
	[Activity(Label = "RemoteStartHelpActivity", Theme = "@style/ModalTransparent")]
	public class RemoteStartHelpActivity : BaseActivity
	{
		/// <summary>
		/// Lets HandleFragment reuse a fragment restored after recreation instead of adding a
		/// second one.
		/// </summary>
		private string _fragmentTag = nameof(RemoteStartHelpFragment);
		#region controls

		private Android.Widget.ImageView _cancelButton;

		#endregion

		#region construction and export

		protected override void OnCreate(Bundle savedInstanceState)
		{
			if (!LayoutHelper.IsTablet)
			{
				// Must run before base.OnCreate and SetContentView so the inflated views use this
				// theme.
				SetTheme(Resource.Style.TorritoMobileTheme);
			}

			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.devicedetails_g7000_remote_start_activity);

			_cancelButton = FindViewById<Android.Widget.ImageView>(Resource.Id.remote_start_close);

			RegisterEvents();

			HandleFragment();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Releases the managed wrapper of the Java view and drops the reference.
				_cancelButton?.Dispose();
				_cancelButton = null;
			}

			base.Dispose(disposing);
		}

		#endregion
		
		#region view handling

		private void HandleFragment()
		{
			var rootFragment = SupportFragmentManager.FindFragmentByTag(_fragmentTag) ?? new RemoteStartHelpFragment();
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.remote_start_content, rootFragment, _fragmentTag).Commit();
			// Attaches the fragment synchronously, so it is in place before OnCreate returns.
			SupportFragmentManager.ExecutePendingTransactions();
		}

		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			// The home arrow is handled exactly like Back.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				OnBackPressed();

				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		public override void OnBackPressed()
		{
			// Pops only when some non-null fragment is attached and a back stack entry exists, and
			// runs the pop at once.
			if (SupportFragmentManager.Fragments?.Any(f => f != null) == true && SupportFragmentManager.BackStackEntryCount > 0)
			{
				SupportFragmentManager.PopBackStack();
				SupportFragmentManager.ExecutePendingTransactions();
			}

			else
			{
				base.OnBackPressed();
			}
		}

		protected override void RegisterEvents()
		{
			base.RegisterEvents();

			if (_cancelButton != null)
			{
				_cancelButton.Click += CancelButtonOnClick;
			}
		} 
		
		protected override void UnregisterEvents()
		{
			base.UnregisterEvents();

			if (_cancelButton != null)
			{
				_cancelButton.Click -= CancelButtonOnClick;
			}
		}

		private void CancelButtonOnClick(object sender, EventArgs eventArgs)
		{
			// Closing goes through the same back handling as the Back key.
			OnBackPressed();
		}

		#endregion
	}
}
