/*
 * Builds an XML report that holds customer and device names under the root, plus a list of check
 * results, and saves it to a file. The fields keep state between calls, which must come in order:
 * CreateXmlDoc, then CreateXmlCheckNode, then any number of CreateXmlCheckNodeChild calls, then
 * SaveXml. A call made before the state it needs exists is silently skipped and does not throw.
 */
using System.Xml;

namespace DocuBoard.Common.Utilities
{
	public class XmlUtility
	{
		#region --- Properties ---
		private XmlDocument _xmlDoc;
		private XmlNode _rootNode;
		private XmlNode _checks;
		#endregion --- Properties ---

		#region --- Public Methods ---

		/// <summary>
		/// Create Xml Document
		/// </summary>
		public void CreateXmlDoc(string customerName, string deviceName)
		{
			// This replaces any earlier document but leaves _checks as it was, so
			// CreateXmlCheckNode must be called again before adding checks.
			_xmlDoc = new XmlDocument();
			_rootNode = _xmlDoc.CreateElement(Constants.Data);
			_xmlDoc.AppendChild(_rootNode);
			XmlNode custNode = _xmlDoc.CreateElement(Constants.CustomerName);
			custNode.InnerText = customerName;
			// The device name goes into an element named by Constants.NameAttrib, the same
			// constant used for each check's name attribute.
			XmlNode deviceNodeA = _xmlDoc.CreateElement(Constants.NameAttrib);
			deviceNodeA.InnerText = deviceName;
			_rootNode.AppendChild(custNode);
			_rootNode.AppendChild(deviceNodeA);
		}

		/// <summary>
		/// Create Xml Check Node
		/// </summary>
		public void CreateXmlCheckNode()
		{
			if (_xmlDoc != null)
			{
				// Calling this again adds another checks element, and later check children go into
				// the newest one.
				_checks = _xmlDoc.CreateElement(Constants.Checks);
				_rootNode.AppendChild(_checks);
			}
		}

		/// <summary>
		/// Create Xml Check Node Child
		/// </summary>
		public void CreateXmlCheckNodeChild(string checkConfigId, string name, string result, string drive = "", string actualResult = "", string originalResult = "", int snmpOidI3D = 0)
		{
			if (_xmlDoc != null && _checks != null)
			{
				XmlNode newCheckNode = _xmlDoc.CreateElement(Constants.Check);
				XmlAttribute matchIdAttr = _xmlDoc.CreateAttribute(Constants.CheckId);
				matchIdAttr.Value = checkConfigId;
				XmlAttribute checkNameAttr = _xmlDoc.CreateAttribute(Constants.NameAttrib);
				checkNameAttr.Value = name;
				XmlAttribute checkResultAttr = _xmlDoc.CreateAttribute(Constants.ResultAttrib);
				checkResultAttr.Value = result;
				if (newCheckNode.Attributes != null)
				{
					newCheckNode.Attributes.Append(matchIdAttr);
					newCheckNode.Attributes.Append(checkNameAttr);
					newCheckNode.Attributes.Append(checkResultAttr);
					// Drive, actual result and original result are added only when they are not
					// blank, and the SNMP attribute only when snmpOidI3D is above zero, so 0 means
					// none.
					if (!string.IsNullOrWhiteSpace(drive))
					{
						XmlAttribute driveAttr = _xmlDoc.CreateAttribute(Constants.DriveAttrib);
						driveAttr.Value = drive;
						newCheckNode.Attributes.Append(driveAttr);
					}

					if (!string.IsNullOrWhiteSpace(actualResult))
					{
						XmlAttribute actualResultAttr = _xmlDoc.CreateAttribute(Constants.ActualResultAttrib);
						actualResultAttr.Value = actualResult;
						newCheckNode.Attributes.Append(actualResultAttr);
					}

					if (!string.IsNullOrWhiteSpace(originalResult))
					{
						XmlAttribute originalResultAttr = _xmlDoc.CreateAttribute(Constants.OriginalResultAttrib);
						originalResultAttr.Value = originalResult;
						newCheckNode.Attributes.Append(originalResultAttr);
					}

					if (snmpOidI3D > 0)
					{
						XmlAttribute snmpOidI3DAttr = _xmlDoc.CreateAttribute(Constants.Snmpoidi3dAttrib);
						snmpOidI3DAttr.Value = snmpOidI3D.ToString();
						newCheckNode.Attributes.Append(snmpOidI3DAttr);
					}
				}

				_checks.AppendChild(newCheckNode);
			}
		}

		/// <summary>
		/// Save the Xml 
		/// </summary>
		public void SaveXml(string fileName)
		{
			// Does nothing if no document exists; otherwise writes the whole document to fileName.
			_xmlDoc?.Save(fileName);
		}
		#endregion --- Public Methods ---
	}
}
