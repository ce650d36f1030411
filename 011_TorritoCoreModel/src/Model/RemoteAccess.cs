/*
 * Holds the cloud status as a raw integer, with no mapping here.
 */
namespace Torrito.Core.Model.Model
{

	public class RemoteAccess
	{
        public int CloudStatus { get; set; }
	}
}
