#pragma warning disable 1591

namespace Obberio.UI.Droid {
	
	
	/// <summary>
	/// Wrapper for Android resources.
	/// </summary>
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
