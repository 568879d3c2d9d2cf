#pragma warning disable 1591

namespace Alvonix.Droid {
	
	
	/// <summary>
	/// Every id below must match the packaged resource table exactly. Changing a constant by hand
	/// makes lookups return the wrong resource or none at all.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		/// <summary>
		/// Runs before any static member of this class is used. Calling into the runtime id manager
		/// here means the bundled libraries get the app's ids before anything reads them.
		/// </summary>
		static Resource() {
			// The runtime id manager is the entry point that leads to UpdateIdValues below. Every
			// nested table repeats this call, so whichever table is touched first triggers the id
			// copy.
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		/// <summary>
		/// Overwrites the libraries' own id fields with this app's final ids. Those library fields
		/// must be assignable static fields, not constants, or these lines would not compile. A
		/// library field not listed here keeps whatever value the library was built with. Any view,
		/// string or style it looks up by that field could then miss at run time.
		/// </summary>
		public static void UpdateIdValues() {
			// The Eltadex.Xamarin block runs from here to the style entries. It covers animations,
			// colours, drawables, control ids, layouts, strings and styles that the library and
			// the app both name. The names on both sides must match exactly, because each line
			// pairs fields by name.
			global::Eltadex.Xamarin.Resource.Animation.fadein = global::Alvonix.Droid.Resource.Animation.fadein;
			global::Eltadex.Xamarin.Resource.Animation.fadeout = global::Alvonix.Droid.Resource.Animation.fadeout;
			global::Eltadex.Xamarin.Resource.Animation.push_left_in = global::Alvonix.Droid.Resource.Animation.push_left_in;
			global::Eltadex.Xamarin.Resource.Animation.push_left_out = global::Alvonix.Droid.Resource.Animation.push_left_out;
			global::Eltadex.Xamarin.Resource.Animation.push_right_in = global::Alvonix.Droid.Resource.Animation.push_right_in;
			global::Eltadex.Xamarin.Resource.Animation.push_right_out = global::Alvonix.Droid.Resource.Animation.push_right_out;
			global::Eltadex.Xamarin.Resource.Animation.rotation = global::Alvonix.Droid.Resource.Animation.rotation;
			global::Eltadex.Xamarin.Resource.Animation.test = global::Alvonix.Droid.Resource.Animation.test;
			// The colour ids come from the app's Color table. For example, bg_gray becomes
			// 2131296283 in the library as well.
			global::Eltadex.Xamarin.Resource.Color.bg_gray = global::Alvonix.Droid.Resource.Color.bg_gray;
			global::Eltadex.Xamarin.Resource.Color.emphasis = global::Alvonix.Droid.Resource.Color.emphasis;
			global::Eltadex.Xamarin.Resource.Color.transparent = global::Alvonix.Droid.Resource.Color.transparent;
			// Drawables passed to Eltadex.Xamarin run from here to yellow_button. ic_document is not
			// in this block, so this library keeps its own value for it.
			global::Eltadex.Xamarin.Resource.Drawable.black_button = global::Alvonix.Droid.Resource.Drawable.black_button;
			global::Eltadex.Xamarin.Resource.Drawable.blue_button = global::Alvonix.Droid.Resource.Drawable.blue_button;
			global::Eltadex.Xamarin.Resource.Drawable.button_seperator = global::Alvonix.Droid.Resource.Drawable.button_seperator;
			global::Eltadex.Xamarin.Resource.Drawable.drop_shadow = global::Alvonix.Droid.Resource.Drawable.drop_shadow;
			global::Eltadex.Xamarin.Resource.Drawable.file = global::Alvonix.Droid.Resource.Drawable.file;
			global::Eltadex.Xamarin.Resource.Drawable.folder = global::Alvonix.Droid.Resource.Drawable.folder;
			global::Eltadex.Xamarin.Resource.Drawable.green_button = global::Alvonix.Droid.Resource.Drawable.green_button;
			global::Eltadex.Xamarin.Resource.Drawable.ic_v = global::Alvonix.Droid.Resource.Drawable.ic_v;
			global::Eltadex.Xamarin.Resource.Drawable.PreferenceItem = global::Alvonix.Droid.Resource.Drawable.PreferenceItem;
			global::Eltadex.Xamarin.Resource.Drawable.purple_button = global::Alvonix.Droid.Resource.Drawable.purple_button;
			global::Eltadex.Xamarin.Resource.Drawable.red_button = global::Alvonix.Droid.Resource.Drawable.red_button;
			global::Eltadex.Xamarin.Resource.Drawable.section_header = global::Alvonix.Droid.Resource.Drawable.section_header;
			global::Eltadex.Xamarin.Resource.Drawable.tb_corners = global::Alvonix.Droid.Resource.Drawable.tb_corners;
			global::Eltadex.Xamarin.Resource.Drawable.yellow_button = global::Alvonix.Droid.Resource.Drawable.yellow_button;
			// The audio player control ids are copied so that the library can find views inside
			// the AudioPlayer layout that the app inflates. The ids and the layout must come from
			// the same table, or lookups inside that layout fail.
			global::Eltadex.Xamarin.Resource.Id.audioPlayerIv15Back = global::Alvonix.Droid.Resource.Id.audioPlayerIv15Back;
			global::Eltadex.Xamarin.Resource.Id.audioPlayerIv15Forward = global::Alvonix.Droid.Resource.Id.audioPlayerIv15Forward;
			global::Eltadex.Xamarin.Resource.Id.audioPlayerLoadingProgressBar = global::Alvonix.Droid.Resource.Id.audioPlayerLoadingProgressBar;
			global::Eltadex.Xamarin.Resource.Id.audioPlayerPlayPause = global::Alvonix.Droid.Resource.Id.audioPlayerPlayPause;
			global::Eltadex.Xamarin.Resource.Id.audioPlayerProgressText = global::Alvonix.Droid.Resource.Id.audioPlayerProgressText;
			global::Eltadex.Xamarin.Resource.Id.audioPlayerSeekBar = global::Alvonix.Droid.Resource.Id.audioPlayerSeekBar;
			global::Eltadex.Xamarin.Resource.Id.file_picker_image = global::Alvonix.Droid.Resource.Id.file_picker_image;
			global::Eltadex.Xamarin.Resource.Id.file_picker_text = global::Alvonix.Droid.Resource.Id.file_picker_text;
			// The layout ids come from the app's table. For example, AudioPlayer becomes
			// 2130903066 for the library.
			global::Eltadex.Xamarin.Resource.Layout.AudioPlayer = global::Alvonix.Droid.Resource.Layout.AudioPlayer;
			global::Eltadex.Xamarin.Resource.Layout.file_picker_list_item = global::Alvonix.Droid.Resource.Layout.file_picker_list_item;
			// The String.Empty here is a resource id field, not the .NET empty string. It gets the
			// id 2131034165 like any other entry.
			global::Eltadex.Xamarin.Resource.String.Empty = global::Alvonix.Droid.Resource.String.Empty;
			global::Eltadex.Xamarin.Resource.String.Hello = global::Alvonix.Droid.Resource.String.Hello;
			global::Eltadex.Xamarin.Resource.String.Important = global::Alvonix.Droid.Resource.String.Important;
			global::Eltadex.Xamarin.Resource.String.library_name = global::Alvonix.Droid.Resource.String.library_name;
			global::Eltadex.Xamarin.Resource.String.loading_content = global::Alvonix.Droid.Resource.String.loading_content;
			global::Eltadex.Xamarin.Resource.String.loading_title = global::Alvonix.Droid.Resource.String.loading_title;
			global::Eltadex.Xamarin.Resource.String.oauth_warning = global::Alvonix.Droid.Resource.String.oauth_warning;
			// Style ids passed to Eltadex.Xamarin. button, button_text_black, descriptor,
			// sectionHeader and tb all come from the app's Style table.
			global::Eltadex.Xamarin.Resource.Style.button = global::Alvonix.Droid.Resource.Style.button;
			global::Eltadex.Xamarin.Resource.Style.button_text_black = global::Alvonix.Droid.Resource.Style.button_text_black;
			global::Eltadex.Xamarin.Resource.Style.descriptor = global::Alvonix.Droid.Resource.Style.descriptor;
			global::Eltadex.Xamarin.Resource.Style.sectionHeader = global::Alvonix.Droid.Resource.Style.sectionHeader;
			global::Eltadex.Xamarin.Resource.Style.tb = global::Alvonix.Droid.Resource.Style.tb;
			// The LameEncoder library receives only two string ids: ApplicationName and Hello. Any
			// other resource it names keeps its own value.
			global::Eltadex.Xamarin.Android.LameEncoder.Resource.String.ApplicationName = global::Alvonix.Droid.Resource.String.ApplicationName;
			// Hello is assigned to three libraries, and all three get the same app id, 2131034163.
			global::Eltadex.Xamarin.Android.LameEncoder.Resource.String.Hello = global::Alvonix.Droid.Resource.String.Hello;
			// The Google.Apis block repeats the Eltadex.Xamarin list, so the two stay consistent.
			// Adding a resource to one library's list without the other leaves the two libraries
			// disagreeing about that id.
			global::Google.Apis.Resource.Animation.fadein = global::Alvonix.Droid.Resource.Animation.fadein;
			global::Google.Apis.Resource.Animation.fadeout = global::Alvonix.Droid.Resource.Animation.fadeout;
			global::Google.Apis.Resource.Animation.push_left_in = global::Alvonix.Droid.Resource.Animation.push_left_in;
			global::Google.Apis.Resource.Animation.push_left_out = global::Alvonix.Droid.Resource.Animation.push_left_out;
			global::Google.Apis.Resource.Animation.push_right_in = global::Alvonix.Droid.Resource.Animation.push_right_in;
			global::Google.Apis.Resource.Animation.push_right_out = global::Alvonix.Droid.Resource.Animation.push_right_out;
			global::Google.Apis.Resource.Animation.rotation = global::Alvonix.Droid.Resource.Animation.rotation;
			global::Google.Apis.Resource.Animation.test = global::Alvonix.Droid.Resource.Animation.test;
			global::Google.Apis.Resource.Color.bg_gray = global::Alvonix.Droid.Resource.Color.bg_gray;
			global::Google.Apis.Resource.Color.emphasis = global::Alvonix.Droid.Resource.Color.emphasis;
			global::Google.Apis.Resource.Color.transparent = global::Alvonix.Droid.Resource.Color.transparent;
			global::Google.Apis.Resource.Drawable.black_button = global::Alvonix.Droid.Resource.Drawable.black_button;
			global::Google.Apis.Resource.Drawable.blue_button = global::Alvonix.Droid.Resource.Drawable.blue_button;
			global::Google.Apis.Resource.Drawable.button_seperator = global::Alvonix.Droid.Resource.Drawable.button_seperator;
			global::Google.Apis.Resource.Drawable.drop_shadow = global::Alvonix.Droid.Resource.Drawable.drop_shadow;
			global::Google.Apis.Resource.Drawable.file = global::Alvonix.Droid.Resource.Drawable.file;
			global::Google.Apis.Resource.Drawable.folder = global::Alvonix.Droid.Resource.Drawable.folder;
			global::Google.Apis.Resource.Drawable.green_button = global::Alvonix.Droid.Resource.Drawable.green_button;
			// ic_document is set only for Google.Apis, not for Eltadex.Xamarin. Its value is
			// 2130837646.
			global::Google.Apis.Resource.Drawable.ic_document = global::Alvonix.Droid.Resource.Drawable.ic_document;
			global::Google.Apis.Resource.Drawable.ic_v = global::Alvonix.Droid.Resource.Drawable.ic_v;
			global::Google.Apis.Resource.Drawable.PreferenceItem = global::Alvonix.Droid.Resource.Drawable.PreferenceItem;
			global::Google.Apis.Resource.Drawable.purple_button = global::Alvonix.Droid.Resource.Drawable.purple_button;
			global::Google.Apis.Resource.Drawable.red_button = global::Alvonix.Droid.Resource.Drawable.red_button;
			global::Google.Apis.Resource.Drawable.section_header = global::Alvonix.Droid.Resource.Drawable.section_header;
			global::Google.Apis.Resource.Drawable.tb_corners = global::Alvonix.Droid.Resource.Drawable.tb_corners;
			global::Google.Apis.Resource.Drawable.yellow_button = global::Alvonix.Droid.Resource.Drawable.yellow_button;
			// The same audio player and file picker control ids are also given to Google.Apis, so
			// both libraries refer to identical app views.
			global::Google.Apis.Resource.Id.audioPlayerIv15Back = global::Alvonix.Droid.Resource.Id.audioPlayerIv15Back;
			global::Google.Apis.Resource.Id.audioPlayerIv15Forward = global::Alvonix.Droid.Resource.Id.audioPlayerIv15Forward;
			global::Google.Apis.Resource.Id.audioPlayerLoadingProgressBar = global::Alvonix.Droid.Resource.Id.audioPlayerLoadingProgressBar;
			global::Google.Apis.Resource.Id.audioPlayerPlayPause = global::Alvonix.Droid.Resource.Id.audioPlayerPlayPause;
			global::Google.Apis.Resource.Id.audioPlayerProgressText = global::Alvonix.Droid.Resource.Id.audioPlayerProgressText;
			global::Google.Apis.Resource.Id.audioPlayerSeekBar = global::Alvonix.Droid.Resource.Id.audioPlayerSeekBar;
			global::Google.Apis.Resource.Id.file_picker_image = global::Alvonix.Droid.Resource.Id.file_picker_image;
			global::Google.Apis.Resource.Id.file_picker_text = global::Alvonix.Droid.Resource.Id.file_picker_text;
			// Layout ids for Google.Apis. These are the same two layouts that Eltadex.Xamarin
			// receives.
			global::Google.Apis.Resource.Layout.AudioPlayer = global::Alvonix.Droid.Resource.Layout.AudioPlayer;
			global::Google.Apis.Resource.Layout.file_picker_list_item = global::Alvonix.Droid.Resource.Layout.file_picker_list_item;
			// The string ids given to Google.Apis match the Eltadex.Xamarin list entry for entry.
			global::Google.Apis.Resource.String.Empty = global::Alvonix.Droid.Resource.String.Empty;
			global::Google.Apis.Resource.String.Hello = global::Alvonix.Droid.Resource.String.Hello;
			global::Google.Apis.Resource.String.Important = global::Alvonix.Droid.Resource.String.Important;
			global::Google.Apis.Resource.String.library_name = global::Alvonix.Droid.Resource.String.library_name;
			global::Google.Apis.Resource.String.loading_content = global::Alvonix.Droid.Resource.String.loading_content;
			global::Google.Apis.Resource.String.loading_title = global::Alvonix.Droid.Resource.String.loading_title;
			global::Google.Apis.Resource.String.oauth_warning = global::Alvonix.Droid.Resource.String.oauth_warning;
			// The last block passes style ids to Google.Apis. Nothing runs after it, so once this
			// line finishes all library copies are in place.
			global::Google.Apis.Resource.Style.button = global::Alvonix.Droid.Resource.Style.button;
			global::Google.Apis.Resource.Style.button_text_black = global::Alvonix.Droid.Resource.Style.button_text_black;
			global::Google.Apis.Resource.Style.descriptor = global::Alvonix.Droid.Resource.Style.descriptor;
			global::Google.Apis.Resource.Style.sectionHeader = global::Alvonix.Droid.Resource.Style.sectionHeader;
			global::Google.Apis.Resource.Style.tb = global::Alvonix.Droid.Resource.Style.tb;
		}
		
		/// <summary>
		/// The constructor is public, but the class only exposes static members, so an instance
		/// carries nothing.
		/// </summary>
		public Resource() {
		}
		
		/// <summary>
		/// Animation ids. The app's own entries (fadein through test) follow the abc_ entries in
		/// sequence. For example, fadein is 2130968582, which is the abc_fade_in value of
		/// 2130968576 plus 6.
		/// </summary>
		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_slide_in_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_slide_in_top = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_slide_out_bottom = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_slide_out_top = 2130968581;
			
			// aapt resource value: 0x7f04000e
			public const int card_flip_left_out = 2130968590;
			
			// aapt resource value: 0x7f040006
			public const int fadein = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int fadeout = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int push_left_in = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int push_left_out = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int push_right_in = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int push_right_out = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int rotation = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int test = 2130968589;
			
			/// <summary>
			/// Reading any constant from this table first runs the id update. This is the same
			/// pattern used by every nested table.
			/// </summary>
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The constructor is private, so the table cannot be instantiated and is used only
			/// through its constants.
			/// </summary>
			private Animation() {
			}
		}
		
		/// <summary>
		/// Array resource ids. These are not in source order; for example, mobileStatuses is the
		/// lowest, at 2131492864. Code that reads paired arrays, such as the names/values pairs,
		/// depends on both ids being correct. It does not depend on their numeric order.
		/// </summary>
		public class Array {
			
			// aapt resource value: 0x7f0c0006
			public const int help_contact_spinner_names = 2131492870;
			
			// aapt resource value: 0x7f0c0000
			public const int mobileStatuses = 2131492864;
			
			// aapt resource value: 0x7f0c0007
			public const int numbers_zero_to_ten = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int projectTextEditingOptions_lines_array = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int project_files_statuses = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int projects_context_menu_entries = 2131492874;
			
			// aapt resource value: 0x7f0c0005
			public const int projects_item_options_dialog = 2131492869;
			
			// aapt resource value: 0x7f0c000b
			public const int readingSpeedIntItems = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int readingSpeeds = 2131492876;
			
			// aapt resource value: 0x7f0c0003
			public const int settings_locales_names = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int settings_locales_values = 2131492868;
			
			// aapt resource value: 0x7f0c0001
			public const int settings_reading_speed_names = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int settings_reading_speed_values = 2131492866;
			
			// aapt resource value: 0x7f0c000d
			public const int settings_ui_language_array_names = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int settings_ui_language_array_values = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int settings_voice_speed_array_names = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int settings_voice_speed_array_values = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int ticket_topics = 2131492881;
			
			/// <summary>
			/// Accessing the array table triggers the id update before any of its values are used.
			/// </summary>
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		/// <summary>
		/// Attribute ids. The Styleable arrays below list these same numbers, so renumbering an
		/// attribute here must be matched there. For example, Attribute.title is 2130772010, which
		/// is the first entry of Styleable.ActionBar.
		/// </summary>
		public class Attribute {
			
			// aapt resource value: 0x7f010014
			public const int actionBarDivider = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int actionBarItemBackground = 2130771989;
			
			// aapt resource value: 0x7f010013
			public const int actionBarSize = 2130771987;
			
			// aapt resource value: 0x7f010011
			public const int actionBarSplitStyle = 2130771985;
			
			// aapt resource value: 0x7f010010
			public const int actionBarStyle = 2130771984;
			
			// aapt resource value: 0x7f01000d
			public const int actionBarTabBarStyle = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarTabStyle = 2130771980;
			
			// aapt resource value: 0x7f01000e
			public const int actionBarTabTextStyle = 2130771982;
			
			// aapt resource value: 0x7f010012
			public const int actionBarWidgetTheme = 2130771986;
			
			// aapt resource value: 0x7f01001b
			public const int actionButtonStyle = 2130771995;
			
			// aapt resource value: 0x7f01004c
			public const int actionDropDownStyle = 2130772044;
			
			// aapt resource value: 0x7f010053
			public const int actionLayout = 2130772051;
			
			// aapt resource value: 0x7f010016
			public const int actionMenuTextAppearance = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int actionMenuTextColor = 2130771991;
			
			// aapt resource value: 0x7f010041
			public const int actionModeBackground = 2130772033;
			
			// aapt resource value: 0x7f010040
			public const int actionModeCloseButtonStyle = 2130772032;
			
			// aapt resource value: 0x7f010043
			public const int actionModeCloseDrawable = 2130772035;
			
			// aapt resource value: 0x7f010045
			public const int actionModeCopyDrawable = 2130772037;
			
			// aapt resource value: 0x7f010044
			public const int actionModeCutDrawable = 2130772036;
			
			// aapt resource value: 0x7f010049
			public const int actionModeFindDrawable = 2130772041;
			
			// aapt resource value: 0x7f010046
			public const int actionModePasteDrawable = 2130772038;
			
			// aapt resource value: 0x7f01004b
			public const int actionModePopupWindowStyle = 2130772043;
			
			// aapt resource value: 0x7f010047
			public const int actionModeSelectAllDrawable = 2130772039;
			
			// aapt resource value: 0x7f010048
			public const int actionModeShareDrawable = 2130772040;
			
			// aapt resource value: 0x7f010042
			public const int actionModeSplitBackground = 2130772034;
			
			// aapt resource value: 0x7f01003f
			public const int actionModeStyle = 2130772031;
			
			// aapt resource value: 0x7f01004a
			public const int actionModeWebSearchDrawable = 2130772042;
			
			// aapt resource value: 0x7f01000f
			public const int actionOverflowButtonStyle = 2130771983;
			
			// aapt resource value: 0x7f010055
			public const int actionProviderClass = 2130772053;
			
			// aapt resource value: 0x7f010054
			public const int actionViewClass = 2130772052;
			
			// aapt resource value: 0x7f010071
			public const int activityChooserViewStyle = 2130772081;
			
			// aapt resource value: 0x7f010073
			public const int adSize = 2130772083;
			
			// aapt resource value: 0x7f010074
			public const int adSizes = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int adUnitId = 2130772085;
			
			// aapt resource value: 0x7f010034
			public const int background = 2130772020;
			
			// aapt resource value: 0x7f010036
			public const int backgroundSplit = 2130772022;
			
			// aapt resource value: 0x7f010035
			public const int backgroundStacked = 2130772021;
			
			// aapt resource value: 0x7f01001d
			public const int buttonBarButtonStyle = 2130771997;
			
			// aapt resource value: 0x7f01001c
			public const int buttonBarStyle = 2130771996;
			
			// aapt resource value: 0x7f01008b
			public const int buyButtonAppearance = 2130772107;
			
			// aapt resource value: 0x7f010088
			public const int buyButtonHeight = 2130772104;
			
			// aapt resource value: 0x7f01008a
			public const int buyButtonText = 2130772106;
			
			// aapt resource value: 0x7f010089
			public const int buyButtonWidth = 2130772105;
			
			// aapt resource value: 0x7f010077
			public const int cameraBearing = 2130772087;
			
			// aapt resource value: 0x7f010078
			public const int cameraTargetLat = 2130772088;
			
			// aapt resource value: 0x7f010079
			public const int cameraTargetLng = 2130772089;
			
			// aapt resource value: 0x7f01007a
			public const int cameraTilt = 2130772090;
			
			// aapt resource value: 0x7f01007b
			public const int cameraZoom = 2130772091;
			
			// aapt resource value: 0x7f010037
			public const int customNavigationLayout = 2130772023;
			
			// aapt resource value: 0x7f010059
			public const int disableChildrenWhenDisabled = 2130772057;
			
			// aapt resource value: 0x7f01002d
			public const int displayOptions = 2130772013;
			
			// aapt resource value: 0x7f010033
			public const int divider = 2130772019;
			
			// aapt resource value: 0x7f010020
			public const int dividerHorizontal = 2130772000;
			
			// aapt resource value: 0x7f01005b
			public const int dividerPadding = 2130772059;
			
			// aapt resource value: 0x7f01001f
			public const int dividerVertical = 2130771999;
			
			// aapt resource value: 0x7f010026
			public const int dropDownListViewStyle = 2130772006;
			
			// aapt resource value: 0x7f01004d
			public const int dropdownListPreferredItemHeight = 2130772045;
			
			// aapt resource value: 0x7f010085
			public const int environment = 2130772101;
			
			// aapt resource value: 0x7f010070
			public const int expandActivityOverflowButtonDrawable = 2130772080;
			
			// aapt resource value: 0x7f010000
			public const int externalRouteEnabledDrawable = 2130771968;
			
			// aapt resource value: 0x7f010087
			public const int fragmentMode = 2130772103;
			
			// aapt resource value: 0x7f010086
			public const int fragmentStyle = 2130772102;
			
			// aapt resource value: 0x7f01002b
			public const int height = 2130772011;
			
			// aapt resource value: 0x7f010018
			public const int homeAsUpIndicator = 2130771992;
			
			// aapt resource value: 0x7f010038
			public const int homeLayout = 2130772024;
			
			// aapt resource value: 0x7f010031
			public const int icon = 2130772017;
			
			// aapt resource value: 0x7f01005f
			public const int iconifiedByDefault = 2130772063;
			
			// aapt resource value: 0x7f01003a
			public const int indeterminateProgressStyle = 2130772026;
			
			// aapt resource value: 0x7f01006f
			public const int initialActivityCount = 2130772079;
			
			// aapt resource value: 0x7f01005e
			public const int isLightTheme = 2130772062;
			
			// aapt resource value: 0x7f01003c
			public const int itemPadding = 2130772028;
			
			// aapt resource value: 0x7f010051
			public const int listChoiceBackgroundIndicator = 2130772049;
			
			// aapt resource value: 0x7f010027
			public const int listPopupWindowStyle = 2130772007;
			
			// aapt resource value: 0x7f010021
			public const int listPreferredItemHeight = 2130772001;
			
			// aapt resource value: 0x7f010023
			public const int listPreferredItemHeightLarge = 2130772003;
			
			// aapt resource value: 0x7f010022
			public const int listPreferredItemHeightSmall = 2130772002;
			
			// aapt resource value: 0x7f010024
			public const int listPreferredItemPaddingLeft = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int listPreferredItemPaddingRight = 2130772005;
			
			// aapt resource value: 0x7f010032
			public const int logo = 2130772018;
			
			// aapt resource value: 0x7f010076
			public const int mapType = 2130772086;
			
			// aapt resource value: 0x7f01008e
			public const int maskedWalletDetailsBackground = 2130772110;
			
			// aapt resource value: 0x7f010090
			public const int maskedWalletDetailsButtonBackground = 2130772112;
			
			// aapt resource value: 0x7f01008f
			public const int maskedWalletDetailsButtonTextAppearance = 2130772111;
			
			// aapt resource value: 0x7f01008d
			public const int maskedWalletDetailsHeaderTextAppearance = 2130772109;
			
			// aapt resource value: 0x7f010092
			public const int maskedWalletDetailsLogoImageType = 2130772114;
			
			// aapt resource value: 0x7f010091
			public const int maskedWalletDetailsLogoTextColor = 2130772113;
			
			// aapt resource value: 0x7f01008c
			public const int maskedWalletDetailsTextAppearance = 2130772108;
			
			// aapt resource value: 0x7f010001
			public const int mediaRouteButtonStyle = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int mediaRouteConnectingDrawable = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int mediaRouteOffDrawable = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int mediaRouteOnDrawable = 2130771972;
			
			// aapt resource value: 0x7f01002c
			public const int navigationMode = 2130772012;
			
			// aapt resource value: 0x7f01003e
			public const int paddingEnd = 2130772030;
			
			// aapt resource value: 0x7f01003d
			public const int paddingStart = 2130772029;
			
			// aapt resource value: 0x7f010050
			public const int panelMenuListTheme = 2130772048;
			
			// aapt resource value: 0x7f01004f
			public const int panelMenuListWidth = 2130772047;
			
			// aapt resource value: 0x7f01004e
			public const int popupMenuStyle = 2130772046;
			
			// aapt resource value: 0x7f010058
			public const int popupPromptView = 2130772056;
			
			// aapt resource value: 0x7f01003b
			public const int progressBarPadding = 2130772027;
			
			// aapt resource value: 0x7f010039
			public const int progressBarStyle = 2130772025;
			
			// aapt resource value: 0x7f010056
			public const int prompt = 2130772054;
			
			// aapt resource value: 0x7f010060
			public const int queryHint = 2130772064;
			
			// aapt resource value: 0x7f010061
			public const int searchDropdownBackground = 2130772065;
			
			// aapt resource value: 0x7f01006a
			public const int searchResultListItemHeight = 2130772074;
			
			// aapt resource value: 0x7f01006e
			public const int searchViewAutoCompleteTextView = 2130772078;
			
			// aapt resource value: 0x7f010062
			public const int searchViewCloseIcon = 2130772066;
			
			// aapt resource value: 0x7f010066
			public const int searchViewEditQuery = 2130772070;
			
			// aapt resource value: 0x7f010067
			public const int searchViewEditQueryBackground = 2130772071;
			
			// aapt resource value: 0x7f010063
			public const int searchViewGoIcon = 2130772067;
			
			// aapt resource value: 0x7f010064
			public const int searchViewSearchIcon = 2130772068;
			
			// aapt resource value: 0x7f010068
			public const int searchViewTextField = 2130772072;
			
			// aapt resource value: 0x7f010069
			public const int searchViewTextFieldRight = 2130772073;
			
			// aapt resource value: 0x7f010065
			public const int searchViewVoiceIcon = 2130772069;
			
			// aapt resource value: 0x7f01001e
			public const int selectableItemBackground = 2130771998;
			
			// aapt resource value: 0x7f010052
			public const int showAsAction = 2130772050;
			
			// aapt resource value: 0x7f01005a
			public const int showDividers = 2130772058;
			
			// aapt resource value: 0x7f01005d
			public const int spinnerDropDownItemStyle = 2130772061;
			
			// aapt resource value: 0x7f010057
			public const int spinnerMode = 2130772055;
			
			// aapt resource value: 0x7f01005c
			public const int spinnerStyle = 2130772060;
			
			// aapt resource value: 0x7f01002e
			public const int subtitle = 2130772014;
			
			// aapt resource value: 0x7f010030
			public const int subtitleTextStyle = 2130772016;
			
			// aapt resource value: 0x7f010072
			public const int textAllCaps = 2130772082;
			
			// aapt resource value: 0x7f010019
			public const int textAppearanceLargePopupMenu = 2130771993;
			
			// aapt resource value: 0x7f010028
			public const int textAppearanceListItem = 2130772008;
			
			// aapt resource value: 0x7f010029
			public const int textAppearanceListItemSmall = 2130772009;
			
			// aapt resource value: 0x7f01006c
			public const int textAppearanceSearchResultSubtitle = 2130772076;
			
			// aapt resource value: 0x7f01006b
			public const int textAppearanceSearchResultTitle = 2130772075;
			
			// aapt resource value: 0x7f01001a
			public const int textAppearanceSmallPopupMenu = 2130771994;
			
			// aapt resource value: 0x7f01006d
			public const int textColorSearchUrl = 2130772077;
			
			// aapt resource value: 0x7f010084
			public const int theme = 2130772100;
			
			// aapt resource value: 0x7f01002a
			public const int title = 2130772010;
			
			// aapt resource value: 0x7f01002f
			public const int titleTextStyle = 2130772015;
			
			// aapt resource value: 0x7f01007c
			public const int uiCompass = 2130772092;
			
			// aapt resource value: 0x7f01007d
			public const int uiRotateGestures = 2130772093;
			
			// aapt resource value: 0x7f01007e
			public const int uiScrollGestures = 2130772094;
			
			// aapt resource value: 0x7f01007f
			public const int uiTiltGestures = 2130772095;
			
			// aapt resource value: 0x7f010080
			public const int uiZoomControls = 2130772096;
			
			// aapt resource value: 0x7f010081
			public const int uiZoomGestures = 2130772097;
			
			// aapt resource value: 0x7f010082
			public const int useViewLifecycle = 2130772098;
			
			// aapt resource value: 0x7f010005
			public const int windowActionBar = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int windowActionBarOverlay = 2130771974;
			
			// aapt resource value: 0x7f01000b
			public const int windowFixedHeightMajor = 2130771979;
			
			// aapt resource value: 0x7f010009
			public const int windowFixedHeightMinor = 2130771977;
			
			// aapt resource value: 0x7f010008
			public const int windowFixedWidthMajor = 2130771976;
			
			// aapt resource value: 0x7f01000a
			public const int windowFixedWidthMinor = 2130771978;
			
			// aapt resource value: 0x7f010007
			public const int windowSplitActionBar = 2130771975;
			
			// aapt resource value: 0x7f010083
			public const int zOrderOnTop = 2130772099;
			
			/// <summary>
			/// Accessing the attribute table triggers the id update before any attribute id is
			/// used.
			/// </summary>
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		/// Boolean resource ids for support library and analytics settings. Only the id lives here;
		/// the true or false value is in the resource files.
		/// </summary>
		public class Boolean {
			
			// aapt resource value: 0x7f080000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int abc_action_bar_expanded_action_views_exclusive = 2131230721;
			
			// aapt resource value: 0x7f080005
			public const int abc_config_actionMenuItemAllCaps = 2131230725;
			
			// aapt resource value: 0x7f080004
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131230724;
			
			// aapt resource value: 0x7f080003
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131230723;
			
			// aapt resource value: 0x7f080002
			public const int abc_split_action_bar_is_narrow = 2131230722;
			
			// aapt resource value: 0x7f080006
			public const int ga_autoActivityTracking = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int ga_reportUncaughtExceptions = 2131230727;
			
			/// <summary>
			/// Accessing the boolean table triggers the id update before any of its ids are used.
			/// </summary>
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		/// <summary>
		/// Colour ids. bg_gray, emphasis and transparent are the entries passed on to the libraries
		/// in UpdateIdValues.
		/// </summary>
		public class Color {
			
			// aapt resource value: 0x7f09002c
			public const int EvenListItencColors = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int OddListItemColors = 2131296301;
			
			// aapt resource value: 0x7f090027
			public const int abc_search_url_text_holo = 2131296295;
			
			// aapt resource value: 0x7f090000
			public const int abc_search_url_text_normal = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int abc_search_url_text_pressed = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int abc_search_url_text_selected = 2131296257;
			
			// aapt resource value: 0x7f090025
			public const int action_bar_bg = 2131296293;
			
			// aapt resource value: 0x7f09001b
			public const int bg_gray = 2131296283;
			
			// aapt resource value: 0x7f09000c
			public const int common_action_bar_splitter = 2131296268;
			
			// aapt resource value: 0x7f090003
			public const int common_signin_btn_dark_text_default = 2131296259;
			
			// aapt resource value: 0x7f090005
			public const int common_signin_btn_dark_text_disabled = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int common_signin_btn_dark_text_focused = 2131296262;
			
			// aapt resource value: 0x7f090004
			public const int common_signin_btn_dark_text_pressed = 2131296260;
			
			// aapt resource value: 0x7f09000b
			public const int common_signin_btn_default_background = 2131296267;
			
			// aapt resource value: 0x7f090007
			public const int common_signin_btn_light_text_default = 2131296263;
			
			// aapt resource value: 0x7f090009
			public const int common_signin_btn_light_text_disabled = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int common_signin_btn_light_text_focused = 2131296266;
			
			// aapt resource value: 0x7f090008
			public const int common_signin_btn_light_text_pressed = 2131296264;
			
			// aapt resource value: 0x7f090028
			public const int common_signin_btn_text_dark = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int common_signin_btn_text_light = 2131296297;
			
			// aapt resource value: 0x7f09001a
			public const int emphasis = 2131296282;
			
			// aapt resource value: 0x7f090026
			public const int orangada = 2131296294;
			
			// aapt resource value: 0x7f09001f
			public const int player_bg = 2131296287;
			
			// aapt resource value: 0x7f09002e
			public const int primary = 2131296302;
			
			// aapt resource value: 0x7f090024
			public const int project_item_text_dark = 2131296292;
			
			// aapt resource value: 0x7f090023
			public const int project_item_text_light = 2131296291;
			
			// aapt resource value: 0x7f090020
			public const int text_bg = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int text_bg_darker = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int text_bg_inverted = 2131296290;
			
			// aapt resource value: 0x7f09001c
			public const int transparent = 2131296284;
			
			// aapt resource value: 0x7f09001e
			public const int alvonix_dialog_bg = 2131296286;
			
			// aapt resource value: 0x7f09001d
			public const int vred = 2131296285;
			
			// aapt resource value: 0x7f090012
			public const int wallet_bright_foreground_disabled_holo_light = 2131296274;
			
			// aapt resource value: 0x7f09000d
			public const int wallet_bright_foreground_holo_dark = 2131296269;
			
			// aapt resource value: 0x7f090013
			public const int wallet_bright_foreground_holo_light = 2131296275;
			
			// aapt resource value: 0x7f09000f
			public const int wallet_dim_foreground_disabled_holo_dark = 2131296271;
			
			// aapt resource value: 0x7f09000e
			public const int wallet_dim_foreground_holo_dark = 2131296270;
			
			// aapt resource value: 0x7f090011
			public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131296273;
			
			// aapt resource value: 0x7f090010
			public const int wallet_dim_foreground_inverse_holo_dark = 2131296272;
			
			// aapt resource value: 0x7f090017
			public const int wallet_highlighted_text_holo_dark = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int wallet_highlighted_text_holo_light = 2131296278;
			
			// aapt resource value: 0x7f090015
			public const int wallet_hint_foreground_holo_dark = 2131296277;
			
			// aapt resource value: 0x7f090014
			public const int wallet_hint_foreground_holo_light = 2131296276;
			
			// aapt resource value: 0x7f090018
			public const int wallet_holo_blue_light = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int wallet_link_text_light = 2131296281;
			
			// aapt resource value: 0x7f09002a
			public const int wallet_primary_text_holo_light = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int wallet_secondary_text_holo_dark = 2131296299;
			
			/// <summary>
			/// Accessing the colour table triggers the id update before any colour id is used.
			/// </summary>
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		/// <summary>
		/// Dimension ids. The dimension values themselves live in the resource files, not here.
		/// </summary>
		public class Dimension {
			
			// aapt resource value: 0x7f0a0002
			public const int abc_action_bar_default_height = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int abc_action_bar_icon_vertical_padding = 2131361795;
			
			// aapt resource value: 0x7f0a000a
			public const int abc_action_bar_progress_bar_size = 2131361802;
			
			// aapt resource value: 0x7f0a0009
			public const int abc_action_bar_stacked_max_height = 2131361801;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_action_bar_stacked_tab_max_width = 2131361793;
			
			// aapt resource value: 0x7f0a0007
			public const int abc_action_bar_subtitle_bottom_margin = 2131361799;
			
			// aapt resource value: 0x7f0a0005
			public const int abc_action_bar_subtitle_text_size = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int abc_action_bar_subtitle_top_margin = 2131361798;
			
			// aapt resource value: 0x7f0a0004
			public const int abc_action_bar_title_text_size = 2131361796;
			
			// aapt resource value: 0x7f0a0008
			public const int abc_action_button_min_width = 2131361800;
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_prefDialogWidth = 2131361792;
			
			// aapt resource value: 0x7f0a0010
			public const int abc_dropdownitem_icon_width = 2131361808;
			
			// aapt resource value: 0x7f0a000e
			public const int abc_dropdownitem_text_padding_left = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int abc_dropdownitem_text_padding_right = 2131361807;
			
			// aapt resource value: 0x7f0a000b
			public const int abc_panel_menu_list_width = 2131361803;
			
			// aapt resource value: 0x7f0a000d
			public const int abc_search_view_preferred_width = 2131361805;
			
			// aapt resource value: 0x7f0a000c
			public const int abc_search_view_text_min_width = 2131361804;
			
			// aapt resource value: 0x7f0a0015
			public const int activity_horizontal_margin = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int activity_vertical_margin = 2131361814;
			
			// aapt resource value: 0x7f0a0013
			public const int dialog_fixed_height_major = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int dialog_fixed_height_minor = 2131361812;
			
			// aapt resource value: 0x7f0a0011
			public const int dialog_fixed_width_major = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int dialog_fixed_width_minor = 2131361810;
			
			/// <summary>
			/// Accessing the dimension table triggers the id update before any dimension id is
			/// used.
			/// </summary>
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		/// <summary>
		/// Drawable ids, ascending by one from 2130837504. Many of them (the buttons, file, folder,
		/// ic_v and others) are also copied into the libraries at startup.
		/// </summary>
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_bottom_solid_dark_holo = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_ab_bottom_solid_light_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_ab_bottom_transparent_light_holo = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_ab_share_pack_holo_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_ab_share_pack_holo_light = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_ab_solid_dark_holo = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_ab_solid_light_holo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_ab_stacked_solid_dark_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_ab_stacked_solid_light_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_ab_stacked_transparent_light_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_ab_transparent_dark_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_ab_transparent_light_holo = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_bottom_holo_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_bottom_holo_light = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_holo_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_holo_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_ic_ab_back_holo_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_cab_done_holo_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_cab_done_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_clear = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_disabled = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_clear_holo_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_clear_normal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_clear_search_api_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_commit_search_api_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_commit_search_api_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_go = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_go_search_api_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_menu_share_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_menu_share_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_search = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_search_api_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_ic_voice_search = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_ic_voice_search_api_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_item_background_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_item_background_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_divider_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_divider_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_focused_holo = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_longpressed_holo = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_pressed_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_pressed_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_background_transition_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_background_transition_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_disabled_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_disabled_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_list_selector_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_list_selector_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_menu_dropdown_panel_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_menu_hardkey_panel_holo_light = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_search_dropdown_dark = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_search_dropdown_light = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_spinner_ab_default_holo_dark = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_spinner_ab_default_holo_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_ab_disabled_holo_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_ab_focused_holo_dark = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_ab_focused_holo_light = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_ab_holo_dark = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_spinner_ab_holo_light = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_spinner_ab_pressed_holo_light = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_ab_holo = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_tab_selected_focused_holo = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_tab_selected_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_tab_selected_pressed_holo = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_tab_unselected_pressed_holo = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_textfield_search_default_holo_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_textfield_search_default_holo_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_search_right_default_holo_dark = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_search_right_default_holo_light = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_right_selected_holo_light = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_selected_holo_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_selected_holo_light = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_textfield_searchview_holo_dark = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abc_textfield_searchview_holo_light = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abc_textfield_searchview_right_holo_dark = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abc_textfield_searchview_right_holo_light = 2130837590;
			
			// aapt resource value: 0x7f0200d6
			public const int Action_Add = 2130837718;
			
			// aapt resource value: 0x7f020057
			public const int action_bar_gradient = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int action_bar_tab = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int action_bar_text = 2130837593;
			
			// aapt resource value: 0x7f0200d7
			public const int Action_Ok_Light = 2130837719;
			
			// aapt resource value: 0x7f02005a
			public const int activity_background = 2130837594;
			
			// aapt resource value: 0x7f0200d8
			public const int background_projectpage_gradient = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int background_projectpage_gradient_inverted = 2130837721;
			
			// aapt resource value: 0x7f02005b
			public const int bg_library = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int bg_popup = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int bg_popup_neutral_btn = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int bg_popup_pos_btn = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int bg_popup_title = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int bg_product = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int bg_shelf = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int bg_store_product_price = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int black_button = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int blue_button = 2130837604;
			
			// aapt resource value: 0x7f0200da
			public const int bronze_s = 2130837722;
			
			// aapt resource value: 0x7f020065
			public const int btn_long_bg = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int button_facebook = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int button_seperator = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int common_signin_btn_icon_dark = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int common_signin_btn_icon_disabled_dark = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int common_signin_btn_icon_disabled_focus_light = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int common_signin_btn_icon_disabled_light = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int common_signin_btn_icon_focus_dark = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int common_signin_btn_icon_focus_light = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int common_signin_btn_icon_light = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int common_signin_btn_icon_normal_dark = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_signin_btn_icon_normal_light = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_signin_btn_icon_pressed_dark = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_signin_btn_icon_pressed_light = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_signin_btn_text_dark = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_signin_btn_text_disabled_dark = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_signin_btn_text_disabled_focus_dark = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_signin_btn_text_disabled_focus_light = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int common_signin_btn_text_disabled_light = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int common_signin_btn_text_focus_dark = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int common_signin_btn_text_focus_light = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int common_signin_btn_text_light = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int common_signin_btn_text_normal_dark = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int common_signin_btn_text_normal_light = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int common_signin_btn_text_pressed_dark = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int common_signin_btn_text_pressed_light = 2130837631;
			
			// aapt resource value: 0x7f0200db
			public const int continueFromLastPosition = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int control_blue30_pause = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int control_blue30_play = 2130837725;
			
			// aapt resource value: 0x7f020080
			public const int drop_shadow = 2130837632;
			
			// aapt resource value: 0x7f0200de
			public const int EvenListItemInnerBackground = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int EvenListItemOuterBackground = 2130837727;
			
			// aapt resource value: 0x7f020081
			public const int file = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int folder = 2130837634;
			
			// aapt resource value: 0x7f0200e0
			public const int gd_icon = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int gold_s = 2130837729;
			
			// aapt resource value: 0x7f020083
			public const int green_button = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int group_indicator = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int ic__add_pages = 2130837637;
			
			// aapt resource value: 0x7f0200e2
			public const int ic_action_bold = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int ic_action_cloud = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int ic_action_headphones = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int ic_action_invertcolors_new = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int ic_action_new_doc = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int ic_action_overflow = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int ic_action_refresh = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int ic_action_shopping_cart = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int ic_action_textsize = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int ic_action_translation_new = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int ic_action_view_as_list = 2130837740;
			
			// aapt resource value: 0x7f020086
			public const int ic_add_document = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int ic_arrow_left = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int ic_arrow_right = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int ic_audio_book = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int ic_bold = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int ic_bronze = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int ic_btn_pause = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ic_btn_play = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ic_document = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ic_downloading = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int ic_error = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int ic_facebook = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int ic_font_size = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int ic_free = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int ic_gold = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int ic_google_drive = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int ic_invert_colors = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int ic_launcher = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int ic_menu_home = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int ic_menu_overflow = 2130837657;
			
			// aapt resource value: 0x7f0200ed
			public const int ic_menu_right = 2130837741;
			
			// aapt resource value: 0x7f02009a
			public const int ic_navigation_collapse = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int ic_navigation_expand = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int ic_no_projects = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int ic_not_allowed = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ic_notification = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ic_online = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int ic_paper = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int ic_plus = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int ic_plusone_medium_off_client = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int ic_plusone_small_off_client = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int ic_plusone_standard_off_client = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int ic_plusone_tall_off_client = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int ic_processing = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int ic_project = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int ic_project_voxbox = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int ic_ready = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int ic_shop = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int ic_silver = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ic_text_options = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int ic_translation = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int ic_uploading = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int ic_url = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int ic_v = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ic_waiting = 2130837681;
			
			// aapt resource value: 0x7f0200ee
			public const int ico_allow_upload = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int ico_project_status_cloud = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int ico_project_status_download_arrow = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int ico_project_status_exclamation = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int ico_project_status_play = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int ico_project_status_upload_arrow = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int ico_project_status_x = 2130837748;
			
			// aapt resource value: 0x7f0200b2
			public const int icon = 2130837682;
			
			// aapt resource value: 0x7f0200f5
			public const int icon_notificaion = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int logo48 = 2130837750;
			
			// aapt resource value: 0x7f0200b3
			public const int mr_ic_audio_vol = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int mr_ic_media_route_connecting_holo_dark = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int mr_ic_media_route_connecting_holo_light = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int mr_ic_media_route_disabled_holo_dark = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int mr_ic_media_route_disabled_holo_light = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int mr_ic_media_route_holo_dark = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int mr_ic_media_route_holo_light = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int mr_ic_media_route_off_holo_dark = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int mr_ic_media_route_off_holo_light = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int mr_ic_media_route_on_0_holo_dark = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int mr_ic_media_route_on_0_holo_light = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int mr_ic_media_route_on_1_holo_dark = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int mr_ic_media_route_on_1_holo_light = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int mr_ic_media_route_on_2_holo_dark = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int mr_ic_media_route_on_2_holo_light = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int mr_ic_media_route_on_holo_dark = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int mr_ic_media_route_on_holo_light = 2130837699;
			
			// aapt resource value: 0x7f0200f7
			public const int navigation_next = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int navigation_prev = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int no_ads = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int OddListItemInnerBackground = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int OddListItemOuterBackground = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int pages_s = 2130837756;
			
			// aapt resource value: 0x7f0200c4
			public const int player_bg = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int player_seekbar_progress = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int powered_by_google_dark = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int powered_by_google_light = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int PreferenceItem = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int project_item_bg_dark = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int project_item_bg_light = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int project_item_text_bg_dark = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int project_item_text_bg_light = 2130837708;
			
			// aapt resource value: 0x7f0200fd
			public const int project_no_project_background = 2130837757;
			
			// aapt resource value: 0x7f0200cd
			public const int purple_button = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int red_button = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int section_header = 2130837711;
			
			// aapt resource value: 0x7f0200fe
			public const int sendEmail = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int settings48 = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int silver_s = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int small_logo = 2130837761;
			
			// aapt resource value: 0x7f0200d0
			public const int tab_content_text_tab = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int tab_content_text_tab_darker = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int tab_content_text_tab_inverted = 2130837714;
			
			// aapt resource value: 0x7f020102
			public const int tableItem = 2130837762;
			
			// aapt resource value: 0x7f0200d3
			public const int tb_corners = 2130837715;
			
			// aapt resource value: 0x7f020103
			public const int url_icon = 2130837763;
			
			// aapt resource value: 0x7f0200d4
			public const int vb_ic_audiobook = 2130837716;
			
			// aapt resource value: 0x7f020104
			public const int White_BkG = 2130837764;
			
			// aapt resource value: 0x7f0200d5
			public const int yellow_button = 2130837717;
			
			/// <summary>
			/// Accessing the drawable table triggers the id update before any drawable id is used.
			/// </summary>
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		/// <summary>
		/// View and enum ids. Entries such as always, never, ifRoom and listMode are value names
		/// used by attributes, not controls. The audioPlayer and file_picker ids are the ones
		/// shared with the libraries.
		/// </summary>
		public class Id {
			
			// aapt resource value: 0x7f0700b5
			public const int BTN_VIEW_DIALOG_btn_neautral = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public const int BTN_VIEW_DIALOG_btn_negative = 2131165366;
			
			// aapt resource value: 0x7f0700b7
			public const int BTN_VIEW_DIALOG_btn_positive = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public const int FragmentHolder = 2131165368;
			
			// aapt resource value: 0x7f0700b9
			public const int TV_VIEW_DIALOG_txtContent = 2131165369;
			
			// aapt resource value: 0x7f0700ba
			public const int TV_VIEW_DIALOG_txtTitle = 2131165370;
			
			// aapt resource value: 0x7f07002e
			public const int action_bar = 2131165230;
			
			// aapt resource value: 0x7f070015
			public const int action_bar_activity_content = 2131165205;
			
			// aapt resource value: 0x7f07002d
			public const int action_bar_container = 2131165229;
			
			// aapt resource value: 0x7f070031
			public const int action_bar_overlay_layout = 2131165233;
			
			// aapt resource value: 0x7f07002c
			public const int action_bar_root = 2131165228;
			
			// aapt resource value: 0x7f070035
			public const int action_bar_subtitle = 2131165237;
			
			// aapt resource value: 0x7f070034
			public const int action_bar_title = 2131165236;
			
			// aapt resource value: 0x7f07002f
			public const int action_context_bar = 2131165231;
			
			// aapt resource value: 0x7f070016
			public const int action_menu_divider = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int action_menu_presenter = 2131165207;
			
			// aapt resource value: 0x7f070036
			public const int action_mode_close_button = 2131165238;
			
			// aapt resource value: 0x7f0700b4
			public const int action_settings = 2131165364;
			
			// aapt resource value: 0x7f070037
			public const int activity_chooser_view_content = 2131165239;
			
			// aapt resource value: 0x7f07000b
			public const int always = 2131165195;
			
			// aapt resource value: 0x7f070051
			public const int audioPlayerIv15Back = 2131165265;
			
			// aapt resource value: 0x7f070053
			public const int audioPlayerIv15Forward = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int audioPlayerLoadingProgressBar = 2131165268;
			
			// aapt resource value: 0x7f070052
			public const int audioPlayerPlayPause = 2131165266;
			
			// aapt resource value: 0x7f070056
			public const int audioPlayerProgressText = 2131165270;
			
			// aapt resource value: 0x7f070055
			public const int audioPlayerSeekBar = 2131165269;
			
			// aapt resource value: 0x7f0700bb
			public const int bGotoRegister = 2131165371;
			
			// aapt resource value: 0x7f0700bc
			public const int bLogin = 2131165372;
			
			// aapt resource value: 0x7f0700bd
			public const int bLoginFacebook = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public const int bLoginGuest = 2131165374;
			
			// aapt resource value: 0x7f070011
			public const int beginning = 2131165201;
			
			// aapt resource value: 0x7f070058
			public const int bookDescriptionItem_ivCover = 2131165272;
			
			// aapt resource value: 0x7f07005a
			public const int bookDescriptionItem_tvAuthor = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int bookDescriptionItem_tvDescription = 2131165275;
			
			// aapt resource value: 0x7f070059
			public const int bookDescriptionItem_tvTitle = 2131165273;
			
			// aapt resource value: 0x7f07005c
			public const int bookItem_ivCover = 2131165276;
			
			// aapt resource value: 0x7f07005e
			public const int bookItem_tvAuthor = 2131165278;
			
			// aapt resource value: 0x7f07005d
			public const int bookItem_tvTitle = 2131165277;
			
			// aapt resource value: 0x7f070050
			public const int bookListenPlayer = 2131165264;
			
			// aapt resource value: 0x7f070028
			public const int book_now = 2131165224;
			
			// aapt resource value: 0x7f0700bf
			public const int btnPoduceAudioFrom = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public const int btnProjectOptions = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public const int btnTTSEngine = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int btnTranslateFrom = 2131165378;
			
			// aapt resource value: 0x7f070022
			public const int buyButton = 2131165218;
			
			// aapt resource value: 0x7f070027
			public const int buy_now = 2131165223;
			
			// aapt resource value: 0x7f070026
			public const int buy_with_google = 2131165222;
			
			// aapt resource value: 0x7f07003f
			public const int checkbox = 2131165247;
			
			// aapt resource value: 0x7f070029
			public const int classic = 2131165225;
			
			// aapt resource value: 0x7f07000d
			public const int collapseActionView = 2131165197;
			
			// aapt resource value: 0x7f07003a
			public const int default_activity_button = 2131165242;
			
			// aapt resource value: 0x7f07000e
			public const int dialog = 2131165198;
			
			// aapt resource value: 0x7f070008
			public const int disableHome = 2131165192;
			
			// aapt resource value: 0x7f07000f
			public const int dropdown = 2131165199;
			
			// aapt resource value: 0x7f070042
			public const int edit_query = 2131165250;
			
			// aapt resource value: 0x7f070013
			public const int end = 2131165203;
			
			// aapt resource value: 0x7f0700c3
			public const int etLoginEmail = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int etLoginPassword = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int evEmail = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public const int evMessage = 2131165382;
			
			// aapt resource value: 0x7f070038
			public const int expand_activities_button = 2131165240;
			
			// aapt resource value: 0x7f07003e
			public const int expanded_menu = 2131165246;
			
			// aapt resource value: 0x7f070070
			public const int fLogin = 2131165296;
			
			// aapt resource value: 0x7f070074
			public const int fLogin_BtnLogin = 2131165300;
			
			// aapt resource value: 0x7f070077
			public const int fLogin_BtnLoginAnonymous = 2131165303;
			
			// aapt resource value: 0x7f070075
			public const int fLogin_BtnLoginFacebook = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int fLogin_BtnRegister = 2131165302;
			
			// aapt resource value: 0x7f070073
			public const int fLogin_TxtPassword = 2131165299;
			
			// aapt resource value: 0x7f070072
			public const int fLogin_TxtUsername = 2131165298;
			
			// aapt resource value: 0x7f070071
			public const int fLogin_title = 2131165297;
			
			// aapt resource value: 0x7f07007e
			public const int fRegister_radFemale = 2131165310;
			
			// aapt resource value: 0x7f07007d
			public const int fRegister_radMale = 2131165309;
			
			// aapt resource value: 0x7f070078
			public const int fRegister_txtEmail = 2131165304;
			
			// aapt resource value: 0x7f07007b
			public const int fRegister_txtFirstName = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int fRegister_txtLastName = 2131165308;
			
			// aapt resource value: 0x7f070079
			public const int fRegister_txtPassword = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int fRegister_txtPasswordRepeat = 2131165306;
			
			// aapt resource value: 0x7f070063
			public const int file_picker_image = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int file_picker_text = 2131165284;
			
			// aapt resource value: 0x7f0700c7
			public const int fragment_container = 2131165383;
			
			// aapt resource value: 0x7f07002a
			public const int grayscale = 2131165226;
			
			// aapt resource value: 0x7f070066
			public const int helpAboutTxtApp = 2131165286;
			
			// aapt resource value: 0x7f070068
			public const int helpAboutTxtPrivacy = 2131165288;
			
			// aapt resource value: 0x7f070067
			public const int helpAboutTxtTerms = 2131165287;
			
			// aapt resource value: 0x7f070065
			public const int helpLayoutMain = 2131165285;
			
			// aapt resource value: 0x7f07006a
			public const int helpSpnReason = 2131165290;
			
			// aapt resource value: 0x7f07006c
			public const int helpTxtEmail = 2131165292;
			
			// aapt resource value: 0x7f07006e
			public const int helpTxtMessage = 2131165294;
			
			// aapt resource value: 0x7f070069
			public const int helpTxtReasonTitle = 2131165289;
			
			// aapt resource value: 0x7f07001d
			public const int holo_dark = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int holo_light = 2131165214;
			
			// aapt resource value: 0x7f070014
			public const int home = 2131165204;
			
			// aapt resource value: 0x7f070005
			public const int homeAsUp = 2131165189;
			
			// aapt resource value: 0x7f07001c
			public const int hybrid = 2131165212;
			
			// aapt resource value: 0x7f07003c
			public const int icon = 2131165244;
			
			// aapt resource value: 0x7f07000a
			public const int ifRoom = 2131165194;
			
			// aapt resource value: 0x7f070039
			public const int image = 2131165241;
			
			// aapt resource value: 0x7f07004f
			public const int ivCover = 2131165263;
			
			// aapt resource value: 0x7f0700c8
			public const int ivProductImage = 2131165384;
			
			// aapt resource value: 0x7f07006f
			public const int lLaunch = 2131165295;
			
			// aapt resource value: 0x7f0700c9
			public const int layout_main = 2131165385;
			
			// aapt resource value: 0x7f070001
			public const int listMode = 2131165185;
			
			// aapt resource value: 0x7f07003b
			public const int list_item = 2131165243;
			
			// aapt resource value: 0x7f0700ca
			public const int listenFragment_mediaPlayerView = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public const int listenFragment_viewpager = 2131165387;
			
			// aapt resource value: 0x7f0700cc
			public const int loginFrame = 2131165388;
			
			// aapt resource value: 0x7f0700cd
			public const int lvProducts = 2131165389;
			
			// aapt resource value: 0x7f070024
			public const int match_parent = 2131165220;
			
			// aapt resource value: 0x7f070083
			public const int media_route_control_frame = 2131165315;
			
			// aapt resource value: 0x7f070084
			public const int media_route_disconnect_button = 2131165316;
			
			// aapt resource value: 0x7f070080
			public const int media_route_list = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int media_route_volume_layout = 2131165313;
			
			// aapt resource value: 0x7f070082
			public const int media_route_volume_slider = 2131165314;
			
			// aapt resource value: 0x7f070012
			public const int middle = 2131165202;
			
			// aapt resource value: 0x7f07002b
			public const int monochrome = 2131165227;
			
			// aapt resource value: 0x7f070009
			public const int never = 2131165193;
			
			// aapt resource value: 0x7f070010
			public const int none = 2131165200;
			
			// aapt resource value: 0x7f070000
			public const int normal = 2131165184;
			
			// aapt resource value: 0x7f07001f
			public const int production = 2131165215;
			
			// aapt resource value: 0x7f070018
			public const int progress_circular = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int progress_horizontal = 2131165209;
			
			// aapt resource value: 0x7f0700ce
			public const int projectDetailsButtonConvertAlvonix = 2131165390;
			
			// aapt resource value: 0x7f0700cf
			public const int projectDetailsButtonReadingSpeed = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public const int projectDetailsButtonTTSEngine = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public const int projectDetailsButtonTTSLanguage = 2131165393;
			
			// aapt resource value: 0x7f07008d
			public const int projectDetailsExProjectBtnSpeed = 2131165325;
			
			// aapt resource value: 0x7f070089
			public const int projectDetailsExProjectBtnTTSEngine = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public const int projectDetailsExProjectBtnTTSVoice = 2131165322;
			
			// aapt resource value: 0x7f070086
			public const int projectDetailsExProjectConvertToAlvonix = 2131165318;
			
			// aapt resource value: 0x7f070088
			public const int projectDetailsExProjectHeaderTTSEngine = 2131165320;
			
			// aapt resource value: 0x7f070087
			public const int projectDetailsExProjectTxtName = 2131165319;
			
			// aapt resource value: 0x7f07008e
			public const int projectDetailsExProjectTxtSpeed = 2131165326;
			
			// aapt resource value: 0x7f07008c
			public const int projectDetailsExProjectTxtTime = 2131165324;
			
			// aapt resource value: 0x7f07008f
			public const int projectDetailsExProjectTxtTranslation = 2131165327;
			
			// aapt resource value: 0x7f07008b
			public const int projectDetailsExProjectTxtVoice = 2131165323;
			
			// aapt resource value: 0x7f070085
			public const int projectDetailsLayoutFragmentsContainer = 2131165317;
			
			// aapt resource value: 0x7f070091
			public const int projectDetailsListenMediaPlayer = 2131165329;
			
			// aapt resource value: 0x7f070090
			public const int projectDetailsListenPager = 2131165328;
			
			// aapt resource value: 0x7f070098
			public const int projectDetailsNewProjectBtnAdvanced = 2131165336;
			
			// aapt resource value: 0x7f070093
			public const int projectDetailsNewProjectBtnEngine = 2131165331;
			
			// aapt resource value: 0x7f070096
			public const int projectDetailsNewProjectBtnTranslation = 2131165334;
			
			// aapt resource value: 0x7f070095
			public const int projectDetailsNewProjectBtnVoice = 2131165333;
			
			// aapt resource value: 0x7f07009c
			public const int projectDetailsProjectFilePb = 2131165340;
			
			// aapt resource value: 0x7f07009b
			public const int projectDetailsProjectFileTxtCurrentFile = 2131165339;
			
			// aapt resource value: 0x7f07009d
			public const int projectDetailsProjectFilesElvFiles = 2131165341;
			
			// aapt resource value: 0x7f07009a
			public const int projectDetailsProjectFilesIvCurrentFile = 2131165338;
			
			// aapt resource value: 0x7f07009e
			public const int projectDetailsProjectFilesIvGroupThumb = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public const int projectDetailsProjectFilesTxtGroup = 2131165343;
			
			// aapt resource value: 0x7f0700a0
			public const int projectDetailsProjectFilesTxtItem = 2131165344;
			
			// aapt resource value: 0x7f0700d2
			public const int projectDetailsTextCreationTime = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public const int projectDetailsTextName = 2131165395;
			
			// aapt resource value: 0x7f0700d4
			public const int projectDetailsTextReadingSpeed = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public const int projectDetailsTextTTSEngine = 2131165397;
			
			// aapt resource value: 0x7f0700d6
			public const int projectDetailsTextTTSLanguage = 2131165398;
			
			// aapt resource value: 0x7f0700d7
			public const int projectDetailsTextTextLanguage = 2131165399;
			
			// aapt resource value: 0x7f070092
			public const int projectDetailsTxtName = 2131165330;
			
			// aapt resource value: 0x7f070099
			public const int projectDetaulsProjectFilesLayoutCurrentFile = 2131165337;
			
			// aapt resource value: 0x7f0700a1
			public const int projectFileSourceLayout = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public const int projectFileSourceTxtFreeText = 2131165346;
			
			// aapt resource value: 0x7f0700d8
			public const int project_file_current_project_file_layout = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public const int project_file_item_progress_bar = 2131165401;
			
			// aapt resource value: 0x7f0700da
			public const int project_file_iv = 2131165402;
			
			// aapt resource value: 0x7f0700db
			public const int project_file_tv = 2131165403;
			
			// aapt resource value: 0x7f0700dc
			public const int project_files_fragment_lv = 2131165404;
			
			// aapt resource value: 0x7f0700a3
			public const int projectsIvNoProjects = 2131165347;
			
			// aapt resource value: 0x7f0700a4
			public const int projectsLvProjects = 2131165348;
			
			// aapt resource value: 0x7f0700dd
			public const int projects_listView = 2131165405;
			
			// aapt resource value: 0x7f0700de
			public const int projects_no_images_imageview = 2131165406;
			
			// aapt resource value: 0x7f0700a5
			public const int projects_project_itemIvIcon = 2131165349;
			
			// aapt resource value: 0x7f0700a6
			public const int projects_project_itemTxtName = 2131165350;
			
			// aapt resource value: 0x7f070041
			public const int radio = 2131165249;
			
			// aapt resource value: 0x7f070020
			public const int sandbox = 2131165216;
			
			// aapt resource value: 0x7f07001a
			public const int satellite = 2131165210;
			
			// aapt resource value: 0x7f07005f
			public const int savedBookItem_ivCover = 2131165279;
			
			// aapt resource value: 0x7f070061
			public const int savedBookItem_tvAuthor = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int savedBookItem_tvPercentRead = 2131165282;
			
			// aapt resource value: 0x7f070060
			public const int savedBookItem_tvTitle = 2131165280;
			
			// aapt resource value: 0x7f070044
			public const int search_badge = 2131165252;
			
			// aapt resource value: 0x7f070043
			public const int search_bar = 2131165251;
			
			// aapt resource value: 0x7f070045
			public const int search_button = 2131165253;
			
			// aapt resource value: 0x7f07004a
			public const int search_close_btn = 2131165258;
			
			// aapt resource value: 0x7f070046
			public const int search_edit_frame = 2131165254;
			
			// aapt resource value: 0x7f07004c
			public const int search_go_btn = 2131165260;
			
			// aapt resource value: 0x7f070047
			public const int search_mag_icon = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int search_plate = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int search_src_text = 2131165257;
			
			// aapt resource value: 0x7f07004d
			public const int search_voice_btn = 2131165261;
			
			// aapt resource value: 0x7f070023
			public const int selectionDetails = 2131165219;
			
			// aapt resource value: 0x7f07006b
			public const int sep1 = 2131165291;
			
			// aapt resource value: 0x7f070094
			public const int sep11 = 2131165332;
			
			// aapt resource value: 0x7f07006d
			public const int sep2 = 2131165293;
			
			// aapt resource value: 0x7f070097
			public const int sep3 = 2131165335;
			
			// aapt resource value: 0x7f070040
			public const int shortcut = 2131165248;
			
			// aapt resource value: 0x7f070007
			public const int showCustom = 2131165191;
			
			// aapt resource value: 0x7f070004
			public const int showHome = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int showTitle = 2131165190;
			
			// aapt resource value: 0x7f0700df
			public const int spType = 2131165407;
			
			// aapt resource value: 0x7f070030
			public const int split_action_bar = 2131165232;
			
			// aapt resource value: 0x7f07004e
			public const int spnChapters = 2131165262;
			
			// aapt resource value: 0x7f0700a7
			public const int storeLvProducts = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public const int store_productIvIcon = 2131165352;
			
			// aapt resource value: 0x7f0700ab
			public const int store_productPriceLayout = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public const int store_productTxtAlekPrice = 2131165356;
			
			// aapt resource value: 0x7f0700aa
			public const int store_productTxtDescription = 2131165354;
			
			// aapt resource value: 0x7f0700a9
			public const int store_productTxtName = 2131165353;
			
			// aapt resource value: 0x7f0700ad
			public const int store_productTxtPrice = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int store_productTxtSale = 2131165358;
			
			// aapt resource value: 0x7f070021
			public const int strict_sandbox = 2131165217;
			
			// aapt resource value: 0x7f07004b
			public const int submit_area = 2131165259;
			
			// aapt resource value: 0x7f0700e0
			public const int svFileStatus = 2131165408;
			
			// aapt resource value: 0x7f070002
			public const int tabMode = 2131165186;
			
			// aapt resource value: 0x7f07001b
			public const int terrain = 2131165211;
			
			// aapt resource value: 0x7f07003d
			public const int title = 2131165245;
			
			// aapt resource value: 0x7f070032
			public const int top_action_bar = 2131165234;
			
			// aapt resource value: 0x7f0700e1
			public const int tvAlekPrice = 2131165409;
			
			// aapt resource value: 0x7f0700e2
			public const int tvAuthorName = 2131165410;
			
			// aapt resource value: 0x7f0700e3
			public const int tvBookName = 2131165411;
			
			// aapt resource value: 0x7f0700e4
			public const int tvDescription = 2131165412;
			
			// aapt resource value: 0x7f0700e5
			public const int tvEula = 2131165413;
			
			// aapt resource value: 0x7f0700e6
			public const int tvFileName = 2131165414;
			
			// aapt resource value: 0x7f0700e7
			public const int tvInstalled = 2131165415;
			
			// aapt resource value: 0x7f0700e8
			public const int tvPercent = 2131165416;
			
			// aapt resource value: 0x7f0700e9
			public const int tvPrice = 2131165417;
			
			// aapt resource value: 0x7f0700ea
			public const int tvPrivacyPolicy = 2131165418;
			
			// aapt resource value: 0x7f0700eb
			public const int tvProductName = 2131165419;
			
			// aapt resource value: 0x7f0700ec
			public const int tvProjectName = 2131165420;
			
			// aapt resource value: 0x7f0700ed
			public const int tvProjectStatus = 2131165421;
			
			// aapt resource value: 0x7f0700ee
			public const int tvSaleTag = 2131165422;
			
			// aapt resource value: 0x7f0700ef
			public const int txtProjectName = 2131165423;
			
			// aapt resource value: 0x7f0700f0
			public const int txt_free_text = 2131165424;
			
			// aapt resource value: 0x7f070033
			public const int up = 2131165235;
			
			// aapt resource value: 0x7f070003
			public const int useLogo = 2131165187;
			
			// aapt resource value: 0x7f0700f1
			public const int vHelpContainer = 2131165425;
			
			// aapt resource value: 0x7f070057
			public const int vb_book = 2131165271;
			
			// aapt resource value: 0x7f07007f
			public const int vb_library = 2131165311;
			
			// aapt resource value: 0x7f0700b2
			public const int alvonixDialogBtnLater = 2131165362;
			
			// aapt resource value: 0x7f0700b1
			public const int alvonixDialogBtnNever = 2131165361;
			
			// aapt resource value: 0x7f0700b3
			public const int alvonixDialogBtnYes = 2131165363;
			
			// aapt resource value: 0x7f0700b0
			public const int alvonixDialogTxtText = 2131165360;
			
			// aapt resource value: 0x7f0700af
			public const int alvonixDialogTxtTitle = 2131165359;
			
			// aapt resource value: 0x7f07000c
			public const int withText = 2131165196;
			
			// aapt resource value: 0x7f070025
			public const int wrap_content = 2131165221;
			
			/// <summary>
			/// Accessing the id table triggers the id update before any control id is used.
			/// </summary>
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>
		/// Integer resource ids. google_play_services_version is the id of the integer resource,
		/// not the version number itself.
		/// </summary>
		public class Integer {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_max_action_buttons = 2131427328;
			
			// aapt resource value: 0x7f0b0002
			public const int ga_dispatchPeriod = 2131427330;
			
			// aapt resource value: 0x7f0b0001
			public const int google_play_services_version = 2131427329;
			
			/// <summary>
			/// Accessing the integer table triggers the id update before any of its ids are used.
			/// </summary>
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		/// <summary>
		/// Layout ids, ascending by one from 2130903040. AudioPlayer and file_picker_list_item are
		/// shared with the libraries.
		/// </summary>
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_decor = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_decor_include = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_decor_overlay = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_bar_home = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_bar_tab = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_bar_tabbar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_bar_title_item = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_action_bar_view_list_nav_layout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_action_menu_item_layout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_action_menu_layout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_action_mode_bar = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_action_mode_close_item = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_activity_chooser_view = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_activity_chooser_view_include = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_activity_chooser_view_list_item = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_expanded_menu_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_checkbox = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_icon = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_list_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_list_menu_item_radio = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_popup_menu_item_layout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_simple_decor = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int activity_main = 2130903064;
			
			// aapt resource value: 0x7f03003c
			public const int activity_projectfile_source = 2130903100;
			
			// aapt resource value: 0x7f030019
			public const int audiobook_listen_fragment = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int AudioPlayer = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int Book = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int book_description_fragment = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int Book_Item = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int Book_Item_Saved = 2130903070;
			
			// aapt resource value: 0x7f03003d
			public const int BookLayout = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int BooksListItem = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int file_group_item = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int file_item = 2130903104;
			
			// aapt resource value: 0x7f03001f
			public const int file_picker_list_item = 2130903071;
			
			// aapt resource value: 0x7f030041
			public const int fragment_listen = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int fragment_login = 2130903106;
			
			// aapt resource value: 0x7f030020
			public const int Help = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int help_about_fragment = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int help_contact_fragment = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int help_instructions_fragment = 2130903075;
			
			// aapt resource value: 0x7f030043
			public const int HelpAboutLayout = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int HelpContactLayout = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int HelpContainer = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int HelpInstructionsLayout = 2130903110;
			
			// aapt resource value: 0x7f030024
			public const int Launch = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int launch_fragment_login = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int launch_fragment_register = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int Library = 2130903079;
			
			// aapt resource value: 0x7f030047
			public const int LibraryLayout = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int Login = 2130903112;
			
			// aapt resource value: 0x7f030028
			public const int mr_media_route_chooser_dialog = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int mr_media_route_controller_dialog = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int mr_media_route_list_item = 2130903082;
			
			// aapt resource value: 0x7f030049
			public const int NewProjectLayout = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int project_details_activity = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int project_files_fragment = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int project_list_item = 2130903116;
			
			// aapt resource value: 0x7f03002b
			public const int ProjectDetails = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int projectDetails_existing_project_fragment = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int projectDetails_listen_fragment = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int projectDetails_new_project_fragment = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int projectDetails_project_files_fragment = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int projectDetails_project_files_group = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int projectDetails_project_files_item = 2130903089;
			
			// aapt resource value: 0x7f03004d
			public const int ProjectDetailsFragment = 2130903117;
			
			// aapt resource value: 0x7f030032
			public const int ProjectFileSource = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int Projects = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int projects_project_item = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int ProjectTextEditingOptions = 2130903093;
			
			// aapt resource value: 0x7f03004e
			public const int SavedBooksListItem = 2130903118;
			
			// aapt resource value: 0x7f030036
			public const int Settings = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int spinner_item = 2130903095;
			
			// aapt resource value: 0x7f03004f
			public const int spinner_text = 2130903119;
			
			// aapt resource value: 0x7f030038
			public const int Store = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int store_product_item = 2130903097;
			
			// aapt resource value: 0x7f030050
			public const int StoreActivity = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int StoreProductListItem = 2130903121;
			
			// aapt resource value: 0x7f03003a
			public const int support_simple_spinner_dropdown_item = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int Alvonix_dialog = 2130903099;
			
			// aapt resource value: 0x7f030052
			public const int view_dilaog = 2130903122;
			
			/// <summary>
			/// Accessing the layout table triggers the id update before any layout id is used.
			/// </summary>
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>
		/// Menu ids. There is a single entry, main.
		/// </summary>
		public class Menu {
			
			// aapt resource value: 0x7f0d0000
			public const int main = 2131558400;
			
			/// <summary>
			/// Accessing the menu table triggers the id update before the menu id is used.
			/// </summary>
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		/// <summary>
		/// String ids. Each name maps to the id of a localized string, not to its text. For
		/// example, Hello is 2131034163 whichever language is active.
		/// </summary>
		public class String {
			
			// aapt resource value: 0x7f050034
			public const int ApplicationName = 2131034164;
			
			// aapt resource value: 0x7f050057
			public const int Camera = 2131034199;
			
			// aapt resource value: 0x7f050050
			public const int Cancel = 2131034192;
			
			// aapt resource value: 0x7f05003f
			public const int Copyrights = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int CopyrightsWarning = 2131034176;
			
			// aapt resource value: 0x7f050130
			public const int Details = 2131034416;
			
			// aapt resource value: 0x7f050044
			public const int Email = 2131034180;
			
			// aapt resource value: 0x7f050035
			public const int Empty = 2131034165;
			
			// aapt resource value: 0x7f050043
			public const int FacebookDescription = 2131034179;
			
			// aapt resource value: 0x7f050042
			public const int FacebookName = 2131034178;
			
			// aapt resource value: 0x7f050131
			public const int FacebookShareValues_picture1Caption = 2131034417;
			
			// aapt resource value: 0x7f050132
			public const int FacebookShareValues_picture1Desc = 2131034418;
			
			// aapt resource value: 0x7f050133
			public const int FacebookShareValues_picture1Name = 2131034419;
			
			// aapt resource value: 0x7f050041
			public const int FacebookSlogen = 2131034177;
			
			// aapt resource value: 0x7f05004b
			public const int Female = 2131034187;
			
			// aapt resource value: 0x7f050059
			public const int File = 2131034201;
			
			// aapt resource value: 0x7f05005b
			public const int FreeText = 2131034203;
			
			// aapt resource value: 0x7f050051
			public const int From = 2131034193;
			
			// aapt resource value: 0x7f050058
			public const int Gallery = 2131034200;
			
			// aapt resource value: 0x7f05005a
			public const int GoogleDrive = 2131034202;
			
			// aapt resource value: 0x7f05004e
			public const int GotIt = 2131034190;
			
			// aapt resource value: 0x7f050033
			public const int Hello = 2131034163;
			
			// aapt resource value: 0x7f050039
			public const int Important = 2131034169;
			
			// aapt resource value: 0x7f050052
			public const int Last = 2131034194;
			
			// aapt resource value: 0x7f050046
			public const int Login = 2131034182;
			
			// aapt resource value: 0x7f050049
			public const int LoginAnon = 2131034185;
			
			// aapt resource value: 0x7f05005f
			public const int LowQ = 2131034207;
			
			// aapt resource value: 0x7f05004a
			public const int Male = 2131034186;
			
			// aapt resource value: 0x7f050054
			public const int No = 2131034196;
			
			// aapt resource value: 0x7f05005e
			public const int NoThanks = 2131034206;
			
			// aapt resource value: 0x7f050055
			public const int None = 2131034197;
			
			// aapt resource value: 0x7f05004d
			public const int OK = 2131034189;
			
			// aapt resource value: 0x7f050045
			public const int Password = 2131034181;
			
			// aapt resource value: 0x7f050047
			public const int Register = 2131034183;
			
			// aapt resource value: 0x7f05004f
			public const int RemindLater = 2131034191;
			
			// aapt resource value: 0x7f050048
			public const int Submit = 2131034184;
			
			// aapt resource value: 0x7f050134
			public const int TTS_ttsOffline = 2131034420;
			
			// aapt resource value: 0x7f050053
			public const int To = 2131034195;
			
			// aapt resource value: 0x7f050056
			public const int Url = 2131034198;
			
			// aapt resource value: 0x7f05005c
			public const int Voice = 2131034204;
			
			// aapt resource value: 0x7f05004c
			public const int Yes = 2131034188;
			
			// aapt resource value: 0x7f05005d
			public const int YesPlease = 2131034205;
			
			// aapt resource value: 0x7f050007
			public const int abc_action_bar_home_description = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_action_bar_up_description = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_action_menu_overflow_description = 2131034121;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_mode_done = 2131034118;
			
			// aapt resource value: 0x7f050010
			public const int abc_activity_chooser_view_see_all = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int abc_activitychooserview_choose_application = 2131034127;
			
			// aapt resource value: 0x7f05000c
			public const int abc_searchview_description_clear = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int abc_searchview_description_query = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int abc_searchview_description_search = 2131034122;
			
			// aapt resource value: 0x7f05000d
			public const int abc_searchview_description_submit = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_searchview_description_voice = 2131034126;
			
			// aapt resource value: 0x7f050012
			public const int abc_shareactionprovider_share_with = 2131034130;
			
			// aapt resource value: 0x7f050011
			public const int abc_shareactionprovider_share_with_application = 2131034129;
			
			// aapt resource value: 0x7f050135
			public const int accountLocked = 2131034421;
			
			// aapt resource value: 0x7f05003c
			public const int action_settings = 2131034172;
			
			// aapt resource value: 0x7f050136
			public const int alert = 2131034422;
			
			// aapt resource value: 0x7f050137
			public const int alert_btnWaitForNetwork = 2131034423;
			
			// aapt resource value: 0x7f050138
			public const int alert_msgRestartApp = 2131034424;
			
			// aapt resource value: 0x7f050139
			public const int alert_msgSignOutOnMobileError = 2131034425;
			
			// aapt resource value: 0x7f05013a
			public const int alvonix = 2131034426;
			
			// aapt resource value: 0x7f05003b
			public const int app_name = 2131034171;
			
			// aapt resource value: 0x7f05013b
			public const int app_subscription = 2131034427;
			
			// aapt resource value: 0x7f05013c
			public const int app_subscription_description = 2131034428;
			
			// aapt resource value: 0x7f05013d
			public const int audio_book_generator_dialog_not_enough_credits = 2131034429;
			
			// aapt resource value: 0x7f05013e
			public const int audio_book_generator_dialog_title = 2131034430;
			
			// aapt resource value: 0x7f05013f
			public const int audiobook_dialog_title = 2131034431;
			
			// aapt resource value: 0x7f050140
			public const int audiobook_menu_item = 2131034432;
			
			// aapt resource value: 0x7f050014
			public const int auth_client_needs_enabling_title = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int auth_client_needs_installation_title = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int auth_client_needs_update_title = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int auth_client_play_services_err_notification_msg = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int auth_client_requested_by_msg = 2131034136;
			
			// aapt resource value: 0x7f050013
			public const int auth_client_using_bad_version_title = 2131034131;
			
			// aapt resource value: 0x7f050141
			public const int authentication_failed = 2131034433;
			
			// aapt resource value: 0x7f050142
			public const int btn_selectlanguage = 2131034434;
			
			// aapt resource value: 0x7f050143
			public const int buildAudioBook = 2131034435;
			
			// aapt resource value: 0x7f050144
			public const int cancel = 2131034436;
			
			// aapt resource value: 0x7f050145
			public const int cant_give_no_credits = 2131034437;
			
			// aapt resource value: 0x7f050146
			public const int changeFontSizeDialog_title = 2131034438;
			
			// aapt resource value: 0x7f050147
			public const int close = 2131034439;
			
			// aapt resource value: 0x7f050024
			public const int common_google_play_services_enable_button = 2131034148;
			
			// aapt resource value: 0x7f050023
			public const int common_google_play_services_enable_text = 2131034147;
			
			// aapt resource value: 0x7f050022
			public const int common_google_play_services_enable_title = 2131034146;
			
			// aapt resource value: 0x7f05001d
			public const int common_google_play_services_error_notification_requested_by_msg = 2131034141;
			
			// aapt resource value: 0x7f050021
			public const int common_google_play_services_install_button = 2131034145;
			
			// aapt resource value: 0x7f05001f
			public const int common_google_play_services_install_text_phone = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int common_google_play_services_install_text_tablet = 2131034144;
			
			// aapt resource value: 0x7f05001e
			public const int common_google_play_services_install_title = 2131034142;
			
			// aapt resource value: 0x7f05002a
			public const int common_google_play_services_invalid_account_text = 2131034154;
			
			// aapt resource value: 0x7f050029
			public const int common_google_play_services_invalid_account_title = 2131034153;
			
			// aapt resource value: 0x7f05001c
			public const int common_google_play_services_needs_enabling_title = 2131034140;
			
			// aapt resource value: 0x7f050028
			public const int common_google_play_services_network_error_text = 2131034152;
			
			// aapt resource value: 0x7f050027
			public const int common_google_play_services_network_error_title = 2131034151;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_notification_needs_installation_title = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int common_google_play_services_notification_needs_update_title = 2131034139;
			
			// aapt resource value: 0x7f050019
			public const int common_google_play_services_notification_ticker = 2131034137;
			
			// aapt resource value: 0x7f05002b
			public const int common_google_play_services_unknown_issue = 2131034155;
			
			// aapt resource value: 0x7f05002e
			public const int common_google_play_services_unsupported_date_text = 2131034158;
			
			// aapt resource value: 0x7f05002d
			public const int common_google_play_services_unsupported_text = 2131034157;
			
			// aapt resource value: 0x7f05002c
			public const int common_google_play_services_unsupported_title = 2131034156;
			
			// aapt resource value: 0x7f05002f
			public const int common_google_play_services_update_button = 2131034159;
			
			// aapt resource value: 0x7f050026
			public const int common_google_play_services_update_text = 2131034150;
			
			// aapt resource value: 0x7f050025
			public const int common_google_play_services_update_title = 2131034149;
			
			// aapt resource value: 0x7f050148
			public const int common_no = 2131034440;
			
			// aapt resource value: 0x7f050149
			public const int common_ok = 2131034441;
			
			// aapt resource value: 0x7f050030
			public const int common_signin_button_text = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int common_signin_button_text_long = 2131034161;
			
			// aapt resource value: 0x7f05014a
			public const int common_yes = 2131034442;
			
			// aapt resource value: 0x7f05014b
			public const int convert_to_alvonix_voice = 2131034443;
			
			// aapt resource value: 0x7f05014c
			public const int convert_to_offline_tts = 2131034444;
			
			// aapt resource value: 0x7f05014d
			public const int converted_to_alvonix = 2131034445;
			
			// aapt resource value: 0x7f05014e
			public const int converted_to_alvonix_error = 2131034446;
			
			// aapt resource value: 0x7f05014f
			public const int cupon_verification_fail = 2131034447;
			
			// aapt resource value: 0x7f050150
			public const int cupon_verification_success = 2131034448;
			
			// aapt resource value: 0x7f050151
			public const int delete_file = 2131034449;
			
			// aapt resource value: 0x7f050152
			public const int delete_project = 2131034450;
			
			// aapt resource value: 0x7f050153
			public const int detect_language = 2131034451;
			
			// aapt resource value: 0x7f050154
			public const int done = 2131034452;
			
			// aapt resource value: 0x7f050155
			public const int download = 2131034453;
			
			// aapt resource value: 0x7f050156
			public const int end = 2131034454;
			
			// aapt resource value: 0x7f050157
			public const int exitConfirmMessage = 2131034455;
			
			// aapt resource value: 0x7f050158
			public const int exitConfirmTitle = 2131034456;
			
			// aapt resource value: 0x7f050159
			public const int failDownload = 2131034457;
			
			// aapt resource value: 0x7f05015a
			public const int fail_create_audiobook = 2131034458;
			
			// aapt resource value: 0x7f05015b
			public const int file_options_alert = 2131034459;
			
			// aapt resource value: 0x7f05015c
			public const int free = 2131034460;
			
			// aapt resource value: 0x7f05003e
			public const int ga_trackingId = 2131034174;
			
			// aapt resource value: 0x7f05015d
			public const int getOldProjects = 2131034461;
			
			// aapt resource value: 0x7f050069
			public const int global_go_offline = 2131034217;
			
			// aapt resource value: 0x7f050067
			public const int global_go_online = 2131034215;
			
			// aapt resource value: 0x7f050066
			public const int global_no_internet = 2131034214;
			
			// aapt resource value: 0x7f050068
			public const int global_offline_message = 2131034216;
			
			// aapt resource value: 0x7f05006b
			public const int global_quit = 2131034219;
			
			// aapt resource value: 0x7f05006a
			public const int global_wait_for_internet = 2131034218;
			
			// aapt resource value: 0x7f05015e
			public const int globalschanged_loginfailed = 2131034462;
			
			// aapt resource value: 0x7f05015f
			public const int googleLicense = 2131034463;
			
			// aapt resource value: 0x7f050160
			public const int goto_listen = 2131034464;
			
			// aapt resource value: 0x7f05003d
			public const int hello_world = 2131034173;
			
			// aapt resource value: 0x7f0500be
			public const int help_about = 2131034302;
			
			// aapt resource value: 0x7f0500c1
			public const int help_about_privacy = 2131034305;
			
			// aapt resource value: 0x7f0500c2
			public const int help_about_terms = 2131034306;
			
			// aapt resource value: 0x7f0500bd
			public const int help_contact = 2131034301;
			
			// aapt resource value: 0x7f0500c0
			public const int help_contact_hint_message = 2131034304;
			
			// aapt resource value: 0x7f0500c3
			public const int help_contact_invalid_email = 2131034307;
			
			// aapt resource value: 0x7f0500c4
			public const int help_contact_message_too_short = 2131034308;
			
			// aapt resource value: 0x7f0500bf
			public const int help_contact_reason = 2131034303;
			
			// aapt resource value: 0x7f0500c5
			public const int help_contact_ticket_submit_error = 2131034309;
			
			// aapt resource value: 0x7f0500c6
			public const int help_contact_ticket_submit_ok = 2131034310;
			
			// aapt resource value: 0x7f0500bc
			public const int help_instructions = 2131034300;
			
			// aapt resource value: 0x7f050161
			public const int help_requestSupport = 2131034465;
			
			// aapt resource value: 0x7f050162
			public const int howToCreateNewProject_content = 2131034466;
			
			// aapt resource value: 0x7f050163
			public const int howToCreateNewProject_title = 2131034467;
			
			// aapt resource value: 0x7f050164
			public const int invalidEmail = 2131034468;
			
			// aapt resource value: 0x7f050165
			public const int invalidTicket = 2131034469;
			
			// aapt resource value: 0x7f050166
			public const int invalidUsernameOrPassword = 2131034470;
			
			// aapt resource value: 0x7f050167
			public const int invalid_cupon = 2131034471;
			
			// aapt resource value: 0x7f050168
			public const int label_none = 2131034472;
			
			// aapt resource value: 0x7f050169
			public const int label_phone_engine = 2131034473;
			
			// aapt resource value: 0x7f05016a
			public const int label_projectnameinput = 2131034474;
			
			// aapt resource value: 0x7f05016b
			public const int label_selectlanguage = 2131034475;
			
			// aapt resource value: 0x7f05016c
			public const int label_translatefrom = 2131034476;
			
			// aapt resource value: 0x7f05016d
			public const int label_tts_engine = 2131034477;
			
			// aapt resource value: 0x7f05016e
			public const int label_voice = 2131034478;
			
			// aapt resource value: 0x7f05016f
			public const int later = 2131034479;
			
			// aapt resource value: 0x7f050036
			public const int library_name = 2131034166;
			
			// aapt resource value: 0x7f050170
			public const int listen_page = 2131034480;
			
			// aapt resource value: 0x7f050038
			public const int loading_content = 2131034168;
			
			// aapt resource value: 0x7f050037
			public const int loading_title = 2131034167;
			
			// aapt resource value: 0x7f050171
			public const int loading_waitingForNetwork = 2131034481;
			
			// aapt resource value: 0x7f050172
			public const int loginNotAllowed = 2131034482;
			
			// aapt resource value: 0x7f050074
			public const int login_facebook_login_failed = 2131034228;
			
			// aapt resource value: 0x7f050076
			public const int login_first_name = 2131034230;
			
			// aapt resource value: 0x7f050075
			public const int login_invalidEmailOrPass = 2131034229;
			
			// aapt resource value: 0x7f050077
			public const int login_last_name = 2131034231;
			
			// aapt resource value: 0x7f05007d
			public const int login_loading_fetching_old_projects = 2131034237;
			
			// aapt resource value: 0x7f05007c
			public const int login_locked = 2131034236;
			
			// aapt resource value: 0x7f05007a
			public const int login_new_user_email_exists = 2131034234;
			
			// aapt resource value: 0x7f050079
			public const int login_new_user_not_allowed = 2131034233;
			
			// aapt resource value: 0x7f05006d
			public const int login_no_internet_connection_content = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int login_no_internet_connection_retry = 2131034222;
			
			// aapt resource value: 0x7f05006c
			public const int login_no_internet_connection_title = 2131034220;
			
			// aapt resource value: 0x7f05006f
			public const int login_quit_app = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int login_quit_app_message = 2131034224;
			
			// aapt resource value: 0x7f050078
			public const int login_request_error = 2131034232;
			
			// aapt resource value: 0x7f05007b
			public const int login_user_not_found = 2131034235;
			
			// aapt resource value: 0x7f050173
			public const int majorUpdateDescription = 2131034483;
			
			// aapt resource value: 0x7f050174
			public const int maximum_file_size = 2131034484;
			
			// aapt resource value: 0x7f050175
			public const int menu_goOnline = 2131034485;
			
			// aapt resource value: 0x7f050176
			public const int menu_goToProjects = 2131034486;
			
			// aapt resource value: 0x7f050064
			public const int menu_help = 2131034212;
			
			// aapt resource value: 0x7f050060
			public const int menu_home = 2131034208;
			
			// aapt resource value: 0x7f050177
			public const int menu_listendocument_bold = 2131034487;
			
			// aapt resource value: 0x7f050178
			public const int menu_listendocument_fontsize = 2131034488;
			
			// aapt resource value: 0x7f050179
			public const int menu_listendocument_invertcolors = 2131034489;
			
			// aapt resource value: 0x7f05017a
			public const int menu_listendocument_translation = 2131034490;
			
			// aapt resource value: 0x7f05017b
			public const int menu_options = 2131034491;
			
			// aapt resource value: 0x7f050061
			public const int menu_settings = 2131034209;
			
			// aapt resource value: 0x7f050063
			public const int menu_shop = 2131034211;
			
			// aapt resource value: 0x7f05017c
			public const int menu_star = 2131034492;
			
			// aapt resource value: 0x7f05017d
			public const int menu_voxBoox = 2131034493;
			
			// aapt resource value: 0x7f050062
			public const int menu_voxbox = 2131034210;
			
			// aapt resource value: 0x7f05017e
			public const int messageMinimumLength = 2131034494;
			
			// aapt resource value: 0x7f05017f
			public const int message_create_audiobook = 2131034495;
			
			// aapt resource value: 0x7f050002
			public const int mr_media_route_button_content_description = 2131034114;
			
			// aapt resource value: 0x7f050004
			public const int mr_media_route_chooser_searching = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int mr_media_route_chooser_title = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int mr_media_route_controller_disconnect = 2131034117;
			
			// aapt resource value: 0x7f050000
			public const int mr_system_route_name = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int mr_user_route_category_name = 2131034113;
			
			// aapt resource value: 0x7f050072
			public const int newVersion_content = 2131034226;
			
			// aapt resource value: 0x7f050073
			public const int newVersion_content_must_upgrade = 2131034227;
			
			// aapt resource value: 0x7f050071
			public const int newVersion_title = 2131034225;
			
			// aapt resource value: 0x7f050180
			public const int newproject_activity_pop_title = 2131034496;
			
			// aapt resource value: 0x7f050181
			public const int no = 2131034497;
			
			// aapt resource value: 0x7f050182
			public const int no_items = 2131034498;
			
			// aapt resource value: 0x7f050183
			public const int no_ready_files_toast = 2131034499;
			
			// aapt resource value: 0x7f050184
			public const int not_allowed_click_to_upgrade_title = 2131034500;
			
			// aapt resource value: 0x7f050185
			public const int notification_quit = 2131034501;
			
			// aapt resource value: 0x7f05003a
			public const int oauth_warning = 2131034170;
			
			// aapt resource value: 0x7f050186
			public const int offlineLogin = 2131034502;
			
			// aapt resource value: 0x7f050187
			public const int ok = 2131034503;
			
			// aapt resource value: 0x7f050188
			public const int page = 2131034504;
			
			// aapt resource value: 0x7f050189
			public const int pages_block = 2131034505;
			
			// aapt resource value: 0x7f05018a
			public const int pages_block_description = 2131034506;
			
			// aapt resource value: 0x7f05018b
			public const int percentRead = 2131034507;
			
			// aapt resource value: 0x7f05018c
			public const int pref_summary_account_subscription = 2131034508;
			
			// aapt resource value: 0x7f05018d
			public const int pref_summary_account_subscription_none = 2131034509;
			
			// aapt resource value: 0x7f05018e
			public const int pref_title_account_pages_left = 2131034510;
			
			// aapt resource value: 0x7f05018f
			public const int pref_title_ui_default_language = 2131034511;
			
			// aapt resource value: 0x7f050190
			public const int pref_title_ui_font_size = 2131034512;
			
			// aapt resource value: 0x7f050191
			public const int pref_title_voice_speed = 2131034513;
			
			// aapt resource value: 0x7f0500e1
			public const int projectDetailsExProject_convert_to_alvonix = 2131034337;
			
			// aapt resource value: 0x7f0500df
			public const int projectDetailsExProject_convert_to_alvonix_error = 2131034335;
			
			// aapt resource value: 0x7f0500e0
			public const int projectDetailsExProject_convert_to_alvonix_ok = 2131034336;
			
			// aapt resource value: 0x7f0500e7
			public const int projectDetailsExProject_create_audiobook_dialog_content = 2131034343;
			
			// aapt resource value: 0x7f0500e6
			public const int projectDetailsExProject_create_audiobook_dialog_title = 2131034342;
			
			// aapt resource value: 0x7f0500ea
			public const int projectDetailsExProject_create_audiobook_name_dialog_title = 2131034346;
			
			// aapt resource value: 0x7f0500e8
			public const int projectDetailsExProject_create_audiobook_no_files = 2131034344;
			
			// aapt resource value: 0x7f0500e9
			public const int projectDetailsExProject_create_audiobook_not_all_files_ok = 2131034345;
			
			// aapt resource value: 0x7f0500ee
			public const int projectDetailsExProject_create_audiobook_not_allowed_dialog_content = 2131034350;
			
			// aapt resource value: 0x7f0500ed
			public const int projectDetailsExProject_create_audiobook_not_allowed_dialog_title = 2131034349;
			
			// aapt resource value: 0x7f0500ec
			public const int projectDetailsExProject_create_audiobook_save_error = 2131034348;
			
			// aapt resource value: 0x7f0500eb
			public const int projectDetailsExProject_create_audiobook_saved_to = 2131034347;
			
			// aapt resource value: 0x7f0500e5
			public const int projectDetailsExProject_creation_time = 2131034341;
			
			// aapt resource value: 0x7f0500de
			public const int projectDetailsExProject_no_offline_tts = 2131034334;
			
			// aapt resource value: 0x7f0500e4
			public const int projectDetailsExProject_not_translated = 2131034340;
			
			// aapt resource value: 0x7f0500e3
			public const int projectDetailsExProject_project_name = 2131034339;
			
			// aapt resource value: 0x7f0500e2
			public const int projectDetailsExProject_reading_speed = 2131034338;
			
			// aapt resource value: 0x7f0500dc
			public const int projectDetailsNewProject_created = 2131034332;
			
			// aapt resource value: 0x7f0500da
			public const int projectDetailsNewProject_editing_options = 2131034330;
			
			// aapt resource value: 0x7f0500d3
			public const int projectDetailsNewProject_generated_name = 2131034323;
			
			// aapt resource value: 0x7f0500dd
			public const int projectDetailsNewProject_name_too_short = 2131034333;
			
			// aapt resource value: 0x7f0500db
			public const int projectDetailsNewProject_save_error = 2131034331;
			
			// aapt resource value: 0x7f0500d8
			public const int projectDetailsNewProject_select_voice_dialog_title = 2131034328;
			
			// aapt resource value: 0x7f0500d9
			public const int projectDetailsNewProject_title_editing_options = 2131034329;
			
			// aapt resource value: 0x7f0500d7
			public const int projectDetailsNewProject_translation_not_avaliable = 2131034327;
			
			// aapt resource value: 0x7f0500d4
			public const int projectDetailsNewProject_tts_engine = 2131034324;
			
			// aapt resource value: 0x7f0500d6
			public const int projectDetailsNewProject_tts_engine_android = 2131034326;
			
			// aapt resource value: 0x7f0500d5
			public const int projectDetailsNewProject_tts_engine_alvonix = 2131034325;
			
			// aapt resource value: 0x7f0500f6
			public const int projectDetails_tab_details_title = 2131034358;
			
			// aapt resource value: 0x7f0500fd
			public const int projectDetails_tab_listen_bold = 2131034365;
			
			// aapt resource value: 0x7f0500fb
			public const int projectDetails_tab_listen_error_playing = 2131034363;
			
			// aapt resource value: 0x7f0500fa
			public const int projectDetails_tab_listen_file_not_ready = 2131034362;
			
			// aapt resource value: 0x7f0500ff
			public const int projectDetails_tab_listen_invert_colors = 2131034367;
			
			// aapt resource value: 0x7f0500fc
			public const int projectDetails_tab_listen_text_size = 2131034364;
			
			// aapt resource value: 0x7f0500f9
			public const int projectDetails_tab_listen_title = 2131034361;
			
			// aapt resource value: 0x7f0500fe
			public const int projectDetails_tab_listen_translation = 2131034366;
			
			// aapt resource value: 0x7f0500f8
			public const int projectDetails_tab_pages_page = 2131034360;
			
			// aapt resource value: 0x7f0500f7
			public const int projectDetails_tab_pages_title = 2131034359;
			
			// aapt resource value: 0x7f0500f4
			public const int projectDetails_title_creation = 2131034356;
			
			// aapt resource value: 0x7f0500f1
			public const int projectDetails_title_engine = 2131034353;
			
			// aapt resource value: 0x7f0500f2
			public const int projectDetails_title_name = 2131034354;
			
			// aapt resource value: 0x7f0500ef
			public const int projectDetails_title_source = 2131034351;
			
			// aapt resource value: 0x7f0500f3
			public const int projectDetails_title_speed = 2131034355;
			
			// aapt resource value: 0x7f0500f5
			public const int projectDetails_title_translation = 2131034357;
			
			// aapt resource value: 0x7f0500f0
			public const int projectDetails_title_voice = 2131034352;
			
			// aapt resource value: 0x7f0500c7
			public const int projectFileSource_DRM_content = 2131034311;
			
			// aapt resource value: 0x7f0500cb
			public const int projectFileSource_camera_error = 2131034315;
			
			// aapt resource value: 0x7f0500c8
			public const int projectFileSource_file_password = 2131034312;
			
			// aapt resource value: 0x7f0500d2
			public const int projectFileSource_file_too_large = 2131034322;
			
			// aapt resource value: 0x7f0500ce
			public const int projectFileSource_free_text_error = 2131034318;
			
			// aapt resource value: 0x7f0500cd
			public const int projectFileSource_free_text_hint = 2131034317;
			
			// aapt resource value: 0x7f0500d1
			public const int projectFileSource_google_drive_error_authenticating = 2131034321;
			
			// aapt resource value: 0x7f0500cf
			public const int projectFileSource_google_drive_error_downloading = 2131034319;
			
			// aapt resource value: 0x7f0500d0
			public const int projectFileSource_google_drive_error_fetching = 2131034320;
			
			// aapt resource value: 0x7f0500cc
			public const int projectFileSource_no_camera_available = 2131034316;
			
			// aapt resource value: 0x7f0500ca
			public const int projectFileSource_url_dialog_error = 2131034314;
			
			// aapt resource value: 0x7f0500c9
			public const int projectFileSource_url_dialog_title = 2131034313;
			
			// aapt resource value: 0x7f05011e
			public const int projectFile_action_convert_to_offline = 2131034398;
			
			// aapt resource value: 0x7f05011a
			public const int projectFile_action_delete = 2131034394;
			
			// aapt resource value: 0x7f05011f
			public const int projectFile_action_get_credits = 2131034399;
			
			// aapt resource value: 0x7f05011b
			public const int projectFile_action_listen = 2131034395;
			
			// aapt resource value: 0x7f05011c
			public const int projectFile_action_retry = 2131034396;
			
			// aapt resource value: 0x7f05011d
			public const int projectFile_action_retry_all = 2131034397;
			
			// aapt resource value: 0x7f050119
			public const int projectFile_action_title = 2131034393;
			
			// aapt resource value: 0x7f050121
			public const int projectFile_credits_content = 2131034401;
			
			// aapt resource value: 0x7f050120
			public const int projectFile_credits_title = 2131034400;
			
			// aapt resource value: 0x7f050192
			public const int projectTextEditingOptions_from_page_title = 2131034514;
			
			// aapt resource value: 0x7f050193
			public const int projectTextEditingOptions_invalid_value = 2131034515;
			
			// aapt resource value: 0x7f050194
			public const int projectTextEditingOptions_lines_bottom_title = 2131034516;
			
			// aapt resource value: 0x7f050106
			public const int projectTextEditingOptions_lines_category = 2131034374;
			
			// aapt resource value: 0x7f050195
			public const int projectTextEditingOptions_lines_top_title = 2131034517;
			
			// aapt resource value: 0x7f050118
			public const int projectTextEditingOptions_not_allowed_dialog_content = 2131034392;
			
			// aapt resource value: 0x7f050117
			public const int projectTextEditingOptions_not_allowed_dialog_title = 2131034391;
			
			// aapt resource value: 0x7f050113
			public const int projectTextEditingOptions_options_angle_brackets_summery = 2131034387;
			
			// aapt resource value: 0x7f050112
			public const int projectTextEditingOptions_options_angle_brackets_title = 2131034386;
			
			// aapt resource value: 0x7f05010b
			public const int projectTextEditingOptions_options_category = 2131034379;
			
			// aapt resource value: 0x7f050111
			public const int projectTextEditingOptions_options_curly_brackets_summery = 2131034385;
			
			// aapt resource value: 0x7f050110
			public const int projectTextEditingOptions_options_curly_brackets_title = 2131034384;
			
			// aapt resource value: 0x7f05010d
			public const int projectTextEditingOptions_options_links_summery = 2131034381;
			
			// aapt resource value: 0x7f05010c
			public const int projectTextEditingOptions_options_links_title = 2131034380;
			
			// aapt resource value: 0x7f05010f
			public const int projectTextEditingOptions_options_parentheses_summery = 2131034383;
			
			// aapt resource value: 0x7f05010e
			public const int projectTextEditingOptions_options_parentheses_title = 2131034382;
			
			// aapt resource value: 0x7f050115
			public const int projectTextEditingOptions_options_square_brackets_summery = 2131034389;
			
			// aapt resource value: 0x7f050114
			public const int projectTextEditingOptions_options_square_brackets_title = 2131034388;
			
			// aapt resource value: 0x7f05010a
			public const int projectTextEditingOptions_pages_bottom_lines_dialog_title = 2131034378;
			
			// aapt resource value: 0x7f050109
			public const int projectTextEditingOptions_pages_bottom_lines_title = 2131034377;
			
			// aapt resource value: 0x7f050101
			public const int projectTextEditingOptions_pages_category = 2131034369;
			
			// aapt resource value: 0x7f050103
			public const int projectTextEditingOptions_pages_from_dialog_title = 2131034371;
			
			// aapt resource value: 0x7f050102
			public const int projectTextEditingOptions_pages_from_title = 2131034370;
			
			// aapt resource value: 0x7f050105
			public const int projectTextEditingOptions_pages_to_dialog_title = 2131034373;
			
			// aapt resource value: 0x7f050104
			public const int projectTextEditingOptions_pages_to_title = 2131034372;
			
			// aapt resource value: 0x7f050108
			public const int projectTextEditingOptions_pages_top_lines_dialog_title = 2131034376;
			
			// aapt resource value: 0x7f050107
			public const int projectTextEditingOptions_pages_top_lines_title = 2131034375;
			
			// aapt resource value: 0x7f050100
			public const int projectTextEditingOptions_title = 2131034368;
			
			// aapt resource value: 0x7f050196
			public const int projectTextEditingOptions_to_page_title = 2131034518;
			
			// aapt resource value: 0x7f050116
			public const int projectTextEditingOptions_value_not_num = 2131034390;
			
			// aapt resource value: 0x7f050098
			public const int project_delete = 2131034264;
			
			// aapt resource value: 0x7f05009a
			public const int project_delete_error = 2131034266;
			
			// aapt resource value: 0x7f050099
			public const int project_delete_success = 2131034265;
			
			// aapt resource value: 0x7f050197
			public const int project_details_activity_add_file = 2131034519;
			
			// aapt resource value: 0x7f050198
			public const int project_details_activity_alvonix_ledgend = 2131034520;
			
			// aapt resource value: 0x7f050199
			public const int project_details_activity_delete_project_are_you_sure = 2131034521;
			
			// aapt resource value: 0x7f05019a
			public const int project_details_activity_delete_project_failed = 2131034522;
			
			// aapt resource value: 0x7f05019b
			public const int project_details_activity_delete_project_success = 2131034523;
			
			// aapt resource value: 0x7f05019c
			public const int project_details_activity_no_tts_engine_are_available = 2131034524;
			
			// aapt resource value: 0x7f05019d
			public const int project_details_activity_not_enough_credits_desc = 2131034525;
			
			// aapt resource value: 0x7f05019e
			public const int project_details_activity_not_enough_credits_offline = 2131034526;
			
			// aapt resource value: 0x7f05019f
			public const int project_details_activity_not_enough_credits_title = 2131034527;
			
			// aapt resource value: 0x7f0501a0
			public const int project_file_made_audiobook = 2131034528;
			
			// aapt resource value: 0x7f0501a1
			public const int project_file_made_audiobook_progress = 2131034529;
			
			// aapt resource value: 0x7f0501a2
			public const int project_files_not_ready_error = 2131034530;
			
			// aapt resource value: 0x7f05009e
			public const int project_menu_audiobook = 2131034270;
			
			// aapt resource value: 0x7f05009d
			public const int project_menu_delete = 2131034269;
			
			// aapt resource value: 0x7f05009c
			public const int project_menu_edit = 2131034268;
			
			// aapt resource value: 0x7f05009b
			public const int project_menu_listen = 2131034267;
			
			// aapt resource value: 0x7f0501a3
			public const int projectfilesource_camera_not_available = 2131034531;
			
			// aapt resource value: 0x7f0501a4
			public const int projectfilesource_drm_message = 2131034532;
			
			// aapt resource value: 0x7f0501a5
			public const int projectfilesource_example_url = 2131034533;
			
			// aapt resource value: 0x7f0501a6
			public const int projectfilesource_invalid_url = 2131034534;
			
			// aapt resource value: 0x7f0501a7
			public const int projectfilesource_min_text_length = 2131034535;
			
			// aapt resource value: 0x7f0501a8
			public const int projectfilesource_problem_in_download = 2131034536;
			
			// aapt resource value: 0x7f0501a9
			public const int projectfilesource_problem_in_media = 2131034537;
			
			// aapt resource value: 0x7f0501aa
			public const int projectfilessource_title_pdf_password = 2131034538;
			
			// aapt resource value: 0x7f0501ab
			public const int projectfilessource_title_url = 2131034539;
			
			// aapt resource value: 0x7f0500a3
			public const int projects_error_getting_from_db = 2131034275;
			
			// aapt resource value: 0x7f0500a1
			public const int projects_help_dialog_content = 2131034273;
			
			// aapt resource value: 0x7f0500a2
			public const int projects_help_dialog_instructions = 2131034274;
			
			// aapt resource value: 0x7f0500a0
			public const int projects_help_dialog_title = 2131034272;
			
			// aapt resource value: 0x7f05009f
			public const int projects_menu_add = 2131034271;
			
			// aapt resource value: 0x7f0501ac
			public const int purchase_verification_failure_ticket = 2131034540;
			
			// aapt resource value: 0x7f050081
			public const int rating_later = 2131034241;
			
			// aapt resource value: 0x7f0501ad
			public const int rating_negative_btn_caption = 2131034541;
			
			// aapt resource value: 0x7f0501ae
			public const int rating_neutral_btn_caption = 2131034542;
			
			// aapt resource value: 0x7f050082
			public const int rating_never = 2131034242;
			
			// aapt resource value: 0x7f0501af
			public const int rating_popup_content = 2131034543;
			
			// aapt resource value: 0x7f0501b0
			public const int rating_popup_title = 2131034544;
			
			// aapt resource value: 0x7f0501b1
			public const int rating_positive_btn_caption = 2131034545;
			
			// aapt resource value: 0x7f05007f
			public const int rating_text = 2131034239;
			
			// aapt resource value: 0x7f05007e
			public const int rating_title = 2131034238;
			
			// aapt resource value: 0x7f050080
			public const int rating_yes = 2131034240;
			
			// aapt resource value: 0x7f0501b2
			public const int readFAQ = 2131034546;
			
			// aapt resource value: 0x7f0501b3
			public const int reading_speed = 2131034547;
			
			// aapt resource value: 0x7f0501b4
			public const int redeem_cupon = 2131034548;
			
			// aapt resource value: 0x7f0501b5
			public const int requestError = 2131034549;
			
			// aapt resource value: 0x7f0501b6
			public const int retry = 2131034550;
			
			// aapt resource value: 0x7f0501b7
			public const int retry_all_not_ready = 2131034551;
			
			// aapt resource value: 0x7f0501b8
			public const int save = 2131034552;
			
			// aapt resource value: 0x7f0501b9
			public const int select_voice = 2131034553;
			
			// aapt resource value: 0x7f050085
			public const int settings_account_pages_left = 2131034245;
			
			// aapt resource value: 0x7f050084
			public const int settings_account_subscription = 2131034244;
			
			// aapt resource value: 0x7f050086
			public const int settings_account_subscription_expired = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int settings_account_subscription_summery = 2131034247;
			
			// aapt resource value: 0x7f050083
			public const int settings_account_title = 2131034243;
			
			// aapt resource value: 0x7f05008b
			public const int settings_auto_play = 2131034251;
			
			// aapt resource value: 0x7f05008f
			public const int settings_auto_play_next_page_summary = 2131034255;
			
			// aapt resource value: 0x7f05008e
			public const int settings_auto_play_next_page_title = 2131034254;
			
			// aapt resource value: 0x7f05008d
			public const int settings_auto_play_project_summary = 2131034253;
			
			// aapt resource value: 0x7f05008c
			public const int settings_auto_play_project_title = 2131034252;
			
			// aapt resource value: 0x7f050097
			public const int settings_offline_tts_title = 2131034263;
			
			// aapt resource value: 0x7f050090
			public const int settings_ui = 2131034256;
			
			// aapt resource value: 0x7f050093
			public const int settings_ui_bold_summary = 2131034259;
			
			// aapt resource value: 0x7f050092
			public const int settings_ui_bold_title = 2131034258;
			
			// aapt resource value: 0x7f050091
			public const int settings_ui_font_size_title = 2131034257;
			
			// aapt resource value: 0x7f050095
			public const int settings_ui_invert_colors_summary = 2131034261;
			
			// aapt resource value: 0x7f050094
			public const int settings_ui_invert_colors_title = 2131034260;
			
			// aapt resource value: 0x7f050096
			public const int settings_ui_locale_title = 2131034262;
			
			// aapt resource value: 0x7f050089
			public const int settings_voice_default_voice_title = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int settings_voice_speed_title = 2131034250;
			
			// aapt resource value: 0x7f050088
			public const int settings_voice_title = 2131034248;
			
			// aapt resource value: 0x7f0501ba
			public const int shop_failure = 2131034554;
			
			// aapt resource value: 0x7f0501bb
			public const int shop_fb_failure = 2131034555;
			
			// aapt resource value: 0x7f0501bc
			public const int shop_fb_success = 2131034556;
			
			// aapt resource value: 0x7f0500a6
			public const int shop_purchase_error = 2131034278;
			
			// aapt resource value: 0x7f0500a7
			public const int shop_purchase_error_ticket = 2131034279;
			
			// aapt resource value: 0x7f0500a5
			public const int shop_purchase_success = 2131034277;
			
			// aapt resource value: 0x7f0501bd
			public const int shop_success = 2131034557;
			
			// aapt resource value: 0x7f0500a4
			public const int shop_validating_purchase = 2131034276;
			
			// aapt resource value: 0x7f0501be
			public const int source_btn_from_camera = 2131034558;
			
			// aapt resource value: 0x7f0501bf
			public const int source_btn_from_file = 2131034559;
			
			// aapt resource value: 0x7f0501c0
			public const int source_btn_from_free_text = 2131034560;
			
			// aapt resource value: 0x7f0501c1
			public const int source_btn_from_gallery = 2131034561;
			
			// aapt resource value: 0x7f0501c2
			public const int source_btn_from_google_drive = 2131034562;
			
			// aapt resource value: 0x7f0501c3
			public const int source_btn_from_url = 2131034563;
			
			// aapt resource value: 0x7f0500b4
			public const int store_buy_error = 2131034292;
			
			// aapt resource value: 0x7f0500b5
			public const int store_connection_error = 2131034293;
			
			// aapt resource value: 0x7f0501c4
			public const int store_connection_fail = 2131034564;
			
			// aapt resource value: 0x7f0500b6
			public const int store_cupon_cupon_failed = 2131034294;
			
			// aapt resource value: 0x7f0500b7
			public const int store_cupon_cupon_redeemed = 2131034295;
			
			// aapt resource value: 0x7f0500b9
			public const int store_cupon_dialog_title = 2131034297;
			
			// aapt resource value: 0x7f0500b8
			public const int store_cupon_invalid_cupon = 2131034296;
			
			// aapt resource value: 0x7f0500b1
			public const int store_facebook_description = 2131034289;
			
			// aapt resource value: 0x7f0500b3
			public const int store_facebook_error = 2131034291;
			
			// aapt resource value: 0x7f0500b0
			public const int store_facebook_name = 2131034288;
			
			// aapt resource value: 0x7f0500b2
			public const int store_facebook_ok = 2131034290;
			
			// aapt resource value: 0x7f0500a8
			public const int store_free = 2131034280;
			
			// aapt resource value: 0x7f0500ad
			public const int store_plus_description = 2131034285;
			
			// aapt resource value: 0x7f0500af
			public const int store_plus_error = 2131034287;
			
			// aapt resource value: 0x7f0500ac
			public const int store_plus_name = 2131034284;
			
			// aapt resource value: 0x7f0500ae
			public const int store_plus_ok = 2131034286;
			
			// aapt resource value: 0x7f0501c5
			public const int store_promotion_subscription_body = 2131034565;
			
			// aapt resource value: 0x7f0501c6
			public const int store_promotion_subscription_title = 2131034566;
			
			// aapt resource value: 0x7f0500a9
			public const int store_sale = 2131034281;
			
			// aapt resource value: 0x7f0500bb
			public const int store_special_subscription_offer_dialog_content = 2131034299;
			
			// aapt resource value: 0x7f0500ba
			public const int store_special_subscription_offer_dialog_title = 2131034298;
			
			// aapt resource value: 0x7f0500ab
			public const int store_tapjoy_description = 2131034283;
			
			// aapt resource value: 0x7f0500aa
			public const int store_tapjoy_name = 2131034282;
			
			// aapt resource value: 0x7f0501c7
			public const int submit = 2131034567;
			
			// aapt resource value: 0x7f0501c8
			public const int success_toast = 2131034568;
			
			// aapt resource value: 0x7f0501c9
			public const int tab_author = 2131034569;
			
			// aapt resource value: 0x7f0501ca
			public const int tab_authors = 2131034570;
			
			// aapt resource value: 0x7f0501cb
			public const int tab_details = 2131034571;
			
			// aapt resource value: 0x7f0501cc
			public const int tab_genre = 2131034572;
			
			// aapt resource value: 0x7f0501cd
			public const int tab_listen = 2131034573;
			
			// aapt resource value: 0x7f0501ce
			public const int tab_pages = 2131034574;
			
			// aapt resource value: 0x7f0501cf
			public const int tab_saved = 2131034575;
			
			// aapt resource value: 0x7f0501d0
			public const int tab_search = 2131034576;
			
			// aapt resource value: 0x7f0501d1
			public const int textEditingOptionsAdvance_not_allowed_message = 2131034577;
			
			// aapt resource value: 0x7f0501d2
			public const int textEditingOptionsAdvance_not_allowed_title = 2131034578;
			
			// aapt resource value: 0x7f0501d3
			public const int ticketOk = 2131034579;
			
			// aapt resource value: 0x7f0501d4
			public const int title_save = 2131034580;
			
			// aapt resource value: 0x7f0501d5
			public const int toast_cannotTranslateToEspeak = 2131034581;
			
			// aapt resource value: 0x7f0501d6
			public const int toast_namelengthrequirements = 2131034582;
			
			// aapt resource value: 0x7f0501d7
			public const int toast_projectcouldnotbesaved = 2131034583;
			
			// aapt resource value: 0x7f0501d8
			public const int toast_projectsaved = 2131034584;
			
			// aapt resource value: 0x7f0501d9
			public const int toastmessage_documentended = 2131034585;
			
			// aapt resource value: 0x7f0501da
			public const int toastmessage_documenterror = 2131034586;
			
			// aapt resource value: 0x7f0501db
			public const int translated_text_summary_from = 2131034587;
			
			// aapt resource value: 0x7f0501dc
			public const int translated_text_summary_to = 2131034588;
			
			// aapt resource value: 0x7f0501dd
			public const int tts_subscription = 2131034589;
			
			// aapt resource value: 0x7f0501de
			public const int tts_subscription_description = 2131034590;
			
			// aapt resource value: 0x7f0501df
			public const int unknown_error = 2131034591;
			
			// aapt resource value: 0x7f0501e0
			public const int updateAvailable = 2131034592;
			
			// aapt resource value: 0x7f0501e1
			public const int updateDescription = 2131034593;
			
			// aapt resource value: 0x7f0501e2
			public const int userEmailExists = 2131034594;
			
			// aapt resource value: 0x7f050128
			public const int vb_book_author = 2131034408;
			
			// aapt resource value: 0x7f05012a
			public const int vb_book_details = 2131034410;
			
			// aapt resource value: 0x7f050129
			public const int vb_book_listen = 2131034409;
			
			// aapt resource value: 0x7f05012d
			public const int vb_book_listen_no_section = 2131034413;
			
			// aapt resource value: 0x7f05012c
			public const int vb_book_prepare_file_title = 2131034412;
			
			// aapt resource value: 0x7f05012f
			public const int vb_book_reload_content = 2131034415;
			
			// aapt resource value: 0x7f05012e
			public const int vb_book_reload_title = 2131034414;
			
			// aapt resource value: 0x7f05012b
			public const int vb_book_similar = 2131034411;
			
			// aapt resource value: 0x7f050123
			public const int vb_read = 2131034403;
			
			// aapt resource value: 0x7f050126
			public const int vb_search_authors = 2131034406;
			
			// aapt resource value: 0x7f050124
			public const int vb_search_latest = 2131034404;
			
			// aapt resource value: 0x7f050125
			public const int vb_search_my_books = 2131034405;
			
			// aapt resource value: 0x7f050127
			public const int vb_search_no_results = 2131034407;
			
			// aapt resource value: 0x7f0501e3
			public const int voted_to_get_credits = 2131034595;
			
			// aapt resource value: 0x7f050122
			public const int voxboox = 2131034402;
			
			// aapt resource value: 0x7f050065
			public const int alvonix_tts_converter = 2131034213;
			
			// aapt resource value: 0x7f050032
			public const int wallet_buy_button_place_holder = 2131034162;
			
			// aapt resource value: 0x7f0501e4
			public const int watchVideo = 2131034596;
			
			// aapt resource value: 0x7f0501e5
			public const int yes = 2131034597;
			
			// aapt resource value: 0x7f0501e6
			public const int yes_exclamation = 2131034598;
			
			/// <summary>
			/// Accessing the string table triggers the id update before any string id is used.
			/// </summary>
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		/// <summary>
		/// Style and theme ids. The underscores stand in for the dots in the style names, since
		/// dots cannot appear in a C# identifier; for example, Theme_AppCompat_Light refers to the
		/// style Theme.AppCompat.Light.
		/// </summary>
		public class Style {
			
			// aapt resource value: 0x7f060099
			public const int AppBaseTheme = 2131099801;
			
			// aapt resource value: 0x7f06009a
			public const int AppTheme = 2131099802;
			
			// aapt resource value: 0x7f0600a1
			public const int DefaultActivityLayout = 2131099809;
			
			// aapt resource value: 0x7f0600b2
			public const int NavigationPages = 2131099826;
			
			// aapt resource value: 0x7f060067
			public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131099751;
			
			// aapt resource value: 0x7f060071
			public const int TextAppearance_AppCompat_Base_SearchResult = 2131099761;
			
			// aapt resource value: 0x7f060073
			public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131099763;
			
			// aapt resource value: 0x7f060072
			public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131099762;
			
			// aapt resource value: 0x7f06006d
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131099758;
			
			// aapt resource value: 0x7f060074
			public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131099764;
			
			// aapt resource value: 0x7f060076
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131099766;
			
			// aapt resource value: 0x7f060075
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131099765;
			
			// aapt resource value: 0x7f06006f
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131099760;
			
			// aapt resource value: 0x7f060039
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131099705;
			
			// aapt resource value: 0x7f060038
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131099704;
			
			// aapt resource value: 0x7f060034
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131099701;
			
			// aapt resource value: 0x7f060037
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131099703;
			
			// aapt resource value: 0x7f060036
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131099702;
			
			// aapt resource value: 0x7f06001e
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131099678;
			
			// aapt resource value: 0x7f06000a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131099658;
			
			// aapt resource value: 0x7f06000c
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131099660;
			
			// aapt resource value: 0x7f060009
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131099657;
			
			// aapt resource value: 0x7f06000b
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131099659;
			
			// aapt resource value: 0x7f060022
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131099682;
			
			// aapt resource value: 0x7f060024
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131099684;
			
			// aapt resource value: 0x7f060021
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131099681;
			
			// aapt resource value: 0x7f060023
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131099683;
			
			// aapt resource value: 0x7f060058
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131099736;
			
			// aapt resource value: 0x7f06005a
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131099738;
			
			// aapt resource value: 0x7f06005c
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131099740;
			
			// aapt resource value: 0x7f060059
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131099737;
			
			// aapt resource value: 0x7f06005b
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131099739;
			
			// aapt resource value: 0x7f060055
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131099733;
			
			// aapt resource value: 0x7f060057
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131099735;
			
			// aapt resource value: 0x7f060054
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131099732;
			
			// aapt resource value: 0x7f060056
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131099734;
			
			// aapt resource value: 0x7f060065
			public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131099749;
			
			// aapt resource value: 0x7f060025
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131099685;
			
			// aapt resource value: 0x7f060032
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131099699;
			
			// aapt resource value: 0x7f060066
			public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131099750;
			
			// aapt resource value: 0x7f06002c
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131099692;
			
			// aapt resource value: 0x7f06007b
			public const int Theme_AppCompat = 2131099771;
			
			// aapt resource value: 0x7f060087
			public const int Theme_AppCompat_Base_CompactMenu = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131099784;
			
			// aapt resource value: 0x7f060080
			public const int Theme_AppCompat_CompactMenu = 2131099776;
			
			// aapt resource value: 0x7f060081
			public const int Theme_AppCompat_CompactMenu_Dialog = 2131099777;
			
			// aapt resource value: 0x7f06007e
			public const int Theme_AppCompat_DialogWhenLarge = 2131099774;
			
			// aapt resource value: 0x7f06007c
			public const int Theme_AppCompat_Light = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public const int Theme_AppCompat_Light_DarkActionBar = 2131099773;
			
			// aapt resource value: 0x7f06007f
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131099775;
			
			// aapt resource value: 0x7f060082
			public const int Theme_Base = 2131099778;
			
			// aapt resource value: 0x7f060084
			public const int Theme_Base_AppCompat = 2131099780;
			
			// aapt resource value: 0x7f06008b
			public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131099787;
			
			// aapt resource value: 0x7f06008c
			public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131099788;
			
			// aapt resource value: 0x7f060089
			public const int Theme_Base_AppCompat_DialogWhenLarge = 2131099785;
			
			// aapt resource value: 0x7f06008d
			public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131099789;
			
			// aapt resource value: 0x7f060085
			public const int Theme_Base_AppCompat_Light = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131099782;
			
			// aapt resource value: 0x7f06008a
			public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131099786;
			
			// aapt resource value: 0x7f06008e
			public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131099790;
			
			// aapt resource value: 0x7f060083
			public const int Theme_Base_Light = 2131099779;
			
			// aapt resource value: 0x7f06008f
			public const int Theme_IAPTheme = 2131099791;
			
			// aapt resource value: 0x7f060002
			public const int Theme_MediaRouter = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int Theme_MediaRouter_Light = 2131099651;
			
			// aapt resource value: 0x7f0600a0
			public const int Theme_Alvonix = 2131099808;
			
			// aapt resource value: 0x7f0600b1
			public const int Alvonix = 2131099825;
			
			// aapt resource value: 0x7f0600a7
			public const int Alvonix_Dialog = 2131099815;
			
			// aapt resource value: 0x7f0600ae
			public const int Alvonix_Divider = 2131099822;
			
			// aapt resource value: 0x7f0600a2
			public const int Alvonix_TabContent = 2131099810;
			
			// aapt resource value: 0x7f0600a3
			public const int Alvonix_TabContent_TextTab = 2131099811;
			
			// aapt resource value: 0x7f0600a4
			public const int Alvonix_TabContent_TextTab_Darker = 2131099812;
			
			// aapt resource value: 0x7f0600a5
			public const int Alvonix_TabContent_TextTab_Darker_Padded = 2131099813;
			
			// aapt resource value: 0x7f0600a6
			public const int Alvonix_TabContent_TextTab_Padded = 2131099814;
			
			// aapt resource value: 0x7f0600a8
			public const int Alvonix_Text = 2131099816;
			
			// aapt resource value: 0x7f0600ac
			public const int Alvonix_Text_Big = 2131099820;
			
			// aapt resource value: 0x7f0600ad
			public const int Alvonix_Text_Bold = 2131099821;
			
			// aapt resource value: 0x7f0600a9
			public const int Alvonix_Text_Button = 2131099817;
			
			// aapt resource value: 0x7f0600aa
			public const int Alvonix_Text_Normal = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int Alvonix_Text_Property = 2131099819;
			
			// aapt resource value: 0x7f0600af
			public const int Alvonix_Text_Small = 2131099823;
			
			// aapt resource value: 0x7f0600b0
			public const int Alvonix_Text_xSmall = 2131099824;
			
			// aapt resource value: 0x7f060092
			public const int WalletFragmentDefaultButtonTextAppearance = 2131099794;
			
			// aapt resource value: 0x7f060091
			public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2131099793;
			
			// aapt resource value: 0x7f060090
			public const int WalletFragmentDefaultDetailsTextAppearance = 2131099792;
			
			// aapt resource value: 0x7f060093
			public const int WalletFragmentDefaultStyle = 2131099795;
			
			// aapt resource value: 0x7f060004
			public const int Widget_AppCompat_ActionBar = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int Widget_AppCompat_ActionBar_Solid = 2131099654;
			
			// aapt resource value: 0x7f060015
			public const int Widget_AppCompat_ActionBar_TabBar = 2131099669;
			
			// aapt resource value: 0x7f06001b
			public const int Widget_AppCompat_ActionBar_TabText = 2131099675;
			
			// aapt resource value: 0x7f060018
			public const int Widget_AppCompat_ActionBar_TabView = 2131099672;
			
			// aapt resource value: 0x7f06000f
			public const int Widget_AppCompat_ActionButton = 2131099663;
			
			// aapt resource value: 0x7f060011
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131099665;
			
			// aapt resource value: 0x7f060013
			public const int Widget_AppCompat_ActionButton_Overflow = 2131099667;
			
			// aapt resource value: 0x7f06001f
			public const int Widget_AppCompat_ActionMode = 2131099679;
			
			// aapt resource value: 0x7f06003c
			public const int Widget_AppCompat_ActivityChooserView = 2131099708;
			
			// aapt resource value: 0x7f06003a
			public const int Widget_AppCompat_AutoCompleteTextView = 2131099706;
			
			// aapt resource value: 0x7f06003e
			public const int Widget_AppCompat_Base_ActionBar = 2131099710;
			
			// aapt resource value: 0x7f060040
			public const int Widget_AppCompat_Base_ActionBar_Solid = 2131099712;
			
			// aapt resource value: 0x7f060049
			public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131099721;
			
			// aapt resource value: 0x7f06004f
			public const int Widget_AppCompat_Base_ActionBar_TabText = 2131099727;
			
			// aapt resource value: 0x7f06004c
			public const int Widget_AppCompat_Base_ActionBar_TabView = 2131099724;
			
			// aapt resource value: 0x7f060043
			public const int Widget_AppCompat_Base_ActionButton = 2131099715;
			
			// aapt resource value: 0x7f060045
			public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131099717;
			
			// aapt resource value: 0x7f060047
			public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131099719;
			
			// aapt resource value: 0x7f060052
			public const int Widget_AppCompat_Base_ActionMode = 2131099730;
			
			// aapt resource value: 0x7f060079
			public const int Widget_AppCompat_Base_ActivityChooserView = 2131099769;
			
			// aapt resource value: 0x7f060077
			public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131099767;
			
			// aapt resource value: 0x7f060061
			public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131099745;
			
			// aapt resource value: 0x7f060069
			public const int Widget_AppCompat_Base_ListPopupWindow = 2131099753;
			
			// aapt resource value: 0x7f060063
			public const int Widget_AppCompat_Base_ListView_DropDown = 2131099747;
			
			// aapt resource value: 0x7f060068
			public const int Widget_AppCompat_Base_ListView_Menu = 2131099752;
			
			// aapt resource value: 0x7f06006b
			public const int Widget_AppCompat_Base_PopupMenu = 2131099755;
			
			// aapt resource value: 0x7f06005e
			public const int Widget_AppCompat_Base_ProgressBar = 2131099742;
			
			// aapt resource value: 0x7f06005d
			public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131099741;
			
			// aapt resource value: 0x7f06005f
			public const int Widget_AppCompat_Base_Spinner = 2131099743;
			
			// aapt resource value: 0x7f060028
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131099688;
			
			// aapt resource value: 0x7f060005
			public const int Widget_AppCompat_Light_ActionBar = 2131099653;
			
			// aapt resource value: 0x7f060007
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131099656;
			
			// aapt resource value: 0x7f060016
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131099671;
			
			// aapt resource value: 0x7f06001c
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131099677;
			
			// aapt resource value: 0x7f060019
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131099674;
			
			// aapt resource value: 0x7f060010
			public const int Widget_AppCompat_Light_ActionButton = 2131099664;
			
			// aapt resource value: 0x7f060012
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131099666;
			
			// aapt resource value: 0x7f060014
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131099668;
			
			// aapt resource value: 0x7f060020
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131099680;
			
			// aapt resource value: 0x7f06003d
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131099709;
			
			// aapt resource value: 0x7f06003b
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131099707;
			
			// aapt resource value: 0x7f06003f
			public const int Widget_AppCompat_Light_Base_ActionBar = 2131099711;
			
			// aapt resource value: 0x7f060041
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131099714;
			
			// aapt resource value: 0x7f06004a
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131099723;
			
			// aapt resource value: 0x7f060050
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131099729;
			
			// aapt resource value: 0x7f06004d
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131099726;
			
			// aapt resource value: 0x7f060044
			public const int Widget_AppCompat_Light_Base_ActionButton = 2131099716;
			
			// aapt resource value: 0x7f060046
			public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131099718;
			
			// aapt resource value: 0x7f060048
			public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131099720;
			
			// aapt resource value: 0x7f060053
			public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131099731;
			
			// aapt resource value: 0x7f06007a
			public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131099770;
			
			// aapt resource value: 0x7f060078
			public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131099768;
			
			// aapt resource value: 0x7f060062
			public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131099746;
			
			// aapt resource value: 0x7f06006a
			public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131099754;
			
			// aapt resource value: 0x7f060064
			public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131099748;
			
			// aapt resource value: 0x7f06006c
			public const int Widget_AppCompat_Light_Base_PopupMenu = 2131099756;
			
			// aapt resource value: 0x7f060060
			public const int Widget_AppCompat_Light_Base_Spinner = 2131099744;
			
			// aapt resource value: 0x7f060029
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131099689;
			
			// aapt resource value: 0x7f06002e
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131099694;
			
			// aapt resource value: 0x7f06002b
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131099691;
			
			// aapt resource value: 0x7f060030
			public const int Widget_AppCompat_Light_PopupMenu = 2131099696;
			
			// aapt resource value: 0x7f060027
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131099687;
			
			// aapt resource value: 0x7f06002d
			public const int Widget_AppCompat_ListPopupWindow = 2131099693;
			
			// aapt resource value: 0x7f06002a
			public const int Widget_AppCompat_ListView_DropDown = 2131099690;
			
			// aapt resource value: 0x7f060031
			public const int Widget_AppCompat_ListView_Menu = 2131099697;
			
			// aapt resource value: 0x7f06002f
			public const int Widget_AppCompat_PopupMenu = 2131099695;
			
			// aapt resource value: 0x7f06000e
			public const int Widget_AppCompat_ProgressBar = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131099661;
			
			// aapt resource value: 0x7f060026
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131099686;
			
			// aapt resource value: 0x7f060001
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int Widget_MediaRouter_MediaRouteButton = 2131099648;
			
			// aapt resource value: 0x7f06009b
			public const int Widget_Alvonix_ActionBar = 2131099803;
			
			// aapt resource value: 0x7f06009e
			public const int Widget_Alvonix_ActionBar_TabBar = 2131099806;
			
			// aapt resource value: 0x7f06009f
			public const int Widget_Alvonix_ActionBar_TabText = 2131099807;
			
			// aapt resource value: 0x7f06009d
			public const int Widget_Alvonix_ActionBar_TabView = 2131099805;
			
			// aapt resource value: 0x7f06009c
			public const int Widget_Alvonix_ActionBar_TitleTextStyle = 2131099804;
			
			// aapt resource value: 0x7f060094
			public const int button = 2131099796;
			
			// aapt resource value: 0x7f060096
			public const int button_text_black = 2131099798;
			
			// aapt resource value: 0x7f060098
			public const int descriptor = 2131099800;
			
			// aapt resource value: 0x7f060097
			public const int sectionHeader = 2131099799;
			
			// aapt resource value: 0x7f060095
			public const int tb = 2131099797;
			
			/// <summary>
			/// Accessing the style table triggers the id update before any style id is used.
			/// </summary>
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		/// <summary>
		/// Attribute sets used when reading styled attributes. Each int[] lists attribute ids in
		/// ascending order. Each named constant after an array is an index into that array, not a
		/// resource id. Reordering an array without updating its indexes makes reads return the
		/// wrong attribute.
		/// </summary>
		public class Styleable {
			
			/// <summary>
			/// The ActionBar array has 19 entries, indexes 0 to 18. For example,
			/// ActionBar_background = 10 picks entry 2130772020, which is Attribute.background.
			/// </summary>
			public static int[] ActionBar = new int[] {
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026,
					2130772027,
					2130772028};
			
			// aapt resource value: 10
			public const int ActionBar_background = 10;
			
			// aapt resource value: 12
			public const int ActionBar_backgroundSplit = 12;
			
			// aapt resource value: 11
			public const int ActionBar_backgroundStacked = 11;
			
			// aapt resource value: 13
			public const int ActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 3
			public const int ActionBar_displayOptions = 3;
			
			// aapt resource value: 9
			public const int ActionBar_divider = 9;
			
			// aapt resource value: 1
			public const int ActionBar_height = 1;
			
			// aapt resource value: 14
			public const int ActionBar_homeLayout = 14;
			
			// aapt resource value: 7
			public const int ActionBar_icon = 7;
			
			// aapt resource value: 16
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public const int ActionBar_itemPadding = 18;
			
			// aapt resource value: 8
			public const int ActionBar_logo = 8;
			
			// aapt resource value: 2
			public const int ActionBar_navigationMode = 2;
			
			// aapt resource value: 17
			public const int ActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public const int ActionBar_progressBarStyle = 15;
			
			// aapt resource value: 4
			public const int ActionBar_subtitle = 4;
			
			// aapt resource value: 6
			public const int ActionBar_subtitleTextStyle = 6;
			
			// aapt resource value: 0
			public const int ActionBar_title = 0;
			
			// aapt resource value: 5
			public const int ActionBar_titleTextStyle = 5;
			
			/// <summary>
			/// A single framework attribute, so its only valid index is 0.
			/// </summary>
			public static int[] ActionBarLayout = new int[] {
					16842931};
			
			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			/// <summary>
			/// The ActionBarWindow array has 7 entries. For example,
			/// ActionBarWindow_windowFixedHeightMajor = 6 picks 2130771979, which is
			/// Attribute.windowFixedHeightMajor.
			/// </summary>
			public static int[] ActionBarWindow = new int[] {
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			// aapt resource value: 0
			public const int ActionBarWindow_windowActionBar = 0;
			
			// aapt resource value: 1
			public const int ActionBarWindow_windowActionBarOverlay = 1;
			
			// aapt resource value: 6
			public const int ActionBarWindow_windowFixedHeightMajor = 6;
			
			// aapt resource value: 4
			public const int ActionBarWindow_windowFixedHeightMinor = 4;
			
			// aapt resource value: 3
			public const int ActionBarWindow_windowFixedWidthMajor = 3;
			
			// aapt resource value: 5
			public const int ActionBarWindow_windowFixedWidthMinor = 5;
			
			// aapt resource value: 2
			public const int ActionBarWindow_windowSplitActionBar = 2;
			
			/// <summary>
			/// A single framework attribute, read at index 0.
			/// </summary>
			public static int[] ActionMenuItemView = new int[] {
					16843071};
			
			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;
			
			/// <summary>
			/// This field has no initializer and is not assigned in this class, so it holds null
			/// here.
			/// </summary>
			public static int[] ActionMenuView;
			
			/// <summary>
			/// The ActionMode array has 5 entries. For example, ActionMode_backgroundSplit = 4
			/// picks 2130772022, which is Attribute.backgroundSplit.
			/// </summary>
			public static int[] ActionMode = new int[] {
					2130772011,
					2130772015,
					2130772016,
					2130772020,
					2130772022};
			
			// aapt resource value: 3
			public const int ActionMode_background = 3;
			
			// aapt resource value: 4
			public const int ActionMode_backgroundSplit = 4;
			
			// aapt resource value: 0
			public const int ActionMode_height = 0;
			
			// aapt resource value: 2
			public const int ActionMode_subtitleTextStyle = 2;
			
			// aapt resource value: 1
			public const int ActionMode_titleTextStyle = 1;
			
			/// <summary>
			/// Two entries. Index 0 is initialActivityCount (2130772079) and index 1 is
			/// expandActivityOverflowButtonDrawable (2130772080).
			/// </summary>
			public static int[] ActivityChooserView = new int[] {
					2130772079,
					2130772080};
			
			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;
			
			/// <summary>
			/// Three entries. AdsAttrs_adUnitId = 2 picks 2130772085, which is Attribute.adUnitId.
			/// </summary>
			public static int[] AdsAttrs = new int[] {
					2130772083,
					2130772084,
					2130772085};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			/// <summary>
			/// A single entry. textAllCaps is read at index 0.
			/// </summary>
			public static int[] CompatTextView = new int[] {
					2130772082};
			
			// aapt resource value: 0
			public const int CompatTextView_textAllCaps = 0;
			
			/// <summary>
			/// Three entries. LinearLayoutICS_showDividers = 1 picks 2130772058, which is
			/// Attribute.showDividers.
			/// </summary>
			public static int[] LinearLayoutICS = new int[] {
					2130772019,
					2130772058,
					2130772059};
			
			// aapt resource value: 0
			public const int LinearLayoutICS_divider = 0;
			
			// aapt resource value: 2
			public const int LinearLayoutICS_dividerPadding = 2;
			
			// aapt resource value: 1
			public const int LinearLayoutICS_showDividers = 1;
			
			/// <summary>
			/// The MapAttrs array has 14 entries. For example, MapAttrs_cameraZoom = 5 picks
			/// 2130772091, which is Attribute.cameraZoom.
			/// </summary>
			public static int[] MapAttrs = new int[] {
					2130772086,
					2130772087,
					2130772088,
					2130772089,
					2130772090,
					2130772091,
					2130772092,
					2130772093,
					2130772094,
					2130772095,
					2130772096,
					2130772097,
					2130772098,
					2130772099};
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			/// <summary>
			/// The framework attributes come first because their ids are smaller than the app's,
			/// which keeps the array ascending. MediaRouteButton_externalRouteEnabledDrawable = 2
			/// picks 2130771968.
			/// </summary>
			public static int[] MediaRouteButton = new int[] {
					16843071,
					16843072,
					2130771968};
			
			// aapt resource value: 1
			public const int MediaRouteButton_android_minHeight = 1;
			
			// aapt resource value: 0
			public const int MediaRouteButton_android_minWidth = 0;
			
			// aapt resource value: 2
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			
			/// <summary>
			/// Six framework attributes, addressed by the MenuGroup_ indexes 0 to 5.
			/// </summary>
			public static int[] MenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			// aapt resource value: 5
			public const int MenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public const int MenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int MenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public const int MenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int MenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public const int MenuGroup_android_visible = 2;
			
			/// <summary>
			/// Seventeen entries. The app attributes sit at indexes 13 to 16 after the framework
			/// ones. For example, MenuItem_showAsAction = 13 picks 2130772050.
			/// </summary>
			public static int[] MenuItem = new int[] {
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
					2130772050,
					2130772051,
					2130772052,
					2130772053};
			
			// aapt resource value: 14
			public const int MenuItem_actionLayout = 14;
			
			// aapt resource value: 16
			public const int MenuItem_actionProviderClass = 16;
			
			// aapt resource value: 15
			public const int MenuItem_actionViewClass = 15;
			
			// aapt resource value: 9
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public const int MenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public const int MenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public const int MenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public const int MenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public const int MenuItem_android_id = 2;
			
			// aapt resource value: 5
			public const int MenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public const int MenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public const int MenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public const int MenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public const int MenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int MenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public const int MenuItem_android_visible = 4;
			
			// aapt resource value: 13
			public const int MenuItem_showAsAction = 13;
			
			/// <summary>
			/// Eight framework attributes, addressed by the MenuView_ indexes 0 to 7.
			/// </summary>
			public static int[] MenuView = new int[] {
					16842926,
					16843052,
					16843053,
					16843054,
					16843055,
					16843056,
					16843057,
					16843829};
			
			// aapt resource value: 4
			public const int MenuView_android_headerBackground = 4;
			
			// aapt resource value: 2
			public const int MenuView_android_horizontalDivider = 2;
			
			// aapt resource value: 5
			public const int MenuView_android_itemBackground = 5;
			
			// aapt resource value: 6
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 1
			public const int MenuView_android_itemTextAppearance = 1;
			
			// aapt resource value: 7
			public const int MenuView_android_preserveIconSpacing = 7;
			
			// aapt resource value: 3
			public const int MenuView_android_verticalDivider = 3;
			
			// aapt resource value: 0
			public const int MenuView_android_windowAnimationStyle = 0;
			
			/// <summary>
			/// Five entries. SearchView_queryHint = 4 picks 2130772064, which is
			/// Attribute.queryHint.
			/// </summary>
			public static int[] SearchView = new int[] {
					16843039,
					16843296,
					16843364,
					2130772063,
					2130772064};
			
			// aapt resource value: 2
			public const int SearchView_android_imeOptions = 2;
			
			// aapt resource value: 1
			public const int SearchView_android_inputType = 1;
			
			// aapt resource value: 0
			public const int SearchView_android_maxWidth = 0;
			
			// aapt resource value: 3
			public const int SearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SearchView_queryHint = 4;
			
			/// <summary>
			/// Ten entries: six framework attributes, then four app attributes. For example,
			/// Spinner_prompt = 6 picks 2130772054.
			/// </summary>
			public static int[] Spinner = new int[] {
					16842927,
					16843125,
					16843126,
					16843362,
					16843436,
					16843437,
					2130772054,
					2130772055,
					2130772056,
					2130772057};
			
			// aapt resource value: 4
			public const int Spinner_android_dropDownHorizontalOffset = 4;
			
			// aapt resource value: 1
			public const int Spinner_android_dropDownSelector = 1;
			
			// aapt resource value: 5
			public const int Spinner_android_dropDownVerticalOffset = 5;
			
			// aapt resource value: 3
			public const int Spinner_android_dropDownWidth = 3;
			
			// aapt resource value: 0
			public const int Spinner_android_gravity = 0;
			
			// aapt resource value: 2
			public const int Spinner_android_popupBackground = 2;
			
			// aapt resource value: 9
			public const int Spinner_disableChildrenWhenDisabled = 9;
			
			// aapt resource value: 8
			public const int Spinner_popupPromptView = 8;
			
			// aapt resource value: 6
			public const int Spinner_prompt = 6;
			
			// aapt resource value: 7
			public const int Spinner_spinnerMode = 7;
			
			/// <summary>
			/// Six entries. Theme_popupMenuStyle = 2 picks 2130772046, which is
			/// Attribute.popupMenuStyle.
			/// </summary>
			public static int[] Theme = new int[] {
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049};
			
			// aapt resource value: 0
			public const int Theme_actionDropDownStyle = 0;
			
			// aapt resource value: 1
			public const int Theme_dropdownListPreferredItemHeight = 1;
			
			// aapt resource value: 5
			public const int Theme_listChoiceBackgroundIndicator = 5;
			
			// aapt resource value: 4
			public const int Theme_panelMenuListTheme = 4;
			
			// aapt resource value: 3
			public const int Theme_panelMenuListWidth = 3;
			
			// aapt resource value: 2
			public const int Theme_popupMenuStyle = 2;
			
			/// <summary>
			/// Three entries. View_paddingEnd = 2 picks 2130772030, which is Attribute.paddingEnd.
			/// </summary>
			public static int[] View = new int[] {
					16842970,
					2130772029,
					2130772030};
			
			// aapt resource value: 0
			public const int View_android_focusable = 0;
			
			// aapt resource value: 2
			public const int View_paddingEnd = 2;
			
			// aapt resource value: 1
			public const int View_paddingStart = 1;
			
			/// <summary>
			/// Four entries. WalletFragmentOptions_environment = 1 picks 2130772101, which is
			/// Attribute.environment.
			/// </summary>
			public static int[] WalletFragmentOptions = new int[] {
					2130772100,
					2130772101,
					2130772102,
					2130772103};
			
			// aapt resource value: 1
			public const int WalletFragmentOptions_environment = 1;
			
			// aapt resource value: 3
			public const int WalletFragmentOptions_fragmentMode = 3;
			
			// aapt resource value: 2
			public const int WalletFragmentOptions_fragmentStyle = 2;
			
			// aapt resource value: 0
			public const int WalletFragmentOptions_theme = 0;
			
			/// <summary>
			/// Eleven entries. WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10 picks the
			/// last one, 2130772114.
			/// </summary>
			public static int[] WalletFragmentStyle = new int[] {
					2130772104,
					2130772105,
					2130772106,
					2130772107,
					2130772108,
					2130772109,
					2130772110,
					2130772111,
					2130772112,
					2130772113,
					2130772114};
			
			// aapt resource value: 3
			public const int WalletFragmentStyle_buyButtonAppearance = 3;
			
			// aapt resource value: 0
			public const int WalletFragmentStyle_buyButtonHeight = 0;
			
			// aapt resource value: 2
			public const int WalletFragmentStyle_buyButtonText = 2;
			
			// aapt resource value: 1
			public const int WalletFragmentStyle_buyButtonWidth = 1;
			
			// aapt resource value: 6
			public const int WalletFragmentStyle_maskedWalletDetailsBackground = 6;
			
			// aapt resource value: 8
			public const int WalletFragmentStyle_maskedWalletDetailsButtonBackground = 8;
			
			// aapt resource value: 7
			public const int WalletFragmentStyle_maskedWalletDetailsButtonTextAppearance = 7;
			
			// aapt resource value: 5
			public const int WalletFragmentStyle_maskedWalletDetailsHeaderTextAppearance = 5;
			
			// aapt resource value: 10
			public const int WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10;
			
			// aapt resource value: 9
			public const int WalletFragmentStyle_maskedWalletDetailsLogoTextColor = 9;
			
			// aapt resource value: 4
			public const int WalletFragmentStyle_maskedWalletDetailsTextAppearance = 4;
			
			/// <summary>
			/// Accessing the styleable table triggers the id update before any attribute array is
			/// read.
			/// </summary>
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
		
		/// <summary>
		/// Xml resource ids. preferences is the settings screen hierarchy that SettingsActivity
		/// loads with AddPreferencesFromResource.
		/// </summary>
		public class Xml {
			
			// aapt resource value: 0x7f0e0000
			public const int preferences = 2131623936;
			
			/// <summary>
			/// Accessing the xml table triggers the id update before the preference id is used.
			/// </summary>
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
