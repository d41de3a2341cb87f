/*
 * Code-behind for the FTP protocol control. It exposes a lookup from every encryption mode to its
 * readable label, which the XAML can bind to.
 */
using DevExpress.Xpf.Editors;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp;
using DocuBoard.WPF.Views.Settings.DriverDepot.Extensions;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;
using System;

namespace DocuBoard.WPF.Views.Settings.DriverDepot.Protokolls.Ftp
{
    /// <summary>
    /// Interaktionslogik für DriverDepotFtpView.xaml
    /// </summary>
    public partial class DriverDepotFtpView : UserControl
    {
        public DriverDepotFtpView()
        {
            // Enum.GetValues yields each defined member, and every member becomes a key mapped to
            // its label from ToReadableString.
            FtpEncryptions = Enum.GetValues(typeof(DriverDepotFtpEncryption))
            .Cast<DriverDepotFtpEncryption>()
            .ToDictionary(x => x, x => x.ToReadableString());
            // The dictionary is filled before InitializeComponent, so bindings created while the
            // XAML loads already find it populated.
            InitializeComponent();
        }
        /// <summary>
        /// This plain auto-property raises no change notification, so replacing the dictionary
        /// after loading does not reach existing bindings.
        /// </summary>
        public Dictionary<DriverDepotFtpEncryption, string> FtpEncryptions {
            get;
            set;
        }
    }
}
