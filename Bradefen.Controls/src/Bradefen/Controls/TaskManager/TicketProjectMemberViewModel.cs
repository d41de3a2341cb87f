/*
 * Immutable pairing of a ticket project member type with its display text, both checked once in
 * the constructor.
 */
using System;
using Bradefen.Core;
using Bradefen.Interfaces.ProjectTicket;

namespace Bradefen.Controls.TaskManager
{
	public class TicketProjectMemberViewModel
	{
		#region Public Properties
		/// <summary>
		/// Both properties are get-only, so values stay fixed after construction.
		/// </summary>
		public TicketProjectMemberType Type { get; }
		public string DisplayText { get; }
		#endregion

		#region Constructors
		public TicketProjectMemberViewModel(TicketProjectMemberType type, string displayText)
		{
			Guard.NotInvalidEnum(type, nameof(type));
			Guard.NotNullOrWhiteSpace(displayText, nameof(displayText));

			Type = type;
			DisplayText = displayText;
		}
		#endregion
	}
}
