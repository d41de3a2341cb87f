using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams;
using DocuBoard.Contracts.Bradefen.Diagrams;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Diagrams
{
    /// <summary>
    /// Content of the diagram node: the stored diagrams and the shapes the designer offers.
    /// </summary>
    public class DxDiagramViewModel : BaseViewModel
    {
        private readonly IMessageManager _messageManager;
        private readonly IDiagramService _diagramService;

        public DxDiagramViewModel(IMessageManager messageManager, IDiagramService diagramService)
        {
            _messageManager = messageManager;
            _diagramService = diagramService;
        }

        public BindableCollection<DxDiagramDTO> Diagrams { get; } = new BindableCollection<DxDiagramDTO>();

        public BindableCollection<DxDiagramFormDTO> Forms { get; } = new BindableCollection<DxDiagramFormDTO>();

        /// <summary>
        /// Reloads both lists; the lists are replaced, not appended to.
        /// </summary>
        public async Task Initialize()
        {
            using (this.Loading(LocalizedStrings.DxDiagramFormManagementViewModel_LoadDiagramForms_Lade_Diagramm_Shapes___))
            {
                var diagrams = await _diagramService.GetDxDiagrams(new DxDiagramFilter());
                var forms = await _diagramService.GetDxDiagramForms(new DxDiagramFormFilter());
                if (diagrams.IsError || forms.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.DxDiagramFormManagementViewModel_LoadDiagramForms_Beim_Laden + Environment.NewLine + (diagrams.IsError ? diagrams.Message : forms.Message), string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                Diagrams.Clear();
                Diagrams.AddRange(diagrams.Data);
                Forms.Clear();
                Forms.AddRange(forms.Data);
            }
        }
    }
}
