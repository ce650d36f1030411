/*
 * Holds one immutable message (type, title, description and an optional link) and derives from its
 * type alone which icon it shows and whether it can be dismissed.
 */
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.Base
{
	public class BaseMessageViewModel : ViewModelBase
	{
		public enum MessageType
		{
			Info,
			ActionRequired,
			RemoteStart,
			RemoteControl,
			LockDueToManualUsage
		}

		public MessageType Type
		{
			get;
			private set;
		}

		public string Title
		{
			get;
			private set;
		}

		public string Description
		{
			get;
			private set;
		}

		public string Link
		{
			get;
			private set;
		}

		public BaseMessageViewModel(MessageType type, string title, string description, string link = null) : base()
		{
			this.Type = type;
			this.Title = title;
			this.Description = description;
			this.Link = link;
		}


		/// <summary>
		/// Info and LockDueToManualUsage share the basic info icon, and both remote types share one
		/// icon; a Type outside the enum, reachable only by casting an int, yields null.
		/// </summary>
		public string GetIconName()
		{
			switch (this.Type)
			{
				case MessageType.Info:
				case MessageType.LockDueToManualUsage:
					return "ic_basic_info";
				case MessageType.ActionRequired:
					return "ic_warning_info";
				case MessageType.RemoteStart:
				case MessageType.RemoteControl:
					return "ic_remote_activate";
				default:
					return null;
			}
		}

		/// <summary>
		/// Only ActionRequired is kept from dismissal among the named types; out-of-range values
		/// also return false.
		/// </summary>
		public bool IsDismissable()
		{
			switch (this.Type)
			{
				case MessageType.ActionRequired:
					return false;
				case MessageType.Info:
				case MessageType.RemoteStart:
				case MessageType.RemoteControl:
				case MessageType.LockDueToManualUsage:
					return true;
				default:
					return false;
			}
		}
	}
}
