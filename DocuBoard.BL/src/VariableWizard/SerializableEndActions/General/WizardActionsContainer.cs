/*
 * Holds a list of end action entries that keeps its order, each pairing a
 * SerializableEndActionType with a string. A newly constructed container starts with an empty
 * list, not null.
 */
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions.General;

[DataContract]
public class WizardActionsContainer
{
  [DataMember]
  public List<Tuple<SerializableEndActionType, string>> Actions { get; set; } = new();
}
