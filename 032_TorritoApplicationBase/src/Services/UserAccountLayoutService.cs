using Torrito.Application.Base.Services.Interfaces;
using Torrito.Core.Cloud.Interfaces;

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// Builds the user account form layout from the sign-up service, the country details and the environment.
    /// </summary>
    public class UserAccountLayoutService : IUserAccountLayoutService
    {
        private readonly ISignUpService _signUpService;
        private readonly ICountryDetailsRepository _countryDetailsRepository;
        private readonly IEnvironmentService _environmentService;

        public UserAccountLayoutService(ISignUpService signUpService, ICountryDetailsRepository countryDetailsRepository, IEnvironmentService environmentService)
        {
            _signUpService = signUpService;
            _countryDetailsRepository = countryDetailsRepository;
            _environmentService = environmentService;
        }
    }
}
