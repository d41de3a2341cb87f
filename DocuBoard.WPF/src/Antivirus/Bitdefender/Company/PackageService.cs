/*
 * Describes one package service with a name, a description and two flags: whether it is included
 * and whether it requires MDR.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.PdfViewer;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Plain auto-properties: setting them raises no change notification from this class's own
    /// code.
    /// </summary>
    public class PackageService : DocuBoard.WPF.Utilities.RiverModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsIncluded { get; set; }
        public bool RequiresMDR { get; set; }
    }
}
