/*
 * Manual document metadata whose Id is derived from DownloadLink.
 */
using Torrito.Core.Model.Enums;
using System.Text.RegularExpressions;

namespace Torrito.Core.Model.Model
{
	public class UserManualDocument
	{
		public string Id => GenerateId ();
		public UserManualDocumentStateEnum State { get; set; }
		public string DownloadLink { get; set; }
		public UserManualDocumentTypeEnum Type { get; set; }
		public string SizeBytes { get; set; }
		public string Language { get; set; }

		/// <summary>
		/// Runs on each Id read and builds "fab-doc" from the link's FAB_NR digits and everything
		/// after DOC_ID=. For "x?DOC_ID=ab&amp;FAB_NR=12" it gives "12-ab&amp;FAB_NR=12". With
		/// neither present it gives "-", and a null link makes Match throw.
		/// </summary>
		private string GenerateId ()
		{
			var fabricationNumberRegex = new Regex ("FAB_NR=(?<fabricationNumber>\\d*)");
			var documentIdRegex = new Regex ("DOC_ID=(?<documentId>.*)");
			var fabNumberMatch = fabricationNumberRegex.Match (DownloadLink);
			var docIdMatch = documentIdRegex.Match (DownloadLink);
			var fabricationNumber = fabNumberMatch.Groups [ "fabricationNumber" ].Value;
			var documentId = docIdMatch.Groups [ "documentId" ].Value;
			return $"{fabricationNumber}-{documentId}";
		}
	}
}
