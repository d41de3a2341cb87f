/*
 * Plain holder for the name, e-mail, title and username of one directory user, all set through the
 * constructor.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

public class ADUserViewModel
{
    public ADUserViewModel(string name, string email, string title, string username)
    {
        Name = name;
        Email = email;
        Title = title;
        Username = username;
    }

    public string Name { get; set; }
    public string Email { get; set; }
    public string Title { get; set; }
    public string Username { get; set; }
}
