/*
 * A demo fill-level view model that passes its fabrication number, presets, enable flags and
 * detergent names unchanged to the base. It passes null as the final base argument. Saving a fill
 * level only shows the demo-mode toast.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Core.Adapters;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices.ProtocolTwinDos;
using Torrito.Core.Serialization;
using System.Threading.Tasks;

namespace Torrito.Appliances.ViewModels
{
    public class TwinDosDemoFillLevelViewModel : TwinDosFillLevelViewModel
    {
        public TwinDosDemoFillLevelViewModel(IMainThreadDispatcher mainThreadDispatcher, IRestClient client, string fabricationNumber, int presetFill1, int presetFill2, bool enableFill1, bool enableFill2, string det1, string det2)
            : base(mainThreadDispatcher, client, fabricationNumber, presetFill1, presetFill2, enableFill1, enableFill2, det1, det2,null)
        {
        }

        public override  Task SetFillLevel()
        {
            // The toast comes from the global app context's toast service, then a completed task
            // lets callers continue without any request being sent.
            GlobalAppContext.Instance.ToastService.ShowDemoModeToast();
            return Task.FromResult(0);
        }
    }
}
