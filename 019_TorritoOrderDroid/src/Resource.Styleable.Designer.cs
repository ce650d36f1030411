#pragma warning disable 1591

namespace Torrito.Order.Droid {
	
	
	/// <summary>
	/// Fassade for your resources.
	/// </summary>
	public partial class Resource {

		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Transition {
			
			// aapt resource value: 0x7f0f0000
			public static int devicedetails_sharedelement_enter = 2131689472;
			
			static Transition() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Transition() {
			}
		}
	}
}
#pragma warning restore 1591
