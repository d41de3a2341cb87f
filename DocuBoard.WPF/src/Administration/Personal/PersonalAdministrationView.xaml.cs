/*
 * Starts a copy drag of an employee from the employee grid. The preview handler first makes the
 * clicked row the view model's selection, then converts that employee to a preview DTO and hands
 * it to WPF drag and drop.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Administration.Personal
{
    public partial class PersonalAdministrationView : UserControl
    {
        public PersonalAdministrationView()
        {
            InitializeComponent();
        }

        public PersonalAdministrationViewModel ViewModel { get { return (PersonalAdministrationViewModel)DataContext; } }
        
        private void UIElement_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //nur linksklick beachten
            if (e.ChangedButton != MouseButton.Left )
            {
                return;
            }
            //angeklickte Zeile auswählen, da das Preview-Ereignis vor der Auswahl kommt
            var clicked = ((GridControl)sender).GetRow(dgrEmployeesView.GetRowHandleByMouseEventArgs(e)) as EmployeeModel;
            // A click that yields no EmployeeModel leaves the selection unchanged, and the drag
            // then uses the previously selected employee.
            if (clicked != null && clicked != ViewModel.SelectedEmployee)
            {
                ViewModel.SelectedEmployee = clicked;
            }
            //ausgewählten Mitarbeiter prüfen
            var employee = ViewModel.SelectedEmployee;
            if (employee == null)
            {
                return;
            }
            //Mitarbeiter in PreviewDTO konvertieren
            var dto = ViewModel.ConvertEmployeeModelToEmployeePreviewDto(employee);
            DragDrop.DoDragDrop((DependencyObject)sender, dto, DragDropEffects.Copy);
        }

    }
}
