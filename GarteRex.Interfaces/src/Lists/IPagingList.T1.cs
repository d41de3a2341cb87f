/*
 * Adds a typed list of results to the paging counters of IPagingList.
 */
using System.Collections.Generic;

namespace GarteRex.Interfaces.Lists {
	public interface IPagingList<T> : IPagingList {
		#region Properties

		#region Result

		IList<T> Result { get; set; }

		#endregion Result

		#endregion Properties
	}
}
