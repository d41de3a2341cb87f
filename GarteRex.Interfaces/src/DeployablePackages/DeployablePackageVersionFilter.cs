/*
 * Serializable filter that combines ID, text and date criteria with its own paging fields instead
 * of deriving from PagingFilter.
 */
using GarteRex.Interfaces.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.DeployablePackages {
	[DataContract]
	public class DeployablePackageVersionFilter {
		#region Properties

		#region I3Ds

		[DataMember]
		public List<int> I3Ds {
			get;
			set;
		}

		#endregion I3Ds

		#region SearchText

		[DataMember]
		public string SearchText {
			get;
			set;
		}

		#endregion SearchText

		#region NewerThan

		[DataMember]
		public DateTime? NewerThan {
			get;
			set;
		}

		#endregion NewerThan

		#region Page

		/// <summary>
		/// Page is nullable and EntriesPerPage is not, so a missing page can be detected, but an
		/// unset EntriesPerPage reads as 0.
		/// </summary>
		[DataMember]
		public int? Page {
			get;
			set;
		}

		#endregion Page

		#region EntriesPerPage

		[DataMember]
		public int EntriesPerPage {
			get;
			set;
		}

		#endregion EntriesPerPage

		#endregion Properties
	}
}
