#pragma warning disable 1591

namespace MountainsWeather.Droid
{
	/// <summary>
	/// App resources. Contains references to all platform independent, but Android specific resources like strings, icons etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f050000
			public const int colorPrimary = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int colorSecondText = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int white = 2131034114;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f070000
			public const int beskidy = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int bieszczady = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int ic_favorite = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int ic_search = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int ic_settings = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int ic_video = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int pieniny = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int sudety = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int tatry = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int tatryslowackie = 2131165193;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f080000
			public const int about_button = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int action_favorites = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int action_search = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int action_settings = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int camera_image = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int camera_item = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int camera_kind = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int camera_name = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int clear_cache_button = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int contact_button = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int content_frame = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int continue_button = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int favorite_icon = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int night_mode_switch = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int no_items_text = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int player_View = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int privacy_checkbox = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int privacy_policy_button = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int privacy_text = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int range_background = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int range_name = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int rate_button = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int recyclerView = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int search_button = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int search_close_btn = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int search_src_text = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int toolbar = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int toolbar_title = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int web_view = 2131230748;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f0b0000
			public const int activity_camera_image = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int activity_camera_video = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int activity_camera_website = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int activity_main = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int activity_splash = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int fragment_browser = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int fragment_cameras = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int fragment_list = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int fragment_menu = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int fragment_privacy = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int fragment_settings = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int item_camera_image = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int item_camera_video = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int item_mountain_range = 2131427341;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f0c0000
			public const int favorites_menu = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int main_menu = 2131492865;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f0d0000
			public const int ic_launcher = 2131558400;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f0f0000
			public const int about = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int app_name = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int cancel = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int chooser_title_text = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int clear_cache = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int contact = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int doubleback_message = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int favorites = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int night_mode = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int no_favorites = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int ok = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int privacy = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int privacy_accept = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int privacy_continue = 2131689485;
			
			// aapt resource value: 0x7f0f000e
			public const int privacy_text = 2131689486;
			
			// aapt resource value: 0x7f0f000f
			public const int rate_app = 2131689487;
			
			// aapt resource value: 0x7f0f0010
			public const int search = 2131689488;
			
			// aapt resource value: 0x7f0f0011
			public const int sendmail_error = 2131689489;
			
			// aapt resource value: 0x7f0f0012
			public const int settings = 2131689490;
			
			// aapt resource value: 0x7f0f0013
			public const int settings_title = 2131689491;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f100000
			public const int AlertDialogTheme = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int AppTheme = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int AppTheme_Night = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int SplashScreenTheme = 2131755011;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			private Styleable()
			{
			}
		}
		
		public class Xml
		{
			
			// aapt resource value: 0x7f120000
			public const int image_share_filepaths = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int network_security_config = 2131886081;
			
			// aapt resource value: 0x7f120002
			public const int standalone_badge = 2131886082;
			
			// aapt resource value: 0x7f120003
			public const int standalone_badge_gravity_bottom_end = 2131886083;
			
			// aapt resource value: 0x7f120004
			public const int standalone_badge_gravity_bottom_start = 2131886084;
			
			// aapt resource value: 0x7f120005
			public const int standalone_badge_gravity_top_start = 2131886085;
			
			// aapt resource value: 0x7f120006
			public const int standalone_badge_offset = 2131886086;
			
			// aapt resource value: 0x7f120007
			public const int xamarin_essentials_fileprovider_file_paths = 2131886087;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
