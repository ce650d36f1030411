using System.Collections.Generic;

namespace Torrito.Application.Base.ViewModels.List
{
    /// <summary>What tapping a list row does.</summary>
    public enum ListItemActionType
    {
        None,
        CallPhoneNumber,
        OpenEmailClient
    }

    /// <summary>A section of a list: a header and its rows.</summary>
    public class ListSectionViewModel
    {
        public ListSectionViewModel(string title, List<ListItemViewModel> listItems)
        {
            Title = title;
            ListItems = listItems ?? new List<ListItemViewModel>();
        }

        public string Title { get; }

        public List<ListItemViewModel> ListItems { get; }
    }

    /// <summary>A row of a list and the action that tapping it starts.</summary>
    public abstract class ListItemViewModel
    {
        protected ListItemViewModel(ListItemActionType actionType = ListItemActionType.None)
        {
            ActionType = actionType;
        }

        public ListItemActionType ActionType { get; }

        /// <summary>The value the action works on (the phone number, the e-mail address).</summary>
        public abstract string ActionValue();
    }

    public class ListItemTextViewModel : ListItemViewModel
    {
        public ListItemTextViewModel(ListItemActionType actionType = ListItemActionType.None) : base(actionType)
        {
        }

        public string Text { get; set; }

        public string ImageName { get; set; }

        public override string ActionValue() => Text;
    }

    public class ListItemTextDetailViewModel : ListItemTextViewModel
    {
        public ListItemTextDetailViewModel(ListItemActionType actionType = ListItemActionType.None) : base(actionType)
        {
        }

        public string DetailText { get; set; }
    }
}
