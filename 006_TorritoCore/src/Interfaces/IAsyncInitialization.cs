using System.Threading.Tasks;

namespace Torrito.Core.Interfaces
{
    /// <summary>
    /// The interface used for async initialization.
    /// </summary>
    public interface IAsyncInitialization
    {
        /// <summary>
        /// The type which implements this ought to return a Task for initializing within the property "Initialization."
        /// </summary>
        /// <value>
        /// The task tha is undergoing an initialization.
        /// </value>
        Task Initialization { get; }
    }
}
