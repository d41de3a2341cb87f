namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ScriptCategory
{
  /// <summary>
  /// Interaction logic for ScriptCategorySiteSelectionView.xaml
  /// </summary>
  public partial class ScriptCategorySiteSelectionView
  {
    /// <summary>
    /// The view model is supplied through the data context, so the view holds no logic.
    /// </summary>
    public ScriptCategorySiteSelectionView()
    {
      InitializeComponent();
    }
  }
}
