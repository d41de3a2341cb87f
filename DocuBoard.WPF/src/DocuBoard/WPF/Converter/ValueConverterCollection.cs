using System.Collections.ObjectModel;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    ///     This is simply a strongly-typed collection of IValueConverter objects
    ///     used for the <see cref="CalculatingConverter" /> class.
    /// </summary>
    public sealed class ValueConverterCollection : Collection<IValueConverter>
    {
        /// <summary>
        /// A concrete collection type lets converters be listed directly as XAML children.
        /// </summary>
        public ValueConverterCollection()
        {
        }
    }
}
