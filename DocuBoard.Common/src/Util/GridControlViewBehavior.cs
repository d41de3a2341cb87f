using System;
using System.IO;
using System.Windows;
using DevExpress.Xpf.Grid;

namespace DocuBoard.Common.Util
{
    /// <summary>
    /// Attached to a GridControl: restores its stored layout when it is loaded and stores it when it is unloaded.
    /// The layout file is named by SaveIdentifierOverride, or by the grid's name.
    /// </summary>
    public static class GridControlViewBehavior
    {
        public static readonly DependencyProperty SaveSettingsAutomaticallyProperty = DependencyProperty.RegisterAttached(
            "SaveSettingsAutomatically", typeof(bool), typeof(GridControlViewBehavior), new PropertyMetadata(false, OnSaveSettingsAutomaticallyChanged));

        public static readonly DependencyProperty SaveIdentifierOverrideProperty = DependencyProperty.RegisterAttached(
            "SaveIdentifierOverride", typeof(string), typeof(GridControlViewBehavior), new PropertyMetadata(null));

        public static bool GetSaveSettingsAutomatically(DependencyObject element) => (bool)element.GetValue(SaveSettingsAutomaticallyProperty);
        public static void SetSaveSettingsAutomatically(DependencyObject element, bool value) => element.SetValue(SaveSettingsAutomaticallyProperty, value);

        public static string GetSaveIdentifierOverride(DependencyObject element) => (string)element.GetValue(SaveIdentifierOverrideProperty);
        public static void SetSaveIdentifierOverride(DependencyObject element, string value) => element.SetValue(SaveIdentifierOverrideProperty, value);

        private static void OnSaveSettingsAutomaticallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is GridControl grid))
            {
                return;
            }

            grid.Loaded -= OnLoaded;
            grid.Unloaded -= OnUnloaded;

            if ((bool)e.NewValue)
            {
                grid.Loaded += OnLoaded;
                grid.Unloaded += OnUnloaded;
            }
        }

        private static string GetLayoutFile(GridControl grid)
        {
            var identifier = GetSaveIdentifierOverride(grid);
            identifier = string.IsNullOrEmpty(identifier) ? grid.Name : identifier;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DocuBoard", "GridLayouts", identifier + ".xml");
        }

        private static void OnLoaded(object sender, RoutedEventArgs e)
        {
            var grid = (GridControl)sender;
            var file = GetLayoutFile(grid);

            if (!File.Exists(file))
            {
                return;
            }

            using (var stream = File.OpenRead(file))
            {
                grid.RestoreLayoutFromStream(stream);
            }
        }

        private static void OnUnloaded(object sender, RoutedEventArgs e)
        {
            var grid = (GridControl)sender;
            var file = GetLayoutFile(grid);
            Directory.CreateDirectory(Path.GetDirectoryName(file));

            using (var stream = File.Create(file))
            {
                grid.SaveLayoutToStream(stream);
            }
        }
    }
}
