/*
 * Immutable event data that pairs an IDNSSDService with an int; both are set once in the
 * constructor and read back through P0 and P1.
 */
using IntPtr = System.IntPtr;

using Java.Interop;
using Android.Runtime;



namespace Com.Github.Druk.Dnssd {

	public class BaseEventArgs : global::System.EventArgs {
		private IDNSSDService p0;
		private int p1;

		public BaseEventArgs (IDNSSDService p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}


		public IDNSSDService P0 {
			get { return p0; }
		}

		public int P1 {
			get { return p1; }
		}
	}
}
