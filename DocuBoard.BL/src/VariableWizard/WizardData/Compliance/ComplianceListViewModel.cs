using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using GarteRex.WebServices.Core.Entities.CveArea;
using System;
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.Compliance
{
    /// <summary>
    ///     Container, der die Compliance-Prüfungsdaten für ein Asset-Element vorhält.
    /// </summary>
    public class ComplianceListViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Only these three fields back notifying properties. Device, OsString and Issues are plain
        /// properties and raise no change notification.
        /// </summary>
        private bool _isChecked;
        private string _result;
        private string[] _software;

        /// <summary>
        ///     Zeilenwert der Auswahlspalte in der Compliance Übersicht
        /// </summary>
        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }

        public string Result
        {
            get => _result;
            set => Set(ref _result, value);
        }

        /// <summary>
        /// Set compares arrays by reference, so editing elements in place raises nothing; assign a
        /// new array instead.
        /// </summary>
        public string[] Software
        {
            get => _software;
            set => Set(ref _software, value);
        }

        /// <summary>
        ///     Das Asset zum Element
        /// </summary>
        public AssetManagementDeviceDTO Device { get; set; }

        /// <summary>
        ///     OS-String zum Asset
        /// </summary>
        public string OsString { get; set; }

        /// <summary>
        ///     Portalissues, wobei die Zuordnung dieser Issues auf die erkannte Software erfolgt, d.h.
        ///     jede Issue steht für einen kritischen Zustand im Bezug auf eine installierte Software
        /// </summary>
        public List<Tuple<CveSecurityIssueDTO, PortalApplicationDTO>> Issues { get; set; }
    }
}
