/*
 * Adds typed CanExecute and Execute to ICommand; "in" lets an ICommand<object> serve as
 * ICommand<string>.
 */
using System.Windows.Input;

namespace Torrito.Core.ObjectModel
{
  public interface ICommand<in T> : ICommand
  {
    bool CanExecute(T parameter);

    void Execute(T parameter);
  }
}
