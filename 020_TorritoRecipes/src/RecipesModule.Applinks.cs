using System;
using System.Collections.Generic;
using Torrito.Application.Base.Applinking;

namespace Torrito.Recipes
{
    public partial class RecipesModule
    {
        /// <summary>
        /// The links the module handles: a recipe, a video and a category, each handed to its
        /// callback with the payload as its id. The set is built once, on the first instance read.
        /// </summary>
        private IEnumerable<IApplink> Applinks => _applinks ?? (_applinks = new IApplink[]
        {
            new RecipesApplink("recipe", id => HandleRecipe?.Invoke(id) ?? false),
            new RecipesApplink("video", id => HandleVideo?.Invoke(id) ?? false),
            new RecipesApplink("category", id => HandleCategory?.Invoke(id) ?? false)
        });

        private class RecipesApplink : IApplink
        {
            private readonly Func<string, bool> _handle;

            public RecipesApplink(string action, Func<string, bool> handle)
            {
                Action = action;
                _handle = handle;
            }

            public string Action { get; }

            public bool Execute(object payload) => _handle(payload?.ToString());
        }
    }
}
