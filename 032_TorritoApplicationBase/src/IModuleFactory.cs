namespace Torrito.Application.Base
{
    public interface IModuleFactory
    {
        /// <summary>
        /// Creates the module that implements <typeparamref name="TModule"/>, or null when the factory knows none.
        /// </summary>
        IModule CreateModule<TModule>() where TModule : IModule;
    }
}
