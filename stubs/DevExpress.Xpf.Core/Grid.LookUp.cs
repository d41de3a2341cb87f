// Stand-in for DevExpress.Xpf.Grid.LookUp (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the grid look-up editor.

using System;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Grid.LookUp
{
    public class LookUpEdit : LookUpEditBase
    {
        private GridControl gridControl;
        public GridControl GetGridControl() { return gridControl ?? (gridControl = new GridControl { ItemsSource = ItemsSource, View = new TableView() }); }
        public event CustomDisplayTextEventHandler CustomDisplayText;
    }
}
