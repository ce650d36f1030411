using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;

namespace Torrito.Application.Base.Services.Interfaces
{
    /// <summary>
    /// The layout of the user account form for the user's country.
    /// </summary>
    public interface IUserAccountLayoutService
    {
        /// <summary>
        /// The form's sections in order, each its localized title and the fields shown in the view
        /// asked for (sign-up, or viewing and editing the account).
        /// </summary>
        Task<IList<KeyValuePair<string, List<UserFormField>>>> GetLayoutItemsAsync(UserFormFieldAvailabilityEnum view);
    }
}
