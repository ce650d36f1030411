/*
 * Does-nothing scheduler: enqueued work is discarded unrun, Errors returns a new empty list on
 * every read, and visual feedback is never required.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torrito.Appliances.ViewModels
{
	public class DummyDeviceScheduler: IDeviceScheduler
	{
		public List<WorkItem> Errors { get { return new List<WorkItem>(); } }
		public bool IsVisualUserFeedbackRequired { get { return false; } }

		public DummyDeviceScheduler()
		{
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public void Dispose()
		{
			PropertyChanged = null;
		}

		public void Enqueue(WorkItem workItem, Func<Task> task, bool visualUserFeedback = false) { }
		public void Cancel() {}
	}
}
