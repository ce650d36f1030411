/*
 * Holds the cloud and recipes base addresses and the current cloud stage. The constructor fixes
 * both addresses once: an explicit argument wins, then the environment variable. The recipes
 * address otherwise falls back to Recipes/ under the cloud address.
 */
using System;
using Torrito.Core.Cloud;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Core.CloudConnection.Services
{
    /// <summary>
    /// The cloud's addresses come from settings: the values given here, or else the environment
    /// variables TORRITO_CLOUD_URL and TORRITO_RECIPES_URL. The stage the user picks is kept in the
    /// session store.
    /// </summary>
    public class EnvironmentService : IEnvironmentService
    {
        public const string CloudUrlSetting = "TORRITO_CLOUD_URL";
        public const string RecipesUrlSetting = "TORRITO_RECIPES_URL";

        private readonly ISessionStore _sessionStore;

        public EnvironmentService(ISessionStore sessionStore, string restUrl = null, string restRecipesUrl = null)
        {
            _sessionStore = sessionStore;
            RestUrl = restUrl ?? Environment.GetEnvironmentVariable(CloudUrlSetting)
                ?? throw new InvalidOperationException($"No cloud address set; set {CloudUrlSetting}.");
            // With cloud address .../api/ the fallback is .../api/Recipes/; without the slash,
            // .../api gives .../Recipes/.
            RestRecipesUrl = restRecipesUrl ?? Environment.GetEnvironmentVariable(RecipesUrlSetting) ?? new Uri(new Uri(RestUrl), "Recipes/").ToString();
            // An unset or unparsable saved stage leaves CloudStage at the enum's default value.
            if (Enum.TryParse(_sessionStore?.UserCloudStage, out CloudStage stage))
            {
                CloudStage = stage;
            }
        }

        public CloudStage CloudStage { get; private set; }

        public string RestUrl { get; }

        public string RestRecipesUrl { get; }

        public void LoadCloudStage(CloudStage stage)
        {
            CloudStage = stage;
        }

        /// <summary>
        /// Only saves the stage for a later start; CloudStage itself changes only through
        /// LoadCloudStage or the constructor.
        /// </summary>
        public void PersistUserCloudStage(CloudStage stage)
        {
            if (_sessionStore != null)
            {
                _sessionStore.UserCloudStage = stage.ToString();
            }
        }
    }
}
