using System;

namespace Torrito.Core.Model.Model.ServerAnnouncementModels
{
	/// <summary>
	/// Time window of an announcement sent by the server.
	/// </summary>
	public class ServerAnnouncement
	{
		/// <summary>
		/// Start time of the annoucement
		/// </summary>
		public DateTimeOffset StartTime { get; set; }

		/// <summary>
		/// End time of the announcement
		/// </summary>
		public DateTimeOffset EndTime { get; set; }

		/// <summary>
		/// Start of the announcement
		/// </summary>
		public DateTimeOffset StartAnnouncement { get; set; }
	}
}
