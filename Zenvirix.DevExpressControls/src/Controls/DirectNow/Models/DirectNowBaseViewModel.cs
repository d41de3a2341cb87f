using System;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.DirectNow;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.Models;

public class DirectNowBaseViewModel : Screen
{
}

/// <summary>
/// This model represents a direct now data row
/// </summary>
public class DirectNowDataModel
{
    /// <summary>
    /// The check id
    /// </summary>
    public int I3D { get; set; }

    /// <summary>
    /// The parent id
    /// </summary>
    public int? ParentID { get; set; }

    /// <summary>
    /// the name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Customer information field
    /// </summary>
    public string CustomerInformation { get; set; }

    /// <summary>
    /// Row id
    /// </summary>
    public int ID { get; set; }

    /// <summary>
    /// The type of the entry
    /// </summary>
    public DirectNowIdentifier Type { get; set; }

    /// <summary>
    /// Indicates if this entry is a category
    /// </summary>
    public bool IsCategory { get; set; }
}

/// <summary>
/// This object represents a direct now check
/// </summary>
public class DirectNowCheckModel
{

    /// <summary>
    /// I3d of the check, which was executed
    /// </summary>
    public int CheckI3D { get; set; }

    /// <summary>
    /// Check result i3d
    /// </summary>
    public int CheckResultI3D { get; set; }

    /// <summary>
    /// Name of the check
    /// </summary>
    public string CheckName { get; set; }

    /// <summary>
    /// The result of the check
    /// </summary>
    public MonCheckResult CheckResult { get; set; }

    /// <summary>
    /// The check type
    /// </summary>
    public MonCheckType CheckType { get; set; }

    /// <summary>
    /// The executed at date
    /// </summary>
    public DateTime ExecutedAt { get; set; }
}
