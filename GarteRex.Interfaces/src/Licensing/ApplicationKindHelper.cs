/*
 * Maps application kinds to fixed Guids and back. The dictionary is built once by the static
 * initializer from the Guid strings below. IsGuidValid parses its input and checks it against the
 * dictionary values. GetKindFromGuid calls IsGuidValid first and then scans for the matching pair,
 * while GetGuidFromApplicationKind looks a kind up by key. The dictionary is a public mutable
 * field, so entries added or removed at runtime change every lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarteRex.Interfaces.Licensing {
	public static class ApplicationKindHelper {
		#region Fields

		/// <summary>
		/// The strings are const, so they can be parsed here although they are declared below.
		/// Every Guid must be unique, because GetKindFromGuid returns the first match.
		/// BrateVioSuiteInventoryForDalrotia has no entry, so IsGuidValid rejects it.
		/// </summary>
		public static readonly Dictionary<ApplicationKind, Guid> ApplicationsToGuid = new Dictionary<ApplicationKind, Guid> {
			{ ApplicationKind.GRM1, Guid.Parse(GRM1) },
			{ ApplicationKind.GRM2, Guid.Parse(GRM2) },
			{ ApplicationKind.Developer, Guid.Parse(Developer) },
			{ ApplicationKind.SoftwarePackageManagement, Guid.Parse(SoftwarePackageManagement) },
			{ ApplicationKind.DocuBoard, Guid.Parse(DocuBoard) },
			{ ApplicationKind.CveMatching, Guid.Parse(CveMatching) },
			{ ApplicationKind.SoftwarePackageQM, Guid.Parse(SoftwarePackageQM) },
			{ ApplicationKind.BradefenWebservice, Guid.Parse(BradefenWebservice) },
			{ ApplicationKind.DalrotiaDistributionWebsite, Guid.Parse(DalrotiaDistributionWebsite) }
		};

		public const string GRM1 = "{1CB3979A-0CF1-4FFE-8FC8-CDA9ED29CCCB}";

		public const string GRM2 = "{5EFB85FA-FA9F-4FA2-8A65-8901A735D0B9}";

		public const string Developer = "{8A9E6F82-4DFF-4C93-916C-CEA90EE4ED22}";

		public const string SoftwarePackageManagement = "{203AEB29-1455-41C4-86FA-B5E116288850}";

		public const string DocuBoard = "{5B6FD73E-A6F3-4B90-89F7-B99658976743}";

		public const string BrateVioSuiteInventoryForDalrotia = "{41A2539F-0273-4E1F-80B8-36CA3E514683}";

		public const string CveMatching = "{2BCECCE8-7C48-44E3-A70F-3096E2A05EB1}";

		public const string SoftwarePackageQM = "{DC68115F-B106-4118-94C4-278E72831074}";

		public const string BradefenWebservice = "{8CD30591-3216-4F63-91BA-7CBB7FFD5C45}";

		public const string DalrotiaDistributionWebsite = "{1B3951AC-D3EA-4391-BFE7-321C11F36A91}";

		#endregion Fields

		#region Public Methods

		public static bool IsGuidValid(string guid) {
			try {
				// Guid.Parse accepts several text formats, so the same digits with or without
				// braces or in lower case give an equal Guid; null or malformed text throws.
				Guid parsedGuid = Guid.Parse(guid);
				return ApplicationsToGuid.ContainsValue(parsedGuid);
			} catch {
				return false;
			}
		}

		public static ApplicationKind GetKindFromGuid(string guid) {
			// Validating first means the Guid.Parse below cannot throw and First finds a match, so
			// bad input surfaces only as this ArgumentException.
			if (!IsGuidValid(guid)) {
				throw new ArgumentException(String.Format("The guid '{0}' is no valid application guid.", guid));
			}
			// The lambda parses the string again for each entry it visits during a linear scan of
			// the pairs.
			return ApplicationsToGuid.First(f => f.Value == Guid.Parse(guid)).Key;
		}

		public static Guid? GetGuidFromApplicationKind(ApplicationKind kind) {
			// All nine enum members have entries, so null comes back only for out-of-range casts
			// such as (ApplicationKind)9.
			if (!ApplicationsToGuid.ContainsKey(kind)) {
				return null;
			}
			return ApplicationsToGuid[kind];
		}

		#endregion Public Methods
	}
}
