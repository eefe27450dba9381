#pragma warning disable 1591

namespace EvleZo
{
	// Aapt specific 
	public partial class Resource
	{
		public partial class Styleable
		{
			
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
			
			public static int[] BottomNavigationView;
			
			public static int[] BottomSheetBehavior_Layout;
			
			public static int[] ButtonBarLayout;
			
			public static int[] CardView;
			
			public static int[] CollapsingToolbarLayout;
			
			public static int[] CollapsingToolbarLayout_Layout;
			
			public static int[] ColorStateListItem;
			
			public static int[] CompoundButton;
			
			public static int[] CoordinatorLayout;
			
			public static int[] CoordinatorLayout_Layout;
			
			public static int[] DesignTheme;
			
			public static int[] DrawerArrowToggle;
			
			public static int[] FloatingActionButton;
			
			public static int[] FloatingActionButton_Behavior_Layout;
			
			public static int[] ForegroundLinearLayout;
			
			public static int[] LinearLayoutCompat;
			
			public static int[] LinearLayoutCompat_Layout;
			
			public static int[] ListPopupWindow;
			
			public static int[] MediaRouteButton;
			
			public static int[] MenuGroup;
			
			public static int[] MenuItem;
			
			public static int[] MenuView;
			
			public static int[] NavigationView;
			
			public static int[] PopupWindow;
			
			public static int[] PopupWindowBackgroundState;
			
			public static int[] RecycleListView;
			
			public static int[] RecyclerView;
			
			public static int[] ScrimInsetsFrameLayout;
			
			public static int[] ScrollingViewBehavior_Layout;
			
			public static int[] SearchView;
			
			public static int[] SnackbarLayout;
			
			public static int[] Spinner;
			
			public static int[] SwitchCompat;
			
			public static int[] TabItem;
			
			public static int[] TabLayout;
			
			public static int[] TextAppearance;
			
			public static int[] TextInputLayout;
			
			public static int[] Toolbar;
			
			public static int[] View;
			
			public static int[] ViewBackgroundHelper;
			
			public static int[] ViewStubCompat;
			
			static Styleable()
			{
				ActionBar = new int[] {
					2130968619,
					2130968620,
					2130968621,
					2130968670,
					2130968671,
					2130968672,
					2130968673,
					2130968674,
					2130968675,
					2130968687,
					2130968691,
					2130968692,
					2130968703,
					2130968721,
					2130968722,
					2130968726,
					2130968727,
					2130968728,
					2130968731,
					2130968737,
					2130968764,
					2130968785,
					2130968800,
					2130968804,
					2130968805,
					2130968841,
					2130968844,
					2130968888,
					2130968898};
				ActionBarLayout = new int[] {
					16842931};
				ActionMenuItemView = new int[] {
					16843071};
				ActionMenuView = new int[] {
					-1};
				ActionMode = new int[] {
					2130968619,
					2130968620,
					2130968654,
					2130968721,
					2130968844,
					2130968898};
				ActivityChooserView = new int[] {
					2130968706,
					2130968732};
				AlertDialog = new int[] {
					16842994,
					2130968640,
					2130968755,
					2130968756,
					2130968782,
					2130968825,
					2130968826};
				AppBarLayout = new int[] {
					16842964,
					2130968703,
					2130968707};
				AppBarLayoutStates = new int[] {
					2130968835,
					2130968836};
				AppBarLayout_Layout = new int[] {
					2130968751,
					2130968752};
				AppCompatImageView = new int[] {
					16843033,
					2130968832,
					2130968886,
					2130968887};
				AppCompatSeekBar = new int[] {
					16843074,
					2130968883,
					2130968884,
					2130968885};
				AppCompatTextHelper = new int[] {
					16842804,
					16843117,
					16843118,
					16843119,
					16843120,
					16843666,
					16843667};
				AppCompatTextView = new int[] {
					16842804,
					2130968866};
				AppCompatTheme = new int[] {
					16842839,
					16842926,
					2130968576,
					2130968577,
					2130968578,
					2130968579,
					2130968580,
					2130968581,
					2130968582,
					2130968583,
					2130968584,
					2130968585,
					2130968586,
					2130968587,
					2130968588,
					2130968590,
					2130968591,
					2130968592,
					2130968593,
					2130968594,
					2130968595,
					2130968596,
					2130968597,
					2130968598,
					2130968599,
					2130968600,
					2130968601,
					2130968602,
					2130968603,
					2130968604,
					2130968605,
					2130968606,
					2130968609,
					2130968610,
					2130968611,
					2130968612,
					2130968613,
					2130968618,
					2130968631,
					2130968634,
					2130968635,
					2130968636,
					2130968637,
					2130968638,
					2130968641,
					2130968642,
					2130968651,
					2130968652,
					2130968660,
					2130968661,
					2130968662,
					2130968663,
					2130968664,
					2130968665,
					2130968666,
					2130968667,
					2130968668,
					2130968682,
					2130968689,
					2130968690,
					2130968693,
					2130968695,
					2130968698,
					2130968699,
					2130968700,
					2130968701,
					2130968702,
					2130968726,
					2130968730,
					2130968753,
					2130968754,
					2130968757,
					2130968758,
					2130968759,
					2130968760,
					2130968761,
					2130968762,
					2130968763,
					2130968791,
					2130968792,
					2130968793,
					2130968799,
					2130968801,
					2130968808,
					2130968809,
					2130968810,
					2130968811,
					2130968818,
					2130968819,
					2130968820,
					2130968821,
					2130968829,
					2130968830,
					2130968848,
					2130968867,
					2130968868,
					2130968869,
					2130968870,
					2130968871,
					2130968872,
					2130968873,
					2130968874,
					2130968875,
					2130968877,
					2130968900,
					2130968901,
					2130968907,
					2130968908,
					2130968909,
					2130968910,
					2130968911,
					2130968912,
					2130968913,
					2130968914,
					2130968915,
					2130968916};
				BottomNavigationView = new int[] {
					2130968703,
					2130968735,
					2130968736,
					2130968739,
					2130968781};
				BottomSheetBehavior_Layout = new int[] {
					2130968626,
					2130968628,
					2130968629};
				ButtonBarLayout = new int[] {
					2130968614};
				CardView = new int[] {
					16843071,
					16843072,
					2130968645,
					2130968646,
					2130968647,
					2130968648,
					2130968649,
					2130968650,
					2130968676,
					2130968677,
					2130968678,
					2130968679,
					2130968680};
				CollapsingToolbarLayout = new int[] {
					2130968657,
					2130968658,
					2130968681,
					2130968708,
					2130968709,
					2130968710,
					2130968711,
					2130968712,
					2130968713,
					2130968714,
					2130968814,
					2130968815,
					2130968838,
					2130968888,
					2130968889,
					2130968899};
				CollapsingToolbarLayout_Layout = new int[] {
					2130968746,
					2130968747};
				ColorStateListItem = new int[] {
					16843173,
					16843551,
					2130968615};
				CompoundButton = new int[] {
					16843015,
					2130968643,
					2130968644};
				CoordinatorLayout = new int[] {
					2130968740,
					2130968837};
				CoordinatorLayout_Layout = new int[] {
					16842931,
					2130968743,
					2130968744,
					2130968745,
					2130968748,
					2130968749,
					2130968750};
				DesignTheme = new int[] {
					2130968632,
					2130968633,
					2130968876};
				DrawerArrowToggle = new int[] {
					2130968616,
					2130968617,
					2130968624,
					2130968659,
					2130968696,
					2130968718,
					2130968828,
					2130968879};
				FloatingActionButton = new int[] {
					2130968622,
					2130968623,
					2130968630,
					2130968703,
					2130968716,
					2130968803,
					2130968813,
					2130968905};
				FloatingActionButton_Behavior_Layout = new int[] {
					2130968625};
				ForegroundLinearLayout = new int[] {
					16843017,
					16843264,
					2130968717};
				LinearLayoutCompat = new int[] {
					16842927,
					16842948,
					16843046,
					16843047,
					16843048,
					2130968692,
					2130968694,
					2130968768,
					2130968823};
				LinearLayoutCompat_Layout = new int[] {
					16842931,
					16842996,
					16842997,
					16843137};
				ListPopupWindow = new int[] {
					16843436,
					16843437};
				MediaRouteButton = new int[] {
					16843071,
					16843072,
					2130968643,
					2130968715};
				MenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
				MenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					2130968589,
					2130968607,
					2130968608,
					2130968822};
				MenuView = new int[] {
					16842926,
					16843052,
					16843053,
					16843054,
					16843055,
					16843056,
					16843057,
					2130968802,
					2130968839};
				NavigationView = new int[] {
					16842964,
					16842973,
					16843039,
					2130968703,
					2130968720,
					2130968735,
					2130968736,
					2130968738,
					2130968739,
					2130968781};
				PopupWindow = new int[] {
					16843126,
					16843465,
					2130968786};
				PopupWindowBackgroundState = new int[] {
					2130968834};
				RecycleListView = new int[] {
					2130968787,
					2130968790};
				RecyclerView = new int[] {
					16842948,
					16842993,
					2130968742,
					2130968812,
					2130968827,
					2130968833};
				ScrimInsetsFrameLayout = new int[] {
					2130968733};
				ScrollingViewBehavior_Layout = new int[] {
					2130968627};
				SearchView = new int[] {
					16842970,
					16843039,
					16843296,
					16843364,
					2130968653,
					2130968669,
					2130968688,
					2130968719,
					2130968729,
					2130968741,
					2130968806,
					2130968807,
					2130968816,
					2130968817,
					2130968840,
					2130968845,
					2130968906};
				SnackbarLayout = new int[] {
					16843039,
					2130968703,
					2130968766};
				Spinner = new int[] {
					16842930,
					16843126,
					16843131,
					16843362,
					2130968800};
				SwitchCompat = new int[] {
					16843044,
					16843045,
					16843074,
					2130968824,
					2130968831,
					2130968846,
					2130968847,
					2130968849,
					2130968880,
					2130968881,
					2130968882,
					2130968902,
					2130968903,
					2130968904};
				TabItem = new int[] {
					16842754,
					16842994,
					16843087};
				TabLayout = new int[] {
					2130968850,
					2130968851,
					2130968852,
					2130968853,
					2130968854,
					2130968855,
					2130968856,
					2130968857,
					2130968858,
					2130968859,
					2130968860,
					2130968861,
					2130968862,
					2130968863,
					2130968864,
					2130968865};
				TextAppearance = new int[] {
					16842901,
					16842902,
					16842903,
					16842904,
					16842906,
					16843105,
					16843106,
					16843107,
					16843108,
					2130968866};
				TextInputLayout = new int[] {
					16842906,
					16843088,
					2130968683,
					2130968684,
					2130968685,
					2130968686,
					2130968704,
					2130968705,
					2130968723,
					2130968724,
					2130968725,
					2130968794,
					2130968795,
					2130968796,
					2130968797,
					2130968798};
				Toolbar = new int[] {
					16842927,
					16843072,
					2130968639,
					2130968655,
					2130968656,
					2130968670,
					2130968671,
					2130968672,
					2130968673,
					2130968674,
					2130968675,
					2130968764,
					2130968765,
					2130968767,
					2130968783,
					2130968784,
					2130968800,
					2130968841,
					2130968842,
					2130968843,
					2130968888,
					2130968890,
					2130968891,
					2130968892,
					2130968893,
					2130968894,
					2130968895,
					2130968896,
					2130968897};
				View = new int[] {
					16842752,
					16842970,
					2130968788,
					2130968789,
					2130968878};
				ViewBackgroundHelper = new int[] {
					16842964,
					2130968622,
					2130968623};
				ViewStubCompat = new int[] {
					16842960,
					16842994,
					16842995};

				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
