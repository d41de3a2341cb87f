/*
 * Extends the paging request with a serialized custom filter object of reference type T.
 */
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.Common {
	[DataContract]
	public class PagingFilter<T> : PagingFilter where T : class {
		#region Properties

		#region CustomFilter

		[DataMember]
		public T CustomFilter {
			get;
			set;
		}

		#endregion CustomFilter

		#endregion Properties
	}
}
