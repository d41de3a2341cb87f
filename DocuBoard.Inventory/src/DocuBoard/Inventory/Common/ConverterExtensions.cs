/*
 * Reads named properties from CIM instances, WMI objects and directory entries and converts their
 * raw values to the requested type. Each TryGetValue overload returns default(T) when the property
 * is absent, and otherwise passes the value to TryConvert. TryConvert returns the value as is if
 * it already has type T, or default if it is null. Otherwise it uses a per-type converter from a
 * fixed table, falling back to the type's component-model converter. Most table converters return
 * a fallback value instead of throwing when parsing fails. TryGetManagementDateTime reads WMI DMTF
 * date strings, logs any failure and returns null.
 */
namespace DocuBoard.Inventory.Common
{
    using Bradefen.Data.WebServices.Monitoring;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.DirectoryServices;
    using System.Linq;
    using System.Management;
    using DocuBoard.Contracts.HyperV.Enums;
    using DocuBoard.Inventory.Interfaces;
    using Microsoft.Management.Infrastructure.Generic;

    public static class ConverterExtensions
    {
        public static T TryGetValue<T>(this CimKeyedCollection<Microsoft.Management.Infrastructure.CimProperty> collection, string name)
        {
            // A property the collection does not hold is treated as absent and yields default(T)
            // without conversion.
            if (collection[name] == null)
            {
                return default;
            }

            object data = collection[name].Value;
            return TryConvert<T>(data);
        }

        public static T TryGetValue<T>(this ManagementBaseObject managementObject, string name)
        {
            // Checking the name first avoids the WMI indexer throwing for an unknown property; the
            // comparison is case-sensitive.
            if (!managementObject.Properties.Cast<PropertyData>().Any(f => f.Name == name))
            {
                return default;
            }

            object data = managementObject[name];
            return TryConvert<T>(data);
        }

        public static T TryGetValue<T>(this ManagementObject managementObject, string name)
        {
            if (!managementObject.Properties.Cast<PropertyData>().Any(f => f.Name == name))
            {
                return default;
            }

            object data = managementObject[name];
            return TryConvert<T>(data);
        }

        public static T TryGetValue<T>(this DirectoryEntry directoryEntry, string name)
        {
            // Directory property names are matched case-insensitively by lowering both sides.
            if (!directoryEntry.Properties.Cast<PropertyValueCollection>().Any(f => f.PropertyName.ToLower() == name.ToLower()))
            {
                return default;
            }

            // Takes the Value of the first matching property; for a multi-valued property this is
            // an object array rather than a single item.
            object data = directoryEntry.Properties.Cast<PropertyValueCollection>().Where(f => f.PropertyName.ToLower() == name.ToLower()).Select(x => x.Value).First();
            return TryConvert<T>(data);
        }

        public static DateTime? TryGetManagementDateTime(this ManagementBaseObject managementBaseObject, string name, IInventoryLogger logger)
        {
            try
            {
                if (!managementBaseObject.Properties.Cast<PropertyData>().Any(f => f.Name == name))
                {
                    return null;
                }

                object data = managementBaseObject[name];
                if (data == null)
                {
                    return null;
                }

                // The raw value must be a DMTF datetime string; a malformed one makes the
                // converter throw, which the catch below turns into null.
                string value = TryConvert<string>(data);
                return ManagementDateTimeConverter.ToDateTime(value);
            }
            catch (Exception e)
            {
                logger.Error($"TryGetManagementDateTime - Error convert wmi property: {name}", e);
                return null;
            }
        }

        /// <summary>
        /// Lookup is by exact target type, so int and int? need separate entries, and DateTime and
        /// DateTime? are parsed differently.
        /// </summary>
        private static readonly Dictionary<Type, Func<object, object>> _supportedConverterTypes = new Dictionary<Type, Func<object, object>>
        {
            { typeof(bool), ConvertBool },
            { typeof(DNSZoneTypes), ConvertDNSZoneTypes },
            { typeof(string), ConvertString },
            { typeof(string[]), ConvertStringArray },
            { typeof(int), ConvertInt },
            { typeof(int?), ConvertNullableInt },
            { typeof(HealthState), ConvertHealthState },
            { typeof(DateTime?), ConvertNullableDateTime },
            { typeof(BootOrder), ConvertBootOrder },
            { typeof(DateTime), ConvertManagementDateTime },
            { typeof(byte[]), ConvertByteArray }
        };

        private static T TryConvert<T>(object value)
        {
            // A string value requested as string, or a boxed int requested as int or int?, returns
            // here without any converter running.
            if (value is T convertedValue)
            {
                return convertedValue;
            }

            // Null never reaches the converters from this path, so their own null branches apply
            // only to direct calls.
            if (value == null)
            {
                return default;
            }

            if (_supportedConverterTypes.ContainsKey(typeof(T)))
            {
                Func<object, object> converterMethod = _supportedConverterTypes[typeof(T)];
                return (T)converterMethod(value);
            }
            
            // ConvertFrom throws NotSupportedException when the type's converter cannot handle the
            // source value's type.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            return (T)converter.ConvertFrom(value);
        }

        private static object ConvertInt(object f)
        {
            // A uint 42 becomes "42" and then 42; text that is not an integer yields 0.
            if (f != null && int.TryParse(f.ToString(), out int res))
            {
                return res;
            }

            return 0;
        }

        private static object ConvertNullableInt(object f)
        {
            // Same parsing as ConvertInt, but failure yields null instead of 0.
            if (f != null && int.TryParse(f.ToString(), out int res))
            {
                return res;
            }

            return null;
        }

        private static object ConvertBool(object f)
        {
            // Only text such as "True" or "false" parses; a numeric 1 becomes "1", fails, and
            // gives false.
            if (f != null && bool.TryParse(f.ToString(), out bool res))
            {
                return res;
            }

            return false;
        }

        private static object ConvertDNSZoneTypes(object f)
        {
            // Enum.TryParse accepts member names and numeric strings alike, including numbers with
            // no defined member.
            if (f != null && Enum.TryParse(f.ToString(), out DNSZoneTypes res))
            {
                return res;
            }

            return DNSZoneTypes.FileBackedPrimaryZone;
        }

        private static object ConvertHealthState(object f)
        {
            if (f != null && Enum.TryParse(f.ToString(), out HealthState res))
            {
                return res;
            }

            return HealthState.Unknown;
        }

        private static object ConvertNullableDateTime(object f)
        {
            // Parsing follows the current culture; text that does not parse yields null.
            if (f != null && DateTime.TryParse(f.ToString(), out DateTime res))
            {
                return res;
            }

            return null;
        }

        private static object ConvertBootOrder(object f)
        {
            if (f == null)
            {
                return BootOrder.Other;
            }

            // The value is cast directly to ushort[]; only the first element is used, and an empty
            // array gives BootOrder value 0.
            var res = (ushort[])f;
            return (BootOrder)res.FirstOrDefault();
        }

        private static object ConvertString(object f)
        {
            return f?.ToString();
        }

        private static object ConvertStringArray(object f)
        {
            return (string[])f;
        }

        private static object ConvertManagementDateTime(object f)
        {
            // Unlike ConvertNullableDateTime, this expects a DMTF string rather than general date
            // text.
            return f != null ? ManagementDateTimeConverter.ToDateTime(f.ToString()) : default(DateTime);
        }

        private static object ConvertByteArray(object f)
        {
            return (byte[])f;
        }
    }
}
