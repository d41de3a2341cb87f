/*
 * Base view model for the nodes of the report tree, each wrapping a shared NodeBaseEntityDTO. A
 * node registers itself in its parent's Children on construction and starts inactive when the
 * parent is inactive. Name is read lazily from the entity, IsActive combines the entity state with
 * a local flag, and SetVisibility applies the name filter and the deactivated switch. Subclasses
 * set the kind through the IsReport, IsGroup and IsPortalReport type checks and override
 * GetReportData and SetReportReferences.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Media.Imaging;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using Bradefen.Data.Webservices.ReportEngine;
using System.Drawing.Imaging;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    public abstract class TreeItemViewModel : BaseReportViewModel
    {
        #region Members and initialization

        /// <summary>
        /// Shared with the node's data; the IsActive setter writes State back into it.
        /// </summary>
        protected NodeBaseEntityDTO _entity = null;

        bool _isVisible;
        string _name;
        bool _isDeactivate;
        bool _isActive;
        bool _isPortalReport;
        int _hybridGroupNr;
        string _hybridGroupList;
        BitmapImage _image;

        public bool IsDeactivated
        {
            get { return _isDeactivate; }
            set { SetProperty(ref _isDeactivate, value, () => IsDeactivated); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value, () => IsVisible); }
        }

        public virtual string Name
        {
            get
            {
                // Read from the entity once and then cached, so later changes to the entity's name
                // don't show. Setting Name changes only the cache.
                if (_name == null)
                {
                    _name = _entity.Name;
                }

                return _name;
            }
            set { SetProperty(ref _name, value, () => Name); }
        }

        public virtual bool IsActive
        {
            get
            {
                // The entity State must be 1 and the local flag must be true. For example, State 1
                // with the flag false reads as inactive.
                return (_entity.State == 1) && _isActive;
            }
            set
            {
                _isActive = value;
                // Also writes to the entity, so deactivating a node changes the DTO as well.
                _entity.State = (value) ? 1 : 0;
                RaisePropertyChanged("IsActive");
            }
        }

        public bool IsReport
        {
            get { return (this is ReportViewModel); }
        }

        public bool IsGroup
        {
            get { return (this is GroupViewModel); }
        }

        public bool IsPortalReport
        {
            get { return this is PortalReportViewModel; }
            set { SetProperty(ref _isPortalReport, value, () => IsPortalReport); }
        }

        public int HybridGroupNr
        {
            get { return _hybridGroupNr; }
            set { SetProperty(ref _hybridGroupNr, value, () => HybridGroupNr); }
        }

        public string HybridGroupList
        {
            get { return _hybridGroupList; }
            set { SetProperty(ref _hybridGroupList, value, () => HybridGroupList); }
        }

        public GroupViewModel ParentGroup { get; set; }

        public virtual BitmapImage Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value, () => Image); }
        }

        public override bool HasUnsavedChanges
        {
            get => base.HasUnsavedChanges;
            set
            {
                base.HasUnsavedChanges = value;
            }
        }

        #endregion

        #region Konstruktor

        public TreeItemViewModel(NodeBaseEntityDTO entity, GroupViewModel parent, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs) : base(connector, connectorDialogs)
        {
            this._isVisible = true;
            this._isActive = true;
            _entity = entity;
            ParentGroup = parent;

            if (ParentGroup != null)
            {
                // Registers before the inactive check below, so the parent lists the child even
                // when the child gets deactivated.
                ParentGroup.Children.Add(this);
            }

            if (parent != null && !parent.IsActive)
            {
                // Goes through the IsActive setter, which also sets the entity State to 0.
                IsActive = false;
            }
        }

        #endregion

        #region Methods

        public virtual bool SetVisibility(List<ReportReference> references, string filter, bool showDeactivated, bool withoutEmpty)
        {
            // Case-insensitive substring match on Name; for example, the filter "inv" matches
            // "Invoice". A null or empty filter matches every node, and inactive nodes show only
            // when showDeactivated is set.
            this.IsVisible = (string.IsNullOrEmpty(filter) || Name.ToLower().Contains(filter.ToLower())) &&
                 ((this.IsActive) || showDeactivated);
            if (ParentGroup != null)
            {
                // The parent is marked as having children whether or not this node ends up
                // visible.
                ParentGroup.HasChildren = true;
            }
            return IsVisible;

        }

        public virtual void SetReportReferences(List<ReportReference> references)
        {

        }

        public BitmapImage ConvertBitmapToBitmapImage(Bitmap bitmap)
        {
            MemoryStream memoryStream = new MemoryStream();
            bitmap.Save(memoryStream, ImageFormat.Png);
            // Rewinds after writing so that the BitmapImage reads the PNG from the start.
            memoryStream.Position = 0;

            BitmapImage img = new BitmapImage();
            img.BeginInit();
            img.StreamSource = memoryStream;
            img.EndInit();

            return img;

        }

        public virtual ReportDataDTO GetReportData()
        {
            // Groups return null; SettingsViewModel checks IsReport before calling this.
            return null;
        }

        #endregion
                
        #region Overrides

        /// <summary>
        /// Returns Name, so a node shows its name wherever it is rendered as text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion

    }
}
