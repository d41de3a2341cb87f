/*
 * XmlSerializer that reuses a pregenerated serialization reader found by reflection and reads
 * faults through its Read..._MethodFault method. GetPregeneratedSerializer finds the reader type
 * in the contract's serializer assembly. Create caches that type's constructor and read method in
 * static fields. The XmlSerializer overrides then build a reader and invoke the method on every
 * Deserialize.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace EvteTo.Binding.Wcf
{
    public class MethodFaultXmlSerializer<T> : XmlSerializer
    {
        /// <summary>
        /// Static fields belong to each closed generic type, so every T has its own cache, filled
        /// on the first Create call.
        /// </summary>
        private static MethodInfo _readMethodFault;
        private static ConstructorInfo _constructor;

        public static MethodFaultXmlSerializer<T> GetPregeneratedSerializer(Type contractType)
        {
            //
            // if no contract type is defined, simply bail out
            //
            if (contractType == null)
            {
                return null;
            }

            //
            // verify if pre-generated serializer exists
            //
            var attribute = contractType.GetTypeInfo().GetCustomAttribute<XmlSerializerAssemblyAttribute>();
            if (attribute == null)
            {
                return null;
            }

            //
            // load serializer reader from assembly
            //
            var serializationAssembly = attribute.AssemblyName == null
                ? contractType.GetTypeInfo().Assembly
                : Assembly.Load(attribute.AssemblyName);
            // Takes the first reader class found in the generated-serializer namespace; null from
            // here makes FaultUtility use its dynamic path.
            var xmlSerializationReader = serializationAssembly.GetTypes().FirstOrDefault(
                t =>
                    t.Namespace == "Microsoft.Xml.Serialization.GeneratedAssembly" &&
                    t.Name.StartsWith("XmlSerializationReader"));

            if (xmlSerializationReader == null)
            {
                return null;
            }

            return Create(xmlSerializationReader);
        }

        private static MethodFaultXmlSerializer<T> Create(Type xmlSerializationReader)
        {
            if (_readMethodFault == null)
            {
                // Matches non-public instance methods whose names start with Read and end with
                // _MethodFault; the first match is used.
                _readMethodFault = Array.Find(
                    xmlSerializationReader.GetMethods(
                        BindingFlags.NonPublic | BindingFlags.Instance),
                    m => m.Name.StartsWith("Read") && m.Name.EndsWith("_MethodFault"));

                _constructor = xmlSerializationReader.GetConstructor(new Type[0]);

                if ((_readMethodFault == null) || (_constructor == null))
                {
                    return null;
                }
            }

            return new MethodFaultXmlSerializer<T>();
        }

        private MethodFaultXmlSerializer()
        {
        }

        protected override XmlSerializationReader CreateReader()
        {
            return (XmlSerializationReader) _constructor.Invoke(new object[0]);
        }

        protected override Object Deserialize(XmlSerializationReader reader)
        {
            // Passes isNullable false and checkType true to the generated read method.
            return ReadMethodFault(reader, false, true);
        }

        protected T ReadMethodFault(XmlSerializationReader reader, bool isNullable, bool checkType)
        {
            return (T) _readMethodFault.Invoke(reader, new object[] {isNullable, checkType});
        }

        public override bool CanDeserialize(XmlReader xmlReader)
        {
            // Returns true so Deserialize never rejects the detail root before the generated
            // reader sees it.
            return true;
        }
    }
}
