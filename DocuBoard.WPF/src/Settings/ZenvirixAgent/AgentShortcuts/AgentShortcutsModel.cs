/*
 * Wraps one agent shortcut for data binding in the settings UI, raising change notifications
 * through Caliburn's PropertyChangedBase. It can be built from a service DTO together with that
 * shortcut's conditional assignments, or from a name alone for a new entry. The DTO constructor
 * copies the scalar fields and works out IsEditable from the customer scope of the assignments.
 * ToDto turns the editable fields back into a DTO, leaving out ConditionalAssignments and
 * IsEditable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.WebServices.Core;
using System.Collections.ObjectModel;
using Bradefen.Core.Extensions;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent.AgentShortcuts
{
    public class AgentShortcutsModel : PropertyChangedBase
    {
        #region Fields

        /// <summary>
        /// Every property below writes its field through Set, which raises PropertyChanged only
        /// when the value actually differs.
        /// </summary>
        private ObservableCollection<MonConditionalAssignment> _conditionalAssignments;
        private string _name;
        private string _text;
        private ShortcutType _shortcutType;
        private string _emailBody;
        private string _emailRecipient;
        private bool _attachScreenshot;
        private bool _isEditable;
        #endregion
        #region Constructors

        public AgentShortcutsModel(
            AgentShortcutDTO dto, List<MonConditionalAssignment> monConditionalAssignments, bool hasGlobalCustomerRight,
            List<int> allowedCustomerI3Ds)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            Text = dto.Text;
            EmailBody = dto.EmailBody;
            EmailRecipient = dto.EmailRecipient;
            AttachScreenshot = dto.AttachScreenshot;
            ShortcutType = dto.ShortcutType;
            ConditionalAssignments = monConditionalAssignments.ToObservableCollection();
            // A shortcut with no assignments is always editable. With the global customer right,
            // each assignment must either have no customer or a customer in allowedCustomerI3Ds.
            // Without that right, each assignment must have a customer, and each customer must be
            // allowed. The second All runs only after the first has passed, so the -1 fallback is
            // never used. Example: customers {5, null} with allowed [5] give true with the global
            // right and false without it.
            IsEditable = !ConditionalAssignments.Any() || (hasGlobalCustomerRight
                ? ConditionalAssignments.All(assignment => !assignment.CustomerI3D.HasValue || allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value))
                : ConditionalAssignments.All(assignment => assignment.CustomerI3D.HasValue)
                && ConditionalAssignments.All(assignment => allowedCustomerI3Ds.Contains(assignment.CustomerI3D.GetValueOrDefault(-1))));
        }

        /// <summary>
        /// Used for a new shortcut: it is editable, I3D stays 0 and ConditionalAssignments stays
        /// null.
        /// </summary>
        public AgentShortcutsModel(string name)
        {
            IsEditable = true;
            Name = name;
        }
        #endregion

        #region Properties

        public int I3D { get; set; }


        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                Set(ref _isEditable, value, nameof(IsEditable));
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value, nameof(Name));
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                Set(ref _text, value, nameof(Text));
            }
        }

        public string EmailBody
        {
            get { return _emailBody; }
            set
            {
                Set(ref _emailBody, value, nameof(EmailBody));
            }
        }

        public string EmailRecipient
        {
            get { return _emailRecipient; }
            set
            {
                Set(ref _emailRecipient, value, nameof(EmailRecipient));
            }
        }

        public bool AttachScreenshot
        {
            get { return _attachScreenshot; }
            set
            {
                Set(ref _attachScreenshot, value, nameof(AttachScreenshot));
            }
        }

        public ShortcutType ShortcutType
        {
            get { return _shortcutType; }
            set
            {
                Set(ref _shortcutType, value, nameof(ShortcutType));
            }
        }

        public ObservableCollection<MonConditionalAssignment> ConditionalAssignments
        {
            get { return _conditionalAssignments; }
            set
            {
                Set(ref _conditionalAssignments, value, nameof(ConditionalAssignments));
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// For ScreenCapture shortcuts the typed Text is discarded and replaced by the localized
        /// resource string.
        /// </summary>
        public AgentShortcutDTO ToDto()
        {
            return new AgentShortcutDTO
            {
                Name = Name,
                I3D = I3D,
                ShortcutType = ShortcutType,
                Text = ShortcutType == ShortcutType.ScreenCapture ? Resources.Language.Core.PortalResources.AgentShortcutScreenCapture : Text,
                AttachScreenshot = AttachScreenshot,
                EmailBody = EmailBody,
                EmailRecipient = EmailRecipient,
            };
        }
        #endregion

    }
}
