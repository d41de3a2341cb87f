/*
 * Loads the licensing step view and reports problems in message boxes rather than letting them
 * propagate.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaktionslogik für CreateCompanyLicensingView.xaml
    /// </summary>
    public partial class CreateCompanyLicensingView : UserControl
    {
        public CreateCompanyLicensingView()
        {
            // An exception while loading the XAML is shown with its message, and the constructor
            // then goes on.
            try
            {
                InitializeComponent();
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehler in der XAML-Datei: " + ex.Message);
            }

                // Once loaded, checks that the DataContext is a BDCreateCompanyViewModel and shows
                // a message if it is missing or of another type; an exception in this check is
                // shown too.
                this.Loaded += (s, e) => {
                    try
                    {
                        var viewModel = this.DataContext as BDCreateCompanyViewModel;
                        if (viewModel == null)
                        {
                        MessageBox.Show("ViewModel ist null");
                    }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fehler im Loaded-Event: " + ex.Message);
                    }
                };
        }
    }
}
