/*
 * Holds a linked user's Exchange scan figures: name, organisation, receiver type, SMTP address,
 * item count and size as floats, forwarding target, the IsOutlookadressbar flag, scan time and an
 * Active Directory flag. Every member is a virtual auto-property with no logic.
 */
using System;

namespace DocuBoard.Contracts.ExchangeServer.DataObjects
{
	/// <summary>
	/// Data object containing needed details of Exchange Service scans for linked users.
	/// </summary>
	public class UserExchangeServiceDetails
	{

        #region Properties

        public virtual string Name { get; set; }
		public virtual string OrganisationConstruct { get; set; }
		public virtual string ReceiverType { get; set; }
		public virtual string SMTPEmailAddress { get; set; }
		public virtual float ElementsInPostbox { get; set; }
		public virtual float Size { get; set; }
		public virtual string ForwardTo { get; set; }
		public virtual bool IsOutlookadressbar { get; set; }
		public virtual DateTime ScanDateTime { get; set; }
		public virtual bool IsActiveDirectoryUser { get; set; }

	    #endregion


	}
}
