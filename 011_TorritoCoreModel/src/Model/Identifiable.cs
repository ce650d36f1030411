/*
 * Base for objects with an Id of type TId, set at construction; only subclasses can change it.
 */
namespace Torrito.Core.Model.Model
{

	public abstract class Identifiable<TId>
	{
		public TId Id { get; protected set; }

		protected Identifiable (TId id)
		{

			Id = id;
		}
	}
}
