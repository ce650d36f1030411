using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Model.Model.Cm7BeansList;

namespace Torrito.Core.Cloud.Interfaces
{
    /// <summary>
    /// The coffee beans a CM7 coffee maker knows, each with its shop material ids and its texts
    /// per language.
    /// </summary>
    public interface ICm7BeansListProviderService
    {
        Task<IList<Cm7BeansListItem>> GetBeansWithLocalizationsAsync();
    }
}
