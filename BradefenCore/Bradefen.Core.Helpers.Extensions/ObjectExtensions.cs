using System.Threading.Tasks;

namespace Bradefen.Core.Helpers.Extensions {
	/// <summary>
	/// The task helpers under this namespace; they hand over to GarteRex.Common.Extensions.
	/// </summary>
	public static class ObjectExtensions {
		public static void Forget(this Task task) => GarteRex.Common.Extensions.ObjectExtensions.Forget(task);
	}
}
