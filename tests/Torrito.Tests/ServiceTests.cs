/*
 * Checks the service screen without Android. The Pro factory must create ServiceModule, and the
 * view model from the locator must have three sections holding 1, 2 and 2 items. The partner text
 * spans three lines, and the contact section lists a phone action before an e-mail action.
 */
using System.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.ViewModels.List;
using Torrito.Service;
using Xunit;

namespace Torrito.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ServiceScreen_ShowsPartnerHoursAndContactSections()
        {
            Assert.IsType<ServiceModule>(new BaseModulesFactory(ApplicationGestalt.Application_Pro, null).CreateModule<IServiceModule>());
            var sections = new ServiceViewModelLocator().CreateViewModelInstance<ServiceViewModel>().sectionViewModels;
            Assert.Equal(new[] { 1, 2, 2 }, sections.Select(s => s.ListItems.Count));
            Assert.Equal(3, ((ListItemTextViewModel)sections[0].ListItems[0]).Text.Split('\n').Length);
            Assert.Equal(new[] { ListItemActionType.CallPhoneNumber, ListItemActionType.OpenEmailClient }, sections[2].ListItems.Select(i => i.ActionType));
        }
    }
}
