using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Diagrams;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    /// <summary>
    /// Creates one shape of the form library from an SVG file with a name and a category; the
    /// saved shape goes to the action given to InitCreate.
    /// </summary>
    public class AddOrEditDxDiagramFormViewModel : Screen
    {
        private readonly IDiagramService _diagramService;
        private readonly IMessageManager _messageManager;
        private Action<DxDiagramForm> _onSaved;

        public AddOrEditDxDiagramFormViewModel(IDiagramService diagramService, IMessageManager messageManager)
        {
            _diagramService = diagramService;
            _messageManager = messageManager;
            SelectFileCommand = new DelegateCommand(SelectFile);
            SaveCommand = new AsyncCommand(Save, () => !string.IsNullOrWhiteSpace(Form?.Name) && !string.IsNullOrEmpty(Form?.Form));
        }

        public ICommand SelectFileCommand { get; }

        public ICommand SaveCommand { get; }

        public DxDiagramForm Form { get; private set; }

        public void InitCreate(Action<DxDiagramForm> onSaved)
        {
            _onSaved = onSaved;
            Form = new DxDiagramForm();
            NotifyOfPropertyChange(() => Form);
        }

        private void SelectFile()
        {
            var dialog = new OpenFileDialog { Filter = "SVG (*.svg)|*.svg" };
            if (dialog.ShowDialog() != true)
                return;

            var file = new FileInfo(dialog.FileName);
            var form = new DxDiagramForm(new TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams.DxDiagramFormDTO
            {
                I3D = Form.I3D,
                Name = string.IsNullOrWhiteSpace(Form.Name) ? Path.GetFileNameWithoutExtension(file.Name) : Form.Name,
                Category = Form.Category,
                Form = File.ReadAllText(file.FullName)
            });
            Form = form;
            NotifyOfPropertyChange(() => Form);
        }

        private async Task Save()
        {
            Result<System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams.DxDiagramFormDTO>> result =
                await _diagramService.SaveOrUpdateDxDiagramForms(Form.ToDto().ObjectToList());
            if (result.IsError || result.Data == null || !result.Data.Any())
            {
                _messageManager.ShowError(result.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            _onSaved?.Invoke(new DxDiagramForm(result.Data.First()));
            await TryCloseAsync(true);
        }
    }
}
