/*
 * Holds one mail template: Name and Type are plain properties, while Subject, Caption and Body
 * notify bound views through Caliburn.Micro's Set.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentTicketMailTemplate
{
	public class AgentTicketMailTemplatesModel : PropertyChangedBase
	{
		/// <summary>
		/// Changing Name or Type after binding raises no PropertyChanged, so bound views keep the
		/// old value.
		/// </summary>
		public string Name { get; set; }


		private string _subject;
		public string Subject
		{
			get => _subject;
			set => Set(ref _subject, value);
		}

		private string _caption;
		public string Caption
		{
			get => _caption;
			set => Set(ref _caption, value);
		}

		private string _body;
		public string Body
		{
			get => _body;
			set => Set(ref _body, value);
		}

		public AgentTicketMailTemplatesTypes Type { get; set; }
	}
}
