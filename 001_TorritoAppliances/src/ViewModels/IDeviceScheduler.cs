/*
 * Contract for a disposable, change-notifying scheduler that queues async tasks tagged with a
 * WorkItem, exposes an Errors list and a visual feedback flag, and can cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Torrito.Appliances.ViewModels
{
    public interface IDeviceScheduler : INotifyPropertyChanged, IDisposable
    {

        void Enqueue(WorkItem workItem, Func<Task> task, bool visualUserFeedback = false);

        List<WorkItem> Errors { get; }

        bool IsVisualUserFeedbackRequired { get; }

        void Cancel();
    }

    [Flags]
    public enum WorkItem
    {
        /// <summary>
        /// Zero under [Flags], so HasFlag(UpdateAppSpec) is true for every value.
        /// </summary>
        UpdateAppSpec = 0,
        UpdateDevice = 1,
        UpdateMobileControlItem = 2,
        UpdateConsumables = 4,
        UpdateProductList = 8,
        SendUpdateDevice = 16,
        WriteToDevice = 32,
        Delay = 64,
    }
}
