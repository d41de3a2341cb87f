namespace DocuBoard.WPF.Views.TwoFactor.Models;

/// <summary>
/// Contains data of customer sites in the tree
/// </summary>
public class CustomerSiteTreeModel : CustomLightweightTreeModel
{
    /// <summary>
    /// Sitee internal id
    /// </summary>
    private int? _customerSiteI3D;
    /// <summary>
    /// Null means the node carries no site id, while CustomerI3D is still set from the base
    /// constructor.
    /// </summary>
    public int? CustomerSiteI3D
    {
        get => _customerSiteI3D;
        set => Set(ref _customerSiteI3D, value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomerSiteTreeModel" /> class.
    /// </summary>
    /// <param name="customerI3D"></param>
    /// <param name="customerSiteI3D"></param>
    /// <param name="displayText"></param>
    public CustomerSiteTreeModel(int customerI3D, int? customerSiteI3D, string displayText) :
        base(customerI3D, displayText)
    {
        _customerSiteI3D = customerSiteI3D;
    }
}
