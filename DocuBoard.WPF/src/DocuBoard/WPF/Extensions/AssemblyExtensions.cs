using System.Reflection;

namespace DocuBoard.WPF.Extensions
{
    public static class AssemblyExtensions
    {
        /// <summary>
        /// The product name the program's assembly carries; the assembly name when it has none.
        /// </summary>
        public static string ProductName
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly() ?? typeof(AssemblyExtensions).Assembly;
                var product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
                return string.IsNullOrWhiteSpace(product) ? assembly.GetName().Name : product;
            }
        }
    }
}
