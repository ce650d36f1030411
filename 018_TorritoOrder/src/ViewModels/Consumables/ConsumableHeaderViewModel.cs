using Torrito.Application.Base.ViewModels;

namespace Torrito.Order.ViewModels.Consumables
{
    /// <summary>
    /// Header row of the consumables list that shows only its message.
    /// </summary>
    public class ConsumableHeaderViewModel : ViewModelBase
    {
        public ConsumableHeaderViewModel(string message)
            : base(null)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
