/*
 * Declares a provider of consumable view models, each wired to a checked-changed command, together
 * with the permitted product access types.
 */
using Torrito.Application.Base.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Core.Model.Enums;

namespace Torrito.Order.Services
{
    public interface IConsumableProviderService
    {
        List<ShopProductAccessTypeEnum> AllowedProducts { get; }

        Task<List<ViewModelBase>> GetConsumables(ICommand checkedChanged);
    }
}
