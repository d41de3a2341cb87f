/*
 * Edits one of eight logo slots on a client record, chosen by a character from '1' to '8' given at
 * construction. LoadCommand lets the user pick a .jpg file and writes its bytes into that slot.
 * RemoveCommand replaces the slot with an empty array. Both write directly into the passed-in
 * MandatoryExtendedDTO, so the caller sees the change on the same object. HeaderTitle shows the
 * slot character in a localized title.
 */
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Administration.Client.ClientLogo;

public class ClientLogoViewModel : Screen
{
    /// <summary>
    /// '1' to '8' map to PictureOne through PictureEight; any other character makes both switches
    /// below do nothing.
    /// </summary>
    private readonly char _titleNumber;
    private string _headerTitle;
    private MandatoryExtendedDTO _selectedClient;
    private byte[] _clientLogo;

    public byte[] ClientLogo
    {
        get => _clientLogo;
        set => Set(ref _clientLogo, value);
    }

    public MandatoryExtendedDTO SelectedClient
    {
        get => _selectedClient;
        set => Set(ref _selectedClient, value);
    }

    public string HeaderTitle
    {
        get => _headerTitle;
        set => Set(ref _headerTitle, value);
    }

    public ClientLogoViewModel(MandatoryExtendedDTO client, char titleNumber)
    {
        SelectedClient = client;

        _titleNumber = titleNumber;
        HeaderTitle = string.Format(LocalizedStrings.ClientLogoViewModel_ClientLogoViewModel_MandantenLogo0, titleNumber);

        InitializeCommands();
    }

    private void InitializeCommands()
    {
        RemoveCommand = new DelegateCommand(Remove);
        LoadCommand = new DelegateCommand(Load);
    }

    public ICommand RemoveCommand { get; set; }
    
    public ICommand LoadCommand { get; set; }

    private void Load()
    {
        // A Windows Forms dialog that offers only .jpg files and allows a single selection.
        var photoselect = new System.Windows.Forms.OpenFileDialog
        {
            Filter = "Image Files *.jpg | *.jpg",
            Multiselect = false
        };

        var dialogresult = photoselect.ShowDialog();
        // Cancelling leaves the slot unchanged; OK or Yes loads the file.
        if (dialogresult == System.Windows.Forms.DialogResult.OK || dialogresult == System.Windows.Forms.DialogResult.Yes)
        {
            // The whole file is read into memory; read errors are not caught here and propagate
            // out of the command.
            var data = System.IO.File.ReadAllBytes(photoselect.FileName);
            AssignImageToCorrectProperty(data);
        }
    }

    private void Remove()
    {
        switch (_titleNumber)
        {
            case '1':
                // Clearing stores an empty array, not null.
                SelectedClient.PictureOne = new byte[] {};
                break;
            case '2':
                SelectedClient.PictureTwo = new byte[] {};
                break;
            case '3':
                SelectedClient.PictureThree = new byte[] {};
                break;
            case '4':
                SelectedClient.PictureFour = new byte[] {};
                break;
            case '5':
                SelectedClient.PictureFive = new byte[] {};
                break;
            case '6':
                SelectedClient.PictureSix = new byte[] {};
                break;
            case '7':
                SelectedClient.PictureSeven = new byte[] {};
                break;
            case '8':
                SelectedClient.PictureEight = new byte[] {};
                break;
        }
    }

    /// <summary>
    /// Uses the same slot mapping as Remove but stores the loaded bytes instead.
    /// </summary>
    private void AssignImageToCorrectProperty(byte[] newImage)
    {
        switch (_titleNumber)
        {
            case '1':
                SelectedClient.PictureOne = newImage;
                break;
            case '2':
                SelectedClient.PictureTwo = newImage;
                break;
            case '3':
                SelectedClient.PictureThree = newImage;
                break;
            case '4':
                SelectedClient.PictureFour = newImage;
                break;
            case '5':
                SelectedClient.PictureFive = newImage;
                break;
            case '6':
                SelectedClient.PictureSix = newImage;
                break;
            case '7':
                SelectedClient.PictureSeven = newImage;
                break;
            case '8':
                SelectedClient.PictureEight = newImage;
                break;
        }
    }
}
