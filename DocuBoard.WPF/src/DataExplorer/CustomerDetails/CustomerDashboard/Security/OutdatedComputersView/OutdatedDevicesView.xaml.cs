/*
 * A screen that holds lists of outdated Active Directory computers and users passed in by the
 * caller and shows one of them: the flag collapses the other list's visibility and picks the
 * matching title, which also becomes the display name.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Xpf.Grid;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Services;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Security.OutdatedComputersView
{
    /// <summary>
    /// Interaktionslogik für OutdatedDevicesView.xaml
    /// </summary>
    public partial class OutdatedDevicesView : UserControl
    {
        public OutdatedDevicesView()
        {
            InitializeComponent();
        }
    }


    public class OutdatedDevicesViewModel : Screen
    {
        /// <summary>
        /// Both lists are stored as given; null is not checked.
        /// </summary>
        public OutdatedDevicesViewModel(List<AssetManagementADComputerDTO> outdatedComputers,
            List<AssetManagementADUserDTO> outdatedUsers, bool showComputers)
        {
            OutdatedComputers = outdatedComputers;
            OutdatedUsers = outdatedUsers;
            // Must run before DisplayName is assigned, because it sets TitleText.
            SetVisibility(showComputers);
            DisplayName = TitleText;
        }

        public List<AssetManagementADComputerDTO> OutdatedComputers { get; set; }
        public List<AssetManagementADUserDTO> OutdatedUsers { get; set; }

        /// <summary>
        /// Plain auto-properties raise no change notification, so changes after construction do not
        /// notify bindings.
        /// </summary>
        public Visibility OutdatedComputersVisibility { get; set; }
        public Visibility OutdatedUsersVisibility { get; set; }

        public string TitleText { get; set; }
        /// <summary>
        /// Exactly one visibility is collapsed; the other keeps the default value, Visible.
        /// </summary>
        private void SetVisibility(bool showComputers)
        {
            if (showComputers == false)
            {
                OutdatedComputersVisibility = Visibility.Collapsed;
                TitleText = LocalizedStrings.OutdatedDevicesViewModel_SetVisibility_VeralteteUser;
            }
            if (showComputers == true)
            {
                OutdatedUsersVisibility = Visibility.Collapsed;
                TitleText = LocalizedStrings.OutdatedDevicesViewModel_SetVisibility_VeralteteComputer;
            }
        }
    }
}
