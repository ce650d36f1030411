using System.Collections.Generic;

namespace Torrito.Application.Droid.Base
{
    /// <summary>
    /// Hands a view model from one screen to the next under a key, where an Android bundle can
    /// only carry strings.
    /// </summary>
    public class ViewModelCache
    {
        private readonly Dictionary<string, object> _viewModels = new Dictionary<string, object>();

        public static ViewModelCache Instance { get; } = new ViewModelCache();

        /// <summary>Keeps the view model under the key; a later one replaces it.</summary>
        public void Put<T>(T viewModel, string key)
        {
            if (key == null)
            {
                return;
            }

            lock (_viewModels)
            {
                _viewModels[key] = viewModel;
            }
        }

        /// <summary>The view model kept under the key, or null when none of that type is there.</summary>
        public T GetViewModel<T>(string key) where T : class
        {
            if (key == null)
            {
                return null;
            }

            lock (_viewModels)
            {
                return _viewModels.TryGetValue(key, out var viewModel) ? viewModel as T : null;
            }
        }
    }
}
