/*
 * Groups an employee, a timeline entry and customer and device details into one row object. Only
 * DurationInHours is computed: it converts the timeline entry's Duration from seconds into a span
 * and formats it with ToReadableString.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Data.WebServices.EmployeeArea;
using Zenvirix.Controls.Extensions;
using System;

namespace DocuBoard.WPF.Views.SupRemo
{
  public class CustomSupremoEmployeeData
  {
    public EmployeeDTO EmployeeDTO { get; set; }

    public SupremoTimeLineDTO SupremoTimeLineDTO { get; set; }

    /// <summary>
    /// SupremoTimeLineDTO is read on every get, so it must be set first. Duration counts seconds,
    /// so 5400 gives a 1:30:00 span before formatting.
    /// </summary>
    public string DurationInHours => TimeSpan.FromSeconds((double)SupremoTimeLineDTO.Duration).ToReadableString();

    public int? CustomerI3D { get; set; }

    public int? DeviceI3D { get; set; }

    public string ShortName { get; set; }

    public string CustomerName { get; set; }
  }
}
