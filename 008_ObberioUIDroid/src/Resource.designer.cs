#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("Obberio.UI.Droid.Resource", IsApplication=false)]

namespace Obberio.UI.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.3.3.31")]
	public partial class Resource
	{
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f050000
			public const int colorPrimary = 2131034112;
			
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
			public const int drop_down = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int drop_down_white = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int edit_rounded_square_background = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int obberio = 2131165187;
			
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
			
			// aapt resource value: 0x7f090000
			public const int obberio_subtitle_toolbar = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int titleTV = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int toolbarCustomCancelButton = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int toolbarCustomCancelButtonLayout = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int toolbarPairingIcon = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int toolbarPrimaryButton = 2131296261;
			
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
			
			// aapt resource value: 0x7f0c0000
			public const int toolbar = 2131492864;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f0e0000
			public const int icon = 2131623936;
			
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
			
			// aapt resource value: 0x7f100000
			public const int app_name = 2131755008;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
