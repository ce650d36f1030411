/*
 * Runs queued asynchronous device workloads one at a time on a background consumer started by the
 * constructor. Enqueue wraps each delegate with its WorkItem tag and adds it to a blocking queue,
 * and Consumer takes items in order and awaits each under a one-slot semaphore. Start, finish,
 * failure and enqueue are reported through PropertyChanged on the main-thread dispatcher. A
 * WriteToDevice item first drops all waiting items, failed workloads have their WorkItem appended
 * to Errors, and Dispose ends the consumer loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Logging;

namespace Torrito.Appliances.ViewModels
{
	public class DeviceScheduler : IDeviceScheduler
	{
		/// <summary>
		/// Pairs a workload with its WorkItem tag and feedback flag; Id comes from a static counter
		/// shared by every scheduler instance.
		/// </summary>
		private class TorritoDeviceTask
		{
			public WorkItem WorkItem { get; }
			public Func<Task> Workload { get; }

			public bool VisualUserFeedback { get; }

			public ulong Id;
			private static ulong _id;

			public TorritoDeviceTask(WorkItem workItem, Func<Task> workLoad, bool visualUserFeedback = false)
			{
				// Takes the counter's current value, then increments it: the first task gets 0,
				// the next 1.
				Id = _id++;
				WorkItem = workItem;
				Workload = workLoad;
				VisualUserFeedback = visualUserFeedback;
			}

			public override string ToString()
			{
				return $"{nameof(TorritoDeviceTask)}: Workitem {WorkItem}, id {Id}";
			}
		}

		/// <summary>
		/// Default BlockingCollection is FIFO, so items run in the order they were added.
		/// </summary>
		private readonly BlockingCollection<TorritoDeviceTask> _pipeline = new BlockingCollection<TorritoDeviceTask>();
		private IMainThreadDispatcher _mainThreadDispatcher;
		/// <summary>
		/// Null while idle; read by IsVisualUserFeedbackRequired and the enqueue log.
		/// </summary>
		private TorritoDeviceTask _currentActiveTask;

		private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

		private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

		/// <summary>
		/// This class only appends to the list and never clears it.
		/// </summary>
		public List<WorkItem> Errors { get; } = new List<WorkItem>();

		private string ContextName { get; set; } = nameof(DeviceScheduler);
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public DeviceScheduler(IMainThreadDispatcher dispatcher, string contextName)
		{
			ContextName = contextName;
			_mainThreadDispatcher = dispatcher;
			// The returned task is not kept; the consumer exists from construction on, so items
			// can be queued at once.
			Task.Factory.StartNew(Consumer, _cancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
		}

		async Task Consumer()
		{
			foreach (var item in ConsumingItems())
			{
				try
				{
					// Holds the single slot for the whole workload; ClearPipeline also releases
					// it.
					await _semaphore.WaitAsync();
					LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Took {item} from the pipeline and about to start working.");
					var stopwatch = Stopwatch.StartNew();
					_currentActiveTask = item;
					InvokePropertyChanged(SchedulerTaskStarted);
					// Awaited, so the loop takes no next item before this one completes.
					await item.Workload();
					_currentActiveTask = null;
					InvokePropertyChanged(SchedulerTaskFinished);
					// Elapsed.Seconds is only the seconds part, so a 75-second task logs 15.
					LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Finished work on {item}.Took {stopwatch.Elapsed.Seconds}");
					stopwatch.Reset();
					PrintPipeline();
					// Cancellation is checked only after a workload completes without throwing;
					// items still queued are left unrun.
					if (_cancellationTokenSource.IsCancellationRequested)
					{
						LogService.Instance.Info(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Is canceled.");
						return;
					}
				}
				catch (Exception e)
				{
					// A throwing workload is recorded and the loop continues with the next item.
					Errors.Add(item.WorkItem);
					InvokePropertyChanged(SchedulerTaskFailed);
					LogService.Instance.Error(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: {item} failed due to {e}");
				}
				finally
				{
					_currentActiveTask = null;
					ReleaseSemaphore();
				}
			}
		}

		/// <summary>
		/// Blocks until an item arrives; ends when the queue is completed and empty, or disposed.
		/// </summary>
		private IEnumerable<TorritoDeviceTask> ConsumingItems()
		{
			while (true)
			{
				TorritoDeviceTask item;
				try
				{
					if (!_pipeline.TryTake(out item, Timeout.Infinite))
					{
						yield break;
					}
				}
				catch (ObjectDisposedException)
				{
					yield break;
				}
				yield return item;
			}
		}

		private void ReleaseSemaphore()
		{
			try
			{
				// Releasing only at count 0 keeps a repeat call from overfilling the one-slot
				// semaphore.
				if (_semaphore != null && _semaphore.CurrentCount == 0)
				{
					_currentActiveTask = null;
					_semaphore.Release();
				}
			}
			catch (AggregateException a)
			{
				LogService.Instance.Error(nameof(DeviceScheduler), $"Failed to release semaphore {a}");
			}
			catch (SemaphoreFullException f)
			{
				LogService.Instance.Error(nameof(DeviceScheduler), $"Failed to release semaphore {f}");
			}
		}

		public void Cancel()
		{
			_cancellationTokenSource?.Cancel();
		}

		public void Enqueue(WorkItem workItem, Func<Task> task, bool visualUserFeedback = false)
		{
			if (task == null)
			{
				return;
			}
			Enqueue(new TorritoDeviceTask(workItem, task, visualUserFeedback));
		}

		private void Enqueue(TorritoDeviceTask newUpdatingTask)
		{
			// A device write discards every waiting item, so it runs right after the current task.
			if (WorkItem.WriteToDevice == newUpdatingTask.WorkItem)
			{
				ClearPipeline();
			}

			LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Adding {newUpdatingTask} to pipeline");
			LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | Current task {_currentActiveTask?.Id}");
			_pipeline.Add(newUpdatingTask);
			InvokePropertyChanged(SchedulerTaskEnqueued);
		}

		private void ClearPipeline()
		{
			LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Clearing Pipeline");
			// Without a timeout TryTake returns false as soon as the queue is empty.
			while (_pipeline.TryTake(out TorritoDeviceTask t))
			{
				LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Canceled task {t?.Id}");
				InvokePropertyChanged(SchedulerTaskFinished);
			}
			ReleaseSemaphore();
		}

		private void PrintPipeline()
		{
			if (_pipeline.Count == 0)
			{
				LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: No more items left in pipeline");
				return;
			}
			// Each task is printed through its ToString, one per line.
			LogService.Instance.Debug(nameof(DeviceScheduler), $"{GetHashCode()} | {ContextName}: Items left in pipeline: {string.Join("\n", _pipeline.Select(item => item))}");
		}

		public bool IsVisualUserFeedbackRequired
		{
			get
			{
				// True if any waiting task or the running one asked for feedback.
				return _pipeline.Any(task => task.VisualUserFeedback) || (_currentActiveTask != null && _currentActiveTask.VisualUserFeedback);
			}
		}

		public const string SchedulerTaskStarted = nameof(SchedulerTaskStarted);
		public const string SchedulerTaskFinished = nameof(SchedulerTaskFinished);
		public const string SchedulerTaskFailed = nameof(SchedulerTaskFailed);
		public const string SchedulerTaskEnqueued = nameof(SchedulerTaskEnqueued);

		void InvokePropertyChanged(string propertyName)
		{
			// Handlers always run through the dispatcher.
			_mainThreadDispatcher.Invoke(() =>
				PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)));
		}

		public void Dispose()
		{
			// Completing adding before disposal lets the consumer's blocking take return and end
			// the loop.
			_cancellationTokenSource?.Cancel();
			_pipeline?.CompleteAdding();
			_semaphore?.Dispose();
			_pipeline?.Dispose();
			_cancellationTokenSource?.Dispose();
			PropertyChanged = null;
		}
	}
}
