#pragma warning disable 1591
// The fields of Resource.Styleable, whose values the designer's static constructor sets, and the
// resources the app's code uses that the designer lacks; these take values from a range no part uses.

namespace Torrito.Application.Pro.Droid
{
	public partial class Resource
	{
		public partial class Animation
		{
			public const int frag_enter_from_right = 2103000001;
			public const int frag_exit_to_left = 2103000002;
		}

		public partial class Id
		{
			/// <summary>
			/// These Id entries are constants, unlike the appliances part's static Id fields. Their
			/// numbers are copied into calling code at compile time, so a changed value only takes
			/// effect once that code is recompiled.
			/// </summary>
			public const int nav_appliances = 2103000003;
			public const int sidemenu_modules = 2103000004;
			public const int sidemenu_additionalinfo_modules = 2103000005;
		}

		public partial class Drawable
		{
			public const int Push = 2103000006;
		}

		public partial class String
		{
			public const int app_name = 2103000007;
			/// <summary>
			/// push_program_finished holds 2103000009, while Torrito_Splash below holds 2103000008.
			/// The highest number has to be checked, not the last one listed, before a new entry
			/// gets its value.
			/// </summary>
			public const int push_program_finished = 2103000009;
		}

		public partial class Style
		{
			public const int Torrito_Splash = 2103000008;
		}

		public partial class Styleable
		{
			/// <summary>
			/// The Styleable arrays have no initializer here, so each one is null until it is
			/// assigned. Because these parts form one class with the designer's part, that class's
			/// static constructor runs before the first read of any of these fields. A field that
			/// the constructor leaves unassigned is still null when read.
			/// </summary>
			public static int[] ActionBar;
			public static int[] ActionBarLayout;
			public static int[] ActionMenuItemView;
			public static int[] ActionMenuView;
			public static int[] ActionMode;
			public static int[] ActivityChooserView;
			public static int[] AlertDialog;
			public static int[] AppBarLayout;
			public static int[] AppBarLayoutStates;
			public static int[] AppBarLayout_Layout;
			public static int[] AppCompatImageView;
			public static int[] AppCompatSeekBar;
			public static int[] AppCompatTextHelper;
			public static int[] AppCompatTextView;
			public static int[] AppCompatTheme;
			public static int[] AspectRatioFrameLayout;
			public static int[] BackgroundStyle;
			public static int[] BottomNavigationView;
			public static int[] BottomSheetBehavior_Layout;
			public static int[] ButtonBarLayout;
			public static int[] CardView;
			public static int[] CheckBoxPreference;
			public static int[] CollapsingToolbarLayout;
			public static int[] CollapsingToolbarLayout_Layout;
			public static int[] ColorStateListItem;
			public static int[] CompoundButton;
			public static int[] ConstraintLayout_Layout;
			public static int[] ConstraintLayout_placeholder;
			public static int[] ConstraintSet;
			public static int[] CoordinatorLayout;
			public static int[] CoordinatorLayout_Layout;
			public static int[] DefaultTimeBar;
			public static int[] DesignTheme;
			public static int[] DialogPreference;
			public static int[] DrawerArrowToggle;
			public static int[] FlexboxLayout;
			public static int[] FlexboxLayout_Layout;
			public static int[] FloatingActionButton;
			public static int[] FloatingActionButton_Behavior_Layout;
			public static int[] FontFamily;
			public static int[] FontFamilyFont;
			public static int[] ForegroundLinearLayout;
			public static int[] GridLayout;
			public static int[] GridLayout_Layout;
			public static int[] LinearConstraintLayout;
			public static int[] LinearLayoutCompat;
			public static int[] LinearLayoutCompat_Layout;
			public static int[] ListPopupWindow;
			public static int[] ListPreference;
			public static int[] LoadingImageView;
			public static int[] LottieAnimationView;
			public static int[] MenuGroup;
			public static int[] MenuItem;
			public static int[] MenuView;
			public static int[] MultiSelectListPreference;
			public static int[] NavigationView;
			public static int[] PercentLayout_Layout;
			public static int[] PlayerControlView;
			public static int[] PlayerView;
			public static int[] PopupWindow;
			public static int[] PopupWindowBackgroundState;
			public static int[] Preference;
			public static int[] PreferenceFragment;
			public static int[] PreferenceFragmentCompat;
			public static int[] PreferenceGroup;
			public static int[] PreferenceImageView;
			public static int[] PreferenceTheme;
			public static int[] RatingView;
			public static int[] RecycleListView;
			public static int[] RecyclerView;
			public static int[] ScrimInsetsFrameLayout;
			public static int[] ScrollingViewBehavior_Layout;
			public static int[] SearchView;
			public static int[] SeekBarPreference;
			public static int[] SignInButton;
			public static int[] SnackbarLayout;
			public static int[] Spinner;
			public static int[] SwitchCompat;
			public static int[] SwitchPreference;
			public static int[] SwitchPreferenceCompat;
			public static int[] TabItem;
			public static int[] TabLayout;
			public static int[] TextAppearance;
			public static int[] TextInputLayout;
			public static int[] Toolbar;
			/// <summary>
			/// Inside Styleable, the simple name View means this field, so code within the class
			/// that needs the Android view type must qualify it.
			/// </summary>
			public static int[] View;
			public static int[] ViewBackgroundHelper;
			public static int[] ViewStubCompat;
		}
	}
}
