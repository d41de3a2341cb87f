using System;
using TaldaLia.Bradefen.Database.DataObjects;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.WPF.Annotations;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.ActivityFeed
{
    public class ActivityFeedModel
    {
        public ActivityFeedModel(MonActivityFeedDTO feedDto, string user)
        {
            I3D = feedDto.I3D;
            User = user;
            SourceKind = feedDto.SourceKind;
            TargetI3D = feedDto.TargetI3D;
            TargetType = feedDto.TargetType;
            // Falls back to the enum name when the value has no description.
            TargetTypeDescription = feedDto.TargetType.GetEnumDescription() ?? feedDto.TargetType.ToString();
            SecondTargetType = feedDto.SecondTargetType;
            SecondTargetI3D = feedDto.SecondTargetI3D;
            TertTargetType = feedDto.TertTargetType;
            TertTargetI3D = feedDto.TertTargetI3D;
            ActivityKind = feedDto.ActivityKind;
            ActivityLevel = feedDto.ActivityLevel;
            Message = feedDto.Message;
            // The customer starts as a generic placeholder literal; callers are expected to
            // replace it when a customer is known.
            Kunde = Invariants.GenericLiterals.SONSTIGES;
            CreatedAt = feedDto.CreatedAt;
            // Time is CreatedAt with seconds and smaller parts removed: 14:37:52.8 becomes
            // 14:37:00. The Kind is not copied, so it becomes Unspecified.
            Time = new DateTime(feedDto.CreatedAt.Year, feedDto.CreatedAt.Month, feedDto.CreatedAt.Day,
                feedDto.CreatedAt.Hour, feedDto.CreatedAt.Minute, 0);
        }
        /// <summary>
        /// Gets or sets i3dkey
        /// </summary>
        public int I3D { get; set; }

        /// <summary>
        /// Gets or sets user.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Gets or sets source kind.
        /// Specifies the program execution location.
        /// </summary>
        public MonSourceKind SourceKind { get; set; }

        /// <summary>
        /// I3Ds of the target object. In case of device its when device
        /// I3d in case of check script its script I3d Buildings
        /// and so on.            
        /// </summary>
        public int TargetI3D { get; set; }

        /// <summary>
        /// Gets or sets target object type. Device, check, bundle
        /// customers, customer sites.
        /// </summary>
        public BradefenObjectKindNumeric TargetType { get; set; }

        /// <summary>
        /// Gets or sets target type description.
        /// </summary>
        public string TargetTypeDescription { get; set; }

        /// <summary>
        /// I3Ds of the second target object if presented.
        /// </summary>
        public int? SecondTargetI3D { get; set; }

        /// <summary>
        /// Gets or sets second target object type if presented.
        /// </summary>
        public BradefenObjectKindNumeric? SecondTargetType { get; set; }

        /// <summary>
        /// I3Ds of the tert target object if presented.
        /// </summary>
        public int? TertTargetI3D { get; set; }

        /// <summary>
        /// Gets or sets tert target kind type if presented.
        /// </summary>
        public BradefenObjectKindNumeric? TertTargetType { get; set; }

        /// <summary>
        /// Gets or sets kind of the feed entry - created, modified,
        /// deleted, util, other.
        /// </summary>
        public MonActivityKind ActivityKind { get; set; }

        /// <summary>
        /// Gets or sets feed level - Info,Warning,
        /// Failure,Success,Debug.
        /// </summary>
        public MonActivityLevel ActivityLevel { get; set; }

        /// <summary>
        /// Gets or sets feed entry message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets binding for customer name.
        /// </summary>
        public string Kunde { get; set; }

        /// <summary>
        /// Gets or sets target name.
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Gets Created at.
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Gets Time.
        /// </summary>
        public DateTime Time { get; set; }
    }

    /// <summary>
    /// Model, which spans WebaccountDTO and EmployeeDTO and can be used interchangeably
    /// </summary>
    public class ActivityFeedUserModel
    {
        /// <summary>
        /// Employee Preview Data Transfer Object
        /// </summary>
        [CanBeNull]
        public EmployeePreviewDTO EmployeePreviewDto { get; set; }
        /// <summary>
        /// Web Account Data Transfer Object
        /// </summary>
        [CanBeNull]
        public WebAccountDTO WebAccountDto { get; set; }
        /// <summary>
        /// A public field rather than a property, so it does not take part in change notification.
        /// </summary>
        public bool IsDeletedUser = false;
        public bool? WasWA { get; set; }
        public int? DelI3D { get; set; }
        /// <summary>
        /// UNIFIED NAME PROPERTY
        /// </summary>
        public string Name { get; set; }
    }
}
