/*
 * Timer item of a formulation step that shows a countdown and lets the user start, pause and stop
 * it. ITimerService owns the running time. The play command registers the timer there, and a
 * background loop polls the service every half second, copies the remaining duration into the item
 * and raises Duration changes. The constructor resumes a loop if the service already knows this
 * timer, so a recreated item picks up a running countdown. Pause, stop and Dispose cancel the
 * loop, and pause and stop also inform the service.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Recipes.Models;
using Torrito.Recipes.Services;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class FormulationStepTimerViewModel : BaseFormulationStepItemViewModel
    {
        private readonly ITimerService _timerService;

        private string _recipeId;

        /// <summary>
        /// Remaining time shown by Duration; it is reset to the timer's full length whenever the
        /// state becomes Stopped.
        /// </summary>
        private TimeSpan _timerDuration;

        /// <summary>
        /// Cancels the current polling loop; a new source is made on each start and disposed on
        /// cancel.
        /// </summary>
        private CancellationTokenSource _timerCancellationSource;

        private TimerState _timerState;

        public string TimerTitle => Timer?.Name;

        public string Duration
        {
            get
            {
                // Hours appear only when they are non-zero: 1 h 5 min 3 s gives 01:05:03, and 4
                // min 7 s gives 04:07.
                return (_timerDuration.Hours > 0)
                    ? string.Format("{0:#00}:{1:00}:{2:00}", _timerDuration.Hours, _timerDuration.Minutes, _timerDuration.Seconds)
                    : string.Format("{0:#00}:{1:00}", _timerDuration.Minutes, _timerDuration.Seconds);
            }
        }

        public TimerState TimerState
        {
            get
            {
                return _timerState;
            }
            set
            {
                if (value == _timerState)
                {
                    return;
                }

                _timerState = value;
                // UpdateTimerState runs before the notice, so a switch to Stopped has already
                // restored the full duration.
                UpdateTimerState();
                RaisePropertyChanged(nameof(TimerState));
            }
        }

        public Torrito.Core.Model.Model.RecipesModels.Timer Timer { get; }

        public FormulationStepTimerViewModel(ITimerService timerService, string reipeId, Torrito.Core.Model.Model.RecipesModels.Timer timer, int formulationSteNumber, bool hasImage, bool preferredFullSpan)
            : base(formulationSteNumber, hasImage, 1, preferredFullSpan)
        {
            _recipeId = !string.IsNullOrWhiteSpace(reipeId) ? reipeId : throw new ArgumentNullException(nameof(reipeId));
            Timer = timer ?? throw new ArgumentNullException(nameof(timer));
            _timerService = timerService ?? throw new ArgumentNullException(nameof(timerService));

            var timeForTimer = _timerService.GetTimeForTimer(Timer.Id);

            // If the service does not know the timer, it starts stopped with the recipe's full
            // duration. Otherwise the item takes over the service's remaining time and state, and
            // polling resumes if the timer is running.
            if (timeForTimer == null)
            {
                _timerDuration = Timer.Duration;
                TimerState = TimerState.Stopped;
            }
            else
            {
                _timerDuration = timeForTimer.Duration;
                TimerState = timeForTimer.State;

                StartTimer();
            }
        }

        private ICommand _playCommand = null;

        public ICommand PlayCommand => _playCommand ?? (_playCommand = new Core.ObjectModel.RelayCommand(HandleTimerPlayCommand));

        private void HandleTimerPlayCommand(object obj)
        {
            TimerState = TimerState.Running;

            // Polling starts in the continuation, after the service's start task has completed.
            _timerService.StartTimer(new TimerServiceHolder(_recipeId, Timer.Id, _timerDuration, TimerState), Timer.Name)
                .ContinueWith(task =>
                {
                    StartTimer();
                });
        }

        private void StartTimer()
        {
            // Any earlier loop is cancelled before a new one starts with its own token.
            if (TimerState == TimerState.Running)
            {
                CancelTimerThread();

                _timerCancellationSource = new CancellationTokenSource();

                // The task is not awaited; the loop runs on the thread pool until it is cancelled
                // or leaves on its own.
                RunTimerAsync(_timerCancellationSource.Token).ConfigureAwait(false);
            }
        }

        private ICommand _pauseCommand = null;

        public ICommand PauseCommand => _pauseCommand ?? (_pauseCommand = new Core.ObjectModel.RelayCommand(HandleTimerPauseCommand));

        private void HandleTimerPauseCommand(object obj)
        {
            StopTimer(TimerState.Paused);
        }

        private ICommand _stopCommand = null;

        public ICommand StopCommand => _stopCommand ?? (_stopCommand = new Core.ObjectModel.RelayCommand(HandleTimerStopCommand));

        private void HandleTimerStopCommand(object obj)
        {
            StopTimer(TimerState.Stopped);
        }

        private void StopTimer(TimerState state)
        {
            CancelTimerThread();

            // The loop is cancelled before the state changes, and Stopped also restores the full
            // duration. The service is told true only for Stopped and false for a pause.
            TimerState = state;

            _timerService.StopTimer(Timer.Id, state == TimerState.Stopped);
        }

        private void UpdateTimerState()
        {
            if (TimerState == TimerState.Stopped)
            {
                _timerDuration = Timer.Duration;
                RaisePropertyChanged(nameof(Duration));
            }
        }

        /// <summary>
        /// Used when the service no longer knows the timer; the state moves to Stopped, which
        /// restores the full duration.
        /// </summary>
        public void ResetTimerOnWakeUp()
        {
            _timerDuration = new TimeSpan(0, 0, 0);
            TimerState = TimerState.Stopped;
            // Called again because the setter skips UpdateTimerState when the state was already
            // Stopped, which would leave the duration at zero.
            UpdateTimerState();
        }

        private Task RunTimerAsync(CancellationToken token)
        {
            return Task.Run(() =>
            {
                TimerState = TimerState.Running;

                while (!token.IsCancellationRequested)
                {
                    // The loop ends when the time is used up or the timer is stopped, and on a
                    // pause it ends with the remaining time kept.
                    if (_timerDuration.TotalSeconds <= 0 || TimerState == TimerState.Stopped)
                    {
                        TimerState = TimerState.Stopped;
                        break;
                    }

                    if (TimerState == TimerState.Paused)
                    {
                        break;
                    }

                    // A missing entry in the service means the timer was dropped there, so the
                    // item resets itself to the full duration.
                    var timeForTimer = _timerService.GetTimeForTimer(Timer.Id);
                    if (timeForTimer == null)
                    {
                        ResetTimerOnWakeUp();
                        break;
                    }

                    _timerDuration = timeForTimer.Duration;

                    // Only hours, minutes and seconds are compared, so a fraction such as 0.4 s
                    // left already counts as 00:00:00 and stops the run with the full duration
                    // restored.
                    if (TimerState == TimerState.Running && _timerDuration.Hours == 0 && _timerDuration.Minutes == 0 && _timerDuration.Seconds == 0)
                    {
                        TimerState = TimerState.Stopped;
                        UpdateTimerState();
                    }

                    RaisePropertyChanged(nameof(Duration));
                    // Waits 500 ms on the pool thread between polls.
                    Task.Delay(500, token).Wait();
                }
            }, token);
        }

        private void CancelTimerThread()
        {
            // With no loop running, the null checks make this do nothing. The field is cleared so
            // the next start creates a fresh source.
            _timerCancellationSource?.Cancel();
            _timerCancellationSource?.Dispose();
            _timerCancellationSource = null;
        }

        public override void Dispose()
        {
            CancelTimerThread();

            base.Dispose();
        }
    }
}
