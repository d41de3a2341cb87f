namespace DocuBoard.WPF.Views.TwoFactor.Models;

/// <summary>
/// Contains data of customers in the tree
/// </summary>
public class CustomerTreeModel : CustomLightweightTreeModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CustomerTreeModel" /> class.
    /// </summary>
    /// <param name="customerI3D"></param>
    /// <param name="displayText"></param>
    public CustomerTreeModel(int customerI3D, string displayText) :
        base(customerI3D, displayText)
    {
    }
}
