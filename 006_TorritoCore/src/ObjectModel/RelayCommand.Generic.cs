/*
 * Wraps an action and an optional predicate as a command taking a T. The object overloads convert
 * their argument and forward it to the typed ones, so both paths share one check and one action.
 */
using System;

namespace Torrito.Core.ObjectModel
{
    /// <summary>
    /// A command with a typed parameter; the untyped members cast their parameter to <typeparamref name="T"/>
    /// (null gives default(T)).
    /// </summary>
    public class RelayCommand<T> : ICommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

#pragma warning disable 67 // nothing changes CanExecute after construction
        public event EventHandler CanExecuteChanged;
#pragma warning restore 67

        public bool CanExecute(T parameter)
        {
            // With no predicate given the command can always run; otherwise the predicate decides
            // for each parameter.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(T parameter)
        {
            _execute(parameter);
        }

        public bool CanExecute(object parameter)
        {
            // For a value type T, null becomes default(T), for example 0 for int, rather than
            // failing the unboxing cast.
            return CanExecute(parameter == null ? default(T) : (T)parameter);
        }

        public void Execute(object parameter)
        {
            Execute(parameter == null ? default(T) : (T)parameter);
        }
    }
}
