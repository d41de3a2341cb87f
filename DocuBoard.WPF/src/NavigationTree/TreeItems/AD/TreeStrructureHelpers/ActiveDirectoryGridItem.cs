/*
 * Wraps an AD computer or user DTO as one row for display, with a name, a type label and an icon.
 * The constructor overload chosen decides all three, and Data keeps the DTO the row was built
 * from. Each property setter raises a change notification even when the value is unchanged.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

public class ActiveDirectoryGridItem : PropertyChangedBase
{
    private BitmapImage _image;
    private string _name;
    private string _type;

    public ActiveDirectoryGridItem(AssetManagementADComputerDTO device)
    {
        // The computer row's type label is the literal "Computer", while the user row below takes
        // its label from the localized strings.
        Data = device;
        Name = device.Name;
        Type = "Computer";
        Image = new BitmapImage(ResourceLinks.SquidInkWorkstation);
    }

    public ActiveDirectoryGridItem(AssetManagementADUserDTO user)
    {
        Data = user;
        Name = user.Name;
        Type = LocalizedStrings.ChangeUserPasswordViewModel_GetTags_Benutzer;
        Image = new BitmapImage(ResourceLinks.Customer);
    }

    public BitmapImage Image
    {
        get => _image;
        set
        {
            _image = value;
            NotifyOfPropertyChange(() => Image);
        }
    }

    public string Type
    {
        get => _type;
        set
        {
            _type = value;
            NotifyOfPropertyChange(() => Type);
        }
    }

    public string Name
    {
        get => _name;
        set
        {
            _name = value;
            NotifyOfPropertyChange(() => Name);
        }
    }

    /// <summary>
    /// Virtual with a protected setter, so only this class or a subclass can replace the wrapped
    /// DTO.
    /// </summary>
    public virtual object Data { get; protected set; }
}
