/*
 * Adds no fields, so HTTP results use only the shared check output.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HttpCheck
{
	[DataContract]
	public class HttpCheckOutput : BaseCheckOutput
	{
	}
}
