// Stand-in for the XAML namespace declaration of Caliburn.Micro's WPF platform assembly (Caliburn.Micro.Platform).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.caliburnproject.org", "Caliburn.Micro")]
[assembly: XmlnsPrefix("http://www.caliburnproject.org", "cal")]
