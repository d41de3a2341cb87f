/*
 * Data row for a special article in time recording. Flat and Multi are localized labels read from
 * the resources on each access. IsFlat reports whether Type is the Flat settlement type.
 */
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets.TimeRecording
{
	public class SpecialArticle
	{
    /// <summary>
    /// Static labels are shared by all instances, not stored per row.
    /// </summary>
    public static string Flat => LocalizedStrings.TimeRecordingViewModel_HelpdeskArticle_Pauschal;

		public static string Multi => LocalizedStrings.TimeRecordingViewModel_HelpdeskArticle_FaktorMulti;

		public int I3D { get; set; }

		public bool IsSelected { get; set; }

		public int ArticleI3D { get; set; }

		public string ArticleCode { get; set; }

		public string ArticleDescription { get; set; }

		public int Multiplier { get; set; }

		public double Price { get; set; }

		public Bradefen.Data.Entities.Sales.Support.HelpdeskTimerArea.SettlementType Type { get; set; }

		public string TypeDescription { get; set; }

		public double Value { get; set; }

		/// <summary>
		/// Computed on every read, so it follows any later change to Type without notification.
		/// </summary>
		public bool IsFlat => Type == Bradefen.Data.Entities.Sales.Support.HelpdeskTimerArea.SettlementType.Flat;
	}
}
