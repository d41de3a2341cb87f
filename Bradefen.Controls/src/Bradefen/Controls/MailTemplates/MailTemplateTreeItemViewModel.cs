using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Mvvm;
using Bradefen.Core.Mvvm;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Mail.Templates;

namespace Bradefen.Controls.MailTemplates
{
    /// <summary>
    /// Represents a CrmMailTemplate or a CrmMailTemplateGroup
    /// </summary>
    public class MailTemplateTreeItemViewModel : BindableBase
    {
        #region -- Properties --

        private string _name;

        /// <summary>
        /// Template or group name
        /// </summary>
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value, nameof(Name));
        }

        /// <summary>
        /// True if group
        /// </summary>
        private bool _isGroup;
        
        public bool IsGroup
        {
            get => _isGroup;
            set => SetProperty(ref _isGroup, value, nameof(IsGroup));
        }

        /// <summary>
        /// If group, then this object is set too
        /// </summary>
        public MailTemplateReferenceGroup MailTemplateGroup
        {
            // Only the group constructor sets this and IsGroup, and only the template constructor
            // sets MailTemplateReference. The empty constructor sets neither.
            get; private set;
        }

        /// <summary>
        /// If template, then this object is set too
        /// </summary>
        public MailTemplateReference MailTemplateReference
        {
            get; private set;
        }

        /// <summary>
        /// Children if group
        /// </summary>
        private BradefenObservableCollection<MailTemplateTreeItemViewModel> _children;
        public BradefenObservableCollection<MailTemplateTreeItemViewModel> Children
        {
            get => _children;
            set => SetProperty(ref _children, value, () => Children);
        }

        /// <summary>
        /// Template or group icon
        /// </summary>
        private ImageSource? _templateIcon;
        public ImageSource? TemplateIcon
        {
            get => _templateIcon;
            set => SetProperty(ref _templateIcon, value, () => TemplateIcon);
        }

        #endregion

        #region -- Constructor --
        /// <summary>
        /// Create a empty instance
        /// </summary>
        public MailTemplateTreeItemViewModel()
        {
            // Every other constructor chains here, so Children is never null on a new item.
            Children = new BradefenObservableCollection<MailTemplateTreeItemViewModel>();
        }

        /// <summary>
        /// Create a new instance from mailtemplate group object
        /// </summary>
        /// <param name="mailTemplate">Mail template group</param>
        public MailTemplateTreeItemViewModel(MailTemplateReferenceGroup mailTemplate)
            : this()
        {
            Name = mailTemplate.Name;
            IsGroup = true;
            MailTemplateGroup = mailTemplate;
            // A null, empty or whitespace Icon gives no image. Any other value must parse as an
            // absolute URI, or the Uri constructor throws UriFormatException.
            TemplateIcon = string.IsNullOrWhiteSpace(mailTemplate.Icon) ? null : new BitmapImage(new Uri(mailTemplate.Icon ?? ""));
            foreach (MailTemplateReference x in mailTemplate.References)
            {
                var child = new MailTemplateTreeItemViewModel(x);
                Children.Add(child);
            }
        }

        /// <summary>
        /// Create a new instance from mailtemplate object
        /// </summary>
        /// <param name="mailTemplate">Mail template</param>
        public MailTemplateTreeItemViewModel(MailTemplateReference mailTemplate)
            : this()
        {
            Name = mailTemplate.Name;
            MailTemplateReference = mailTemplate;
            // Templates never get an icon; only groups can carry one.
            TemplateIcon = null;
        }
        #endregion

        #region -- Static --
        /// <summary>
        /// Create a tree structure from a list of groups, skipping groups without license
        /// </summary>
        /// <param name="groups">groups with their sub groups</param>
        /// <returns>tree structure</returns>
        public static List<MailTemplateTreeItemViewModel> CreateAll(List<MailTemplateReferenceGroup> groups, List<(BradefenObjectKindNumeric objectKind, bool hasLicense)> licenses)
        {
            List<MailTemplateTreeItemViewModel> returnList = new();
            // A group is dropped only when licenses holds an entry for its ObjectKind with
            // hasLicense false, so kinds with no entry at all stay visible. A dropped group takes
            // its whole subtree with it, because the recursion below runs only for kept groups.
            foreach (MailTemplateReferenceGroup group in groups)
            {
                if (licenses.Any(f => f.objectKind == group.ObjectKind && f.hasLicense == false))
                {
                    continue;
                }

                MailTemplateTreeItemViewModel template = new MailTemplateTreeItemViewModel(group);
                // Subgroups are appended after the templates the group constructor already added,
                // so templates always come before subgroups in Children. groups, each Groups and
                // each References must be non-null, or the foreach throws.
                List<MailTemplateTreeItemViewModel> children = CreateAll(group.Groups, licenses);
                template.Children.AddRange(children);
                returnList.Add(template);
            }

            return returnList;
        }
        #endregion
    }
}
