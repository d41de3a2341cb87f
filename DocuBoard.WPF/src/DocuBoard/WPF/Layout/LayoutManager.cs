using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using DevExpress.Xpf.Grid;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Layout
{
    /// <summary>
    /// Keeps the grid layouts in the local information storage, one text per key.
    /// </summary>
    public class LayoutManager : ILayoutManager
    {
        private readonly ILocalInformationStorageService _localInformationStorageService;

        public LayoutManager(ILocalInformationStorageService localInformationStorageService)
        {
            _localInformationStorageService = localInformationStorageService;
        }

        public void SaveLayout(string layoutKey, GridControl gridControl)
        {
            using var stream = new MemoryStream();
            gridControl.SaveLayoutToStream(stream);
            SaveLayout(layoutKey, Encoding.UTF8.GetString(stream.ToArray()));
        }

        public void SaveLayout(string layoutKey, string layout)
        {
            var storedLayouts = _localInformationStorageService.LoadLocalInformation<LocalSavedLayouts>();
            storedLayouts.Layouts ??= new Dictionary<string, string>();
            storedLayouts.Layouts[layoutKey] = layout;
            _localInformationStorageService.SaveLocalInformation(storedLayouts);
        }

        public void TryRestoreLayout(string layoutKey, GridControl gridControl)
        {
            if (!TryRestoreLayout(layoutKey, out var layout))
            {
                return;
            }

            using var stream = new MemoryStream(Encoding.UTF8.GetBytes(layout));
            gridControl.RestoreLayoutFromStream(stream);
        }

        public bool TryRestoreLayout(string layoutKey, out string layout)
        {
            layout = null;
            var layouts = _localInformationStorageService.LoadLocalInformation<LocalSavedLayouts>().Layouts;
            return layouts != null && layouts.TryGetValue(layoutKey, out layout) && !string.IsNullOrEmpty(layout);
        }
    }

    /// <summary>
    /// The stored grid layouts, by key.
    /// </summary>
    [DataContract]
    public class LocalSavedLayouts : ILocalInformation
    {
        [DataMember]
        public Dictionary<string, string> Layouts { get; set; }
    }
}
