/*
 * Pairs a newer and an older VersionViewModel for one package and records whether the user accepts
 * that update, raising change notifications for binding. Forbidden blocks acceptance.
 */
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse
{
    public class DeploymentOldNewVersionItem : PropertyChangedBase
    {
        public DeploymentOldNewVersionItem(VersionViewModel newVersion, VersionViewModel oldVersion)
        {
            this.NewVersion = newVersion;
            this.OldVersion = oldVersion;

            this.Forbidden = false;
        }

        public VersionViewModel NewVersion { get; set; }
        public VersionViewModel OldVersion { get; set; }


        private bool _accept = false;
        public bool Accept
        {
            get { return _accept; }
            set
            {
                // Setting Accept to true is ignored while Forbidden is set, and no notification is
                // raised; setting it to false always takes effect. Setting Forbidden later does
                // not clear an Accept that is already true.
                if (value && Forbidden)
                {
                    return;
                }
                
                _accept = value;

                NotifyOfPropertyChange(nameof(Accept));
            }
        }


        private bool _forbidden;
        public bool Forbidden
        {
            get { return _forbidden; }
            set
            {
                _forbidden = value;
                NotifyOfPropertyChange(nameof(Forbidden));
            }
        }
    }
}
