/*
 * Declares one routing step that receives a set of DevExpress diagram connectors.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.Interfaces
{
	public interface IExtendedConnectorRoutingStrategy
	{
		void ExtendedConnectorRouting(IEnumerable<DiagramConnector> connectors);
	}
}
