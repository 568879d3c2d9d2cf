#pragma warning disable 1591
// Stand-in for the resource class of the Google APIs wrapper library (Google.Apis.Resource), the
// library's own ids that the app's Resource.UpdateIdValues overwrites with the app's. The wrapper
// was built on Eltadex.Xamarin and shares its resources, plus ic_document for the Drive picker.

namespace Google.Apis {
	
	
	/// <summary>
	///  Flat holder for Android resources
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		/// <summary>
		///  Animation resource holder class
		/// </summary>
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public static int fadein = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int fadeout = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int push_left_in = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int push_left_out = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int push_right_in = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int push_right_out = 2130968581;
			
			// aapt resource value: 0x7f040006
			public static int rotation = 2130968582;
			
			// aapt resource value: 0x7f040007
			public static int test = 2130968583;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		/// <summary>
		///  Attribute class
		/// </summary>
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  Color resource holder class
		/// </summary>
		public partial class Color {
			
			// aapt resource value: 0x7f050001
			public static int bg_gray = 2131099649;
			
			// aapt resource value: 0x7f050000
			public static int emphasis = 2131099648;
			
			// aapt resource value: 0x7f050002
			public static int transparent = 2131099650;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		/// <summary>
		///  Drawable resource holder class
		/// </summary>
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int black_button = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int blue_button = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int button_seperator = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int drop_shadow = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int file = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int folder = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int green_button = 2130837510;
			
			// aapt resource value: 0x7f0200ff
			public static int ic_document = 2130837759;
			
			// aapt resource value: 0x7f020007
			public static int ic_v = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int PreferenceItem = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int purple_button = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int red_button = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int section_header = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int tb_corners = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int yellow_button = 2130837517;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		/// <summary>
		///  Resource ids.
		/// </summary>
		public partial class Id {
			
			// aapt resource value: 0x7f060000
			public static int audioPlayerIv15Back = 2131230720;
			
			// aapt resource value: 0x7f060002
			public static int audioPlayerIv15Forward = 2131230722;
			
			// aapt resource value: 0x7f060003
			public static int audioPlayerLoadingProgressBar = 2131230723;
			
			// aapt resource value: 0x7f060001
			public static int audioPlayerPlayPause = 2131230721;
			
			// aapt resource value: 0x7f060005
			public static int audioPlayerProgressText = 2131230725;
			
			// aapt resource value: 0x7f060004
			public static int audioPlayerSeekBar = 2131230724;
			
			// aapt resource value: 0x7f060006
			public static int file_picker_image = 2131230726;
			
			// aapt resource value: 0x7f060007
			public static int file_picker_text = 2131230727;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>
		///  Layout resource holder class
		/// </summary>
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public static int AudioPlayer = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int file_picker_list_item = 2130903041;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>
		///  String resource holder class
		/// </summary>
		public partial class String {
			
			// aapt resource value: 0x7f070001
			public static int Empty = 2131034113;
			
			// aapt resource value: 0x7f070002
			public static int Hello = 2131034114;
			
			// aapt resource value: 0x7f070005
			public static int Important = 2131034117;
			
			// aapt resource value: 0x7f070000
			public static int library_name = 2131034112;
			
			// aapt resource value: 0x7f070004
			public static int loading_content = 2131034116;
			
			// aapt resource value: 0x7f070003
			public static int loading_title = 2131034115;
			
			// aapt resource value: 0x7f070006
			public static int oauth_warning = 2131034118;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		/// <summary>
		///  Style resource holder class
		/// </summary>
		public partial class Style {
			
			// aapt resource value: 0x7f080000
			public static int button = 2131165184;
			
			// aapt resource value: 0x7f080002
			public static int button_text_black = 2131165186;
			
			// aapt resource value: 0x7f080004
			public static int descriptor = 2131165188;
			
			// aapt resource value: 0x7f080003
			public static int sectionHeader = 2131165187;
			
			// aapt resource value: 0x7f080001
			public static int tb = 2131165185;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
