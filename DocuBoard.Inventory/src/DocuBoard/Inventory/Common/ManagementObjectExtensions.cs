using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;

using Bradefen.Data.WebServices.Monitoring;

using DocuBoard.Contracts.HyperV.Enums;


namespace DocuBoard.Inventory.Common
{
    public static class ManagementObjectExtensions
    {
        /// <summary>
        /// Maps each target type to its converter. Most converters return a fallback value instead
        /// of throwing on unparsable input. Types not listed here fall back to the TypeDescriptor
        /// converter in TryConvert.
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

        /// <summary>
        /// Returns null when the property is absent, is null, or is not a valid DMTF datetime of
        /// the form yyyymmddHHMMSS.mmmmmmsUUU. Every exception is swallowed.
        /// </summary>
        public static DateTime? TryGetManagementDateTime(this ManagementBaseObject managementBaseObject,
                                                         string name)
        {
            try
            {
                // Existence is checked first because the indexer throws for an unknown property
                // name.
                if (!managementBaseObject.Properties.Cast<PropertyData>().Any(f => f.Name == name))
                {
                    return null;
                }

                var value = managementBaseObject[name];
                if (value == null)
                {
                    return null;
                }

                var rawvalue = TryConvert<string>(value);
                return ManagementDateTimeConverter.ToDateTime(rawvalue);
            }
            catch
            {
                //ignore
            }

            return null;
        }

        private static T TryConvert<T>(object value)
        {
            // A value already of type T is returned unchanged, before any converter runs.
            if (value is T)
            {
                return (T)value;
            }

            if (value == null)
            {
                // Null becomes default(T): null for reference types, and 0 or false for value
                // types.
                return default;
            }

            if (_supportedConverterTypes.ContainsKey(typeof(T)))
            {
                var converterFunc = _supportedConverterTypes[typeof(T)];
                return (T)converterFunc(value);
            }

            // For types without an entry in the table; ConvertFrom throws when it cannot convert
            // the value.
            TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(T));

            return (T)typeConverter.ConvertFrom(value);
        }

        /// <summary>
        /// Works on the string form, so a uint above int.MaxValue such as 3000000000 fails to parse
        /// and yields 0.
        /// </summary>
        private static object ConvertInt(object f)
        {
            if (f != null && int.TryParse(f.ToString(), out int boolresult))
            {
                return boolresult;
            }

            return 0;
        }

        private static object ConvertNullableInt(object f)
        {
            if (f != null && int.TryParse(f.ToString(), out int boolresult))
            {
                return boolresult;
            }

            return null;
        }

        /// <summary>
        /// bool.TryParse accepts only "True" or "False", ignoring case. A value of "1" therefore
        /// yields false.
        /// </summary>
        private static object ConvertBool(object f)
        {
            if (f != null && bool.TryParse(f.ToString(), out var boolresult))
            {
                return boolresult;
            }

            return false;
        }

        /// <summary>
        /// Enum.TryParse accepts names and numeric strings, and a number with no defined member
        /// still parses. Anything else falls back to Primary.
        /// </summary>
        private static object ConvertDNSZoneTypes(object f)
        {
            if (f != null && Enum.TryParse(f.ToString(), out DNSZoneTypes boolresult))
            {
                return boolresult;
            }

            return DNSZoneTypes.Primary;
        }

        /// <summary>
        /// A number with no defined member parses as well; unparsable input yields Unknown.
        /// </summary>
        private static object ConvertHealthState(object f)
        {
            if (f != null && Enum.TryParse(f.ToString(), out HealthState boolresult))
            {
                return boolresult;
            }

            return HealthState.Unknown;
        }

        /// <summary>
        /// Parses with the current culture. A raw DMTF string does not match that format and yields
        /// null.
        /// </summary>
        private static object ConvertNullableDateTime(object f)
        {
            if (f != null && DateTime.TryParse(f.ToString(), out var boolresult))
            {
                return boolresult;
            }

            return null;
        }

        /// <summary>
        /// Only the first entry of the boot order array is used, cast to BootOrder; an empty array
        /// gives the member with value 0.
        /// </summary>
        private static object ConvertBootOrder(object f)
        {
            if (f == null)
            {
                return BootOrder.Unknown;
            }
            else
            {
                var bootOrder = f as ushort[];
                return (BootOrder)bootOrder.FirstOrDefault();
            }
        }

        private static object ConvertString(object f)
        {
            if (f == null)
            {
                return null;
            }

            return f.ToString();
        }

        private static object ConvertStringArray(object f)
        {
            if (f == null)
            {
                return null;
            }

            return (string[])f;
        }

        /// <summary>
        /// Expects a DMTF string. Unlike the other converters, a malformed value throws here
        /// instead of falling back to a default.
        /// </summary>
        private static object ConvertManagementDateTime(object f)
        {
            if (f != null)
            {
                return ManagementDateTimeConverter.ToDateTime(f.ToString());
            }

            return default(DateTime);
        }

        private static object ConvertByteArray(object f)
        {
            if (f == null)
            {
                return null;
            }

            return (byte[])f;
        }
    }
}
