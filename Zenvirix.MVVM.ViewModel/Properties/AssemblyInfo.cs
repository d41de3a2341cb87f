using System.Windows.Markup;

// XAML names the controls of this assembly under the Zenvirix schema URI as well as by clr-namespace.
[assembly: XmlnsDefinition("http://schemas.zenvirix.com/xaml", "Zenvirix.MVVM.ViewModel.Base")]
