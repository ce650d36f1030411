/*
 * Hosts the screen for creating, viewing or editing a dishwasher rinse plan, keyed by a
 * fabrication number. OnCreate reads that number from the intent extra, falls back to the saved
 * state, and throws if both are blank. It then derives the view option and an optional plan index
 * from intent extras and places the rinse plan fragment in the single content container. On
 * recreation it shows again the notification or repetition selection fragment that
 * OnSaveInstanceState stored from that container. The navigation methods swap fragments in the
 * same container, either by tag without history or on the back stack.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.NotificationSelection;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.RepetitionSelection;
using Torrito.Appliances.Enums;
using ArgumentException = System.ArgumentException;
using Fragment = Android.Support.V4.App.Fragment;
using Intent = Android.Content.Intent;

namespace Torrito.Appliances.Droid.Activities
{
	[Activity(Label = "G7000CreateNewRinsePlanActivity")]
	public class G7000CreateNewRinsePlanActivity : BaseActivity, ISinglePaneFragmentNavigation
	{
		/// <summary>
		/// Set once in OnCreate; the activity cannot start without it.
		/// </summary>
		private string _fabricationNumber;
		/// <summary>
		/// Lets ShowFragment find a rinse plan fragment restored after recreation and reuse it
		/// instead of the new instance.
		/// </summary>
		private const string FragmentTag = "NewRinsePlanFragmentBundleKey";

		#region construction and export

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_fabricationNumber = Intent?.GetStringExtra("FabricationNumberParameter");
			// The saved state is read only when the extra is null, empty or whitespace.
			if (string.IsNullOrWhiteSpace(_fabricationNumber))
			{
				_fabricationNumber = savedInstanceState?.GetString("FabricationNumberParameter");
				if (string.IsNullOrWhiteSpace(_fabricationNumber))
				{
					throw new InvalidOperationException(
						"FabricationNumberParameter must be set in the bundle arguments.");
				}
			}

			// Provides the new__rinse_plan_content container that every fragment transaction below
			// targets.
			SetContentView(Resource.Layout.devicedetails_new_rinse_plan_activity);

			// A missing extra (the autostart tab's new plan button sets none) creates a plan; any
			// value other than "View" or "Edit" leaves the option as Unknown.
			var viewOption = Intent?.GetStringExtra("DeviceDetailsG7000NewRinsePlanViewOption");
			RinsePlanViewOptions rinsePlanViewOption = RinsePlanViewOptions.Unknown;
			switch (viewOption)
			{
				case null:
					rinsePlanViewOption = RinsePlanViewOptions.Create;
					break;
				case "View":
					rinsePlanViewOption = RinsePlanViewOptions.View;
					break;
				case "Edit":
					rinsePlanViewOption = RinsePlanViewOptions.Edit;
					break;
			}

			int? autostartSelectedRinsePlanIndex = null;
			// The index arrives as a string: "2" yields 2, while null, "" or "abc" fail TryParse
			// and leave the index null.
			var selectedRinsePlanIndex = Intent?.Extras?.GetString("AutostartSelectedRinsePlanIndexParameter");
			if (int.TryParse(selectedRinsePlanIndex, out var parsedAutoStartSelectedRinsePlanIndex))
				autostartSelectedRinsePlanIndex = parsedAutoStartSelectedRinsePlanIndex;

			
			// After recreation FindFragmentByTag returns the restored fragment under FragmentTag,
			// so the instance built here is discarded.
			ShowFragment(G7000RinsePlanFragment.CreateInstance(_fabricationNumber, rinsePlanViewOption, autostartSelectedRinsePlanIndex), FragmentTag);
			if (savedInstanceState != null)
			{
				// Reads the fragment stored by OnSaveInstanceState; any other type leaves the
				// rinse plan fragment showing.
				var fragment = SupportFragmentManager.GetFragment(savedInstanceState, "LastShownFragmentBundleKey");
				if (fragment is G7000NotificationSelectionFragment)
				{
					ShowFragment(fragment, "NotificationFragmentBundleKey");
				}
				else if (fragment is G7000RepetitionFragment)
				{
					ShowFragment(fragment, "RepetitionFragmentBundleKey");
				}
			}
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			// Only the fragment currently in the container is saved; when none is attached the key
			// is absent from the bundle.
			var customFragment = SupportFragmentManager.FindFragmentById(Resource.Id.new__rinse_plan_content);
			if (customFragment != null)
			{
				SupportFragmentManager.PutFragment(outState, "LastShownFragmentBundleKey", customFragment);
			}
		}
		#endregion

		#region view handling

		public void ShowFragment(Fragment fragment, string backstackname)
		{
			// The passed fragment is used only when no fragment has that tag; no back stack entry
			// is added, so Back does not return to the previous fragment.
			var customFragment = SupportFragmentManager.FindFragmentByTag(backstackname) ?? fragment;
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.new__rinse_plan_content, customFragment, backstackname).Commit();
		}

		public void ReplaceFragment(Fragment fragment)
		{
			// Unlike ShowFragment, this uses no tag and adds a back stack entry, so Back restores
			// the fragment it replaced.
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.new__rinse_plan_content, fragment).AddToBackStack(null).Commit();
		}

		public void PopBackToCustomFragment(int fragmentId)
		{
			// With flags 0, entries above the one with this id are popped synchronously, and that
			// entry stays.
			SupportFragmentManager.PopBackStackImmediate(fragmentId, 0);
		}

		public void EnableSupportActionBar(bool enable)
		{
		}

		public void SetDefaultTitle()
		{
		}

		public void SetTitle(string title)
		{
		}

		#endregion
	}
}
