namespace RMM.Agent.Shared.Helper;

/// <summary>
/// Custom response class representing the helpdesk form.
/// </summary>
public class HelpdeskFormsResponseWrapper
{
    /// <summary>
    /// Stores the identifier as given; a null value means no helpdesk record was supplied.
    /// </summary>
    public HelpdeskFormsResponseWrapper(int? helpdeskI3D)
    {
        HelpdeskI3D = helpdeskI3D;
    }

    public int? HelpdeskI3D { get; set; }
}
