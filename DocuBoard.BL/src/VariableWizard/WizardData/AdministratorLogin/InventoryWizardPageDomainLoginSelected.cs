/*
 * Carries a domain login chosen in the wizard: domain, username, password and a validity flag.
 * Outside code can set these values only through the constructor. The constructor stores all four
 * values exactly as passed and does no checking, so IsValid reflects whatever the caller decided.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;

[DataContract]
public class InventoryWizardPageDomainLoginSelected : IHaveVariableWizardData
{
  [DataMember]
  public string Domain { get; private set; }

  [DataMember]
  public string Username { get; private set; }

  [DataMember]
  public string Password { get; private set; }

  [DataMember]
  public bool IsValid { get; private set; }

  public InventoryWizardPageDomainLoginSelected(string domain, string username, string password, bool isValid)
  {
    this.Domain = domain;
    this.Username = username;
    this.Password = password;
    this.IsValid = isValid;
  }
}
