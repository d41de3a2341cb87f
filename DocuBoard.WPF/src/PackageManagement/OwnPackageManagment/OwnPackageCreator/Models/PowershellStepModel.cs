/*
 * A data-contract step holding one PowerShell command string that notifies bindings when it
 * changes and is serialized as its only member.
 */
using System.Runtime.Serialization;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Models
{
    [DataContract]
    public class PowershellStepModel : PropertyChangedBase
    {
        private string _powershellCommand;
        [DataMember]
        public string PowershellCommand
        {
            get { return _powershellCommand; }
            set
            {
                Set(ref _powershellCommand, value);
            }
        }
    }
}
