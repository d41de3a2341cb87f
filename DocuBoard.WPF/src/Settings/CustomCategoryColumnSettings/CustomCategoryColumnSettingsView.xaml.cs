namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings
{
  /// <summary>
  /// Interaktionslogik für CustomCategoryColumnSettingsView.xaml
  /// </summary>
  public partial class CustomCategoryColumnSettingsView
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CustomCategoryColumnSettingsView"/> class.
    /// </summary>
    public CustomCategoryColumnSettingsView()
    {
      // Builds the element tree declared in the XAML file, including the RootCategoryView name on
      // the root control.
      InitializeComponent();
    }

  }
}
