/*
 * Turns a SOAP FaultException into a typed fault object. A typed FaultException already carries
 * its detail. Otherwise the detail XML is read from the fault message and deserialized. That uses
 * the contract's pregenerated serializer from MethodFaultXmlSerializer when there is one, or else
 * an XmlSerializer built on the fly from the xsi:type attribute.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace EvteTo.Binding.Wcf
{
    public class FaultUtility
    {
        public static TFault GetMethodFault<TFault>(Type contract, FaultException soapEx) where TFault : class
        {
            if (soapEx == null)
            {
                throw new ArgumentNullException(nameof(soapEx));
            }

            //
            // check if we've got strongly-typed input
            //
            var typeInfo = soapEx.GetType().GetTypeInfo();
            // Only the generic FaultException declares Detail, so this separates typed faults from
            // plain ones; the result is null when the detail is not a TFault.
            var detailProperty = typeInfo.GetDeclaredProperty("Detail");
            if (detailProperty != null)
            {
                return detailProperty.GetValue(soapEx) as TFault;
            }

            //
            // read from error stream
            //
            var fault = soapEx.CreateMessageFault();
            // Null when contract is null or has no usable pregenerated reader, which sends the
            // next overload down the dynamic path.
            var pregeneratedSerializer = MethodFaultXmlSerializer<TFault>.GetPregeneratedSerializer(contract);
            return GetMethodFault<TFault>(() => fault.GetReaderAtDetailContents(), pregeneratedSerializer);
        }

        public static TFault GetMethodFault<TFault>(Func<XmlReader> getErrorContentReader, XmlSerializer serializer)
            where TFault : class
        {
            if (getErrorContentReader == null)
            {
                throw new ArgumentNullException(nameof(getErrorContentReader));
            }

            var errorContentReader = getErrorContentReader();
            if (serializer == null)
            {
                //
                // buffer stream
                //
                var rootElement = XElement.Load(errorContentReader);

                //
                // attempt to extract concrete type
                //
                var typeAttribute = rootElement.Attribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance"));
                // The xsi:type value is appended to TFault's namespace and looked up in TFault's
                // assembly; e.g. TFault A.MethodFault with xsi:type NotFound looks for A.NotFound.
                var typeName = $"{typeof(TFault).Namespace}.{typeAttribute.Value}";
                var type = typeof(TFault).GetTypeInfo().Assembly.GetType(typeName);
                if (type == null)
                {
                    //
                    // fall back to real root fault
                    //
                    type = typeof(TFault);
                    // Removing xsi:type stops XmlSerializer from looking for a derived type it
                    // cannot resolve, so the element is read as plain TFault.
                    typeAttribute.Remove();
                }

                //
                // update underlying stream to reader
                //
                errorContentReader = rootElement.CreateReader();

                //
                // we can't use XmlSerializer(Type) constructor due to code structure
                //  we need to override root element name as well:
                //  SOAP-ENV:Fault
                //      detail
                //          RootElementName
                //
                var invalidRootElementName = new XmlRootAttribute(rootElement.Name.LocalName);
                // The root name is taken from the actual detail element, so the serializer accepts
                // whatever element name the server sent.
                serializer = new XmlSerializer(type, null, null, invalidRootElementName, "urn:vim25");
            }

            return serializer.Deserialize(errorContentReader) as TFault;
        }
    }
}
