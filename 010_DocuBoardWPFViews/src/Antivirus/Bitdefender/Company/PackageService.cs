using System.ComponentModel;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.PdfViewer;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.ApplicationStartup;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Utilities.Constants;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Extensions;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// One package service entry, with a flag for whether it is included and one for whether it
    /// requires MDR.
    /// </summary>
    public class PackageService : DocuBoard.WPF.Utilities.RiverModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsIncluded { get; set; }
        public bool RequiresMDR { get; set; }
    }
}
