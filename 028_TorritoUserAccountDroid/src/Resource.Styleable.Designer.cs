#pragma warning disable 1591

namespace Torrito.UserAccount.Droid
{
	public partial class Resource
	{
		public partial class Styleable
		{
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
