/*
 * Deep-copies and compares objects by serializing them. Clone and AreDifferent share one pair of
 * private helpers: BinaryFormatter for types marked serializable, DataContractJsonSerializer for
 * data-contract types. The helpers write into a memory stream, which is then rewound and read
 * back, or compared byte by byte. DeepCopy takes a separate route through Json.NET and needs
 * neither marker.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using TaldaLia.Bradefen.WebServices.Connections;
using Newtonsoft.Json;

namespace DocuBoard.BL.Extensions
{
    public static class CopyExtensions
    {
        public static T Clone<T>(this T source)
        {
            // A null reference, or a value equal to its type's default such as 0 for int, is
            // returned as default without being serialized.
            if (Equals(source, default(T)))
            {
                return default(T);
            }
            using (var stream = new MemoryStream())
            {
                SerializeIntoStream(source, stream);

                return DeserializeFromStream<T>(stream);
            }
        }

        /// <summary>
        /// Compares by serialized bytes rather than by Equals: the two values count as different
        /// when their byte arrays differ in length or at any position.
        /// </summary>
        public static bool AreDifferent<T>(T left, T right)
        {
            using (var leftStream = new MemoryStream())
            using (var rightStream = new MemoryStream())
            {
                SerializeIntoStream(left, leftStream);
                SerializeIntoStream(right, rightStream);

                return !leftStream.ToArray().SequenceEqual(rightStream.ToArray());
            }
        }

        private static void SerializeIntoStream<T>(T instance, Stream stream)
        {
            // The format is chosen from the compile-time T, not the instance's runtime type, and a
            // type that is both serializable and a data contract goes through BinaryFormatter.
            if (typeof(T).IsSerializable)
            {
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(stream, instance);
            }
            else if (typeof(T).GetCustomAttributes(typeof(System.Runtime.Serialization.DataContractAttribute), false).Any())
            {
                var dataContractSerializer = new DataContractJsonSerializer(typeof(T), KnownTypes.GetKnownTypes(null));
                dataContractSerializer.WriteObject(stream, instance);
            }
            else
            {
                throw new InvalidOperationException("the type " + typeof(T).Name +
                                                    " is neither serializable nor decorated with a DataContractAttribute");
            }
        }

        private static T DeserializeFromStream<T>(Stream stream)
        {
            if (typeof(T).IsSerializable)
            {
                var binaryFormatter = new BinaryFormatter();
                // Rewinds the stream, because writing left it positioned at the end.
                stream.Position = 0;
                return (T)binaryFormatter.Deserialize(stream);
            }
            if (typeof(T).GetCustomAttributes(typeof(System.Runtime.Serialization.DataContractAttribute), false).Any())
            {
                var dataContractSerializer = new DataContractJsonSerializer(typeof(T), KnownTypes.GetKnownTypes(null));
                stream.Position = 0;
                return (T)dataContractSerializer.ReadObject(stream);
            }
            throw new InvalidOperationException("the type " + typeof(T).Name +
                                                " is neither serializable nor decorated with a DataContractAttribute");
        }


        public static T DeepCopy<T>(this T self)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(self));
        }
    }
}
