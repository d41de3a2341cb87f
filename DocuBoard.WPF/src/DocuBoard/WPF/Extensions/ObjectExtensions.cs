using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DocuBoard.WPF.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The values of the object's public readable instance properties whose declared type is
        /// T or derives from it (null values included).
        /// </summary>
        public static IEnumerable<T> GetAllAssignableProperties<T>(this object source) where T : class
        {
            return source.GetType()
                         .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(property => property.CanRead && property.GetIndexParameters().Length == 0 && typeof(T).IsAssignableFrom(property.PropertyType))
                         .Select(property => property.GetValue(source) as T)
                         .ToList();
        }
    }
}
