/*
 * Plain holder for one computer's name and operating system, both set through the constructor.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

public class AdComputerViewModel
{
    public AdComputerViewModel(string name, string os)
    {
        Name = name;
        Os = os;
    }

    public string Name { get; set; }
    public string Os { get; set; }
}
