using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Turns objects into name/value shapes for tables and templates.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Copies the readable public properties of the object into a new ExpandoObject, so more
        /// values can be added to it later.
        /// </summary>
        /// <param name="value">The object.</param>
        /// <returns>An ExpandoObject with one entry per property.</returns>
        public static ExpandoObject ToExpandoObject(this object value)
        {
            var expandoObject = new ExpandoObject();
            IDictionary<string, object> entries = expandoObject;

            if (value is IDictionary<string, object> dictionary)
            {
                foreach (var entry in dictionary)
                {
                    entries[entry.Key] = entry.Value;
                }

                return expandoObject;
            }

            if (value == null)
                return expandoObject;

            foreach (var property in value.GetType().GetProperties().Where(x => x.CanRead && x.GetIndexParameters().Length == 0))
            {
                entries[property.Name] = property.GetValue(value);
            }

            return expandoObject;
        }

        /// <summary>
        /// Builds a table with one row per object. Columns are the property names (or the keys of
        /// dictionary and ExpandoObject items) in the order they first appear; a value an object
        /// lacks stays DBNull.
        /// </summary>
        /// <param name="items">The objects.</param>
        /// <param name="tableName">The name of the table.</param>
        /// <returns>The table.</returns>
        public static DataTable ToDataTable(this IEnumerable<object> items, string tableName)
        {
            var table = new DataTable(tableName);
            var rows = items.Where(x => x != null).Select(x => (IDictionary<string, object>)x.ToExpandoObject()).ToList();

            var columnTypes = new Dictionary<string, Type>();
            foreach (var row in rows)
            {
                foreach (var entry in row)
                {
                    var type = entry.Value?.GetType();
                    if (!columnTypes.TryGetValue(entry.Key, out var knownType))
                    {
                        table.Columns.Add(entry.Key);
                        columnTypes[entry.Key] = type;
                    }
                    else if (knownType == null || (type != null && type != knownType && knownType != typeof(object)))
                    {
                        // Values of different types share one column of type object.
                        columnTypes[entry.Key] = knownType == null ? type : typeof(object);
                    }
                }
            }

            foreach (var columnType in columnTypes)
            {
                table.Columns[columnType.Key].DataType = columnType.Value ?? typeof(object);
            }

            foreach (var row in rows)
            {
                var dataRow = table.NewRow();
                foreach (var entry in row)
                {
                    if (entry.Value != null)
                        dataRow[entry.Key] = entry.Value;
                }

                table.Rows.Add(dataRow);
            }

            return table;
        }
    }
}
