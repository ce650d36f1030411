using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// Builds the user account form layout from the form the sign-up service reads for the chosen
    /// country's locale.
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

        /// <summary>
        /// The sections with the fields of the view (fields of both views included), titles and
        /// labels localized; a section left without fields is dropped.
        /// </summary>
        public async Task<IList<KeyValuePair<string, List<UserFormField>>>> GetLayoutItemsAsync(UserFormFieldAvailabilityEnum view)
        {
            var form = await _signUpService.GetUserFormAsync(_countryDetailsRepository.GetLocales().ToString());
            var items = new List<KeyValuePair<string, List<UserFormField>>>();
            foreach (var section in form?.Sections ?? Enumerable.Empty<Core.Model.DataModels.UserFormSection>())
            {
                var fields = section.Fields.Where(field => field.View == view || field.View == UserFormFieldAvailabilityEnum.Both).ToList();
                fields.ForEach(field => field.Label = field.Label.Localize());
                if (fields.Count > 0)
                {
                    items.Add(new KeyValuePair<string, List<UserFormField>>(section.SectionName.Localize(), fields));
                }
            }

            return items;
        }
    }
}
