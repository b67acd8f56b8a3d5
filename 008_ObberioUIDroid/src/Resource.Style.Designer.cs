#pragma warning disable 1591

namespace Obberio.UI.Droid {
	
	
	/// <summary>
	/// Wrapper for Android resources.
	/// </summary>
	public partial class Resource {
		
		public partial class Style {
			
			// aapt resource value: 0x7f110000
			public const int ObberioTheme = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int ObberioTheme_Splash = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int Obberio_BottomNavigationTextStyle = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int Switch = 2131820547;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
