using System;

namespace Bradefen.Interfaces.Administration.Documents {
	[Flags]
	public enum DocumentFlags {
		None = 0,
		Printed = 1
	}
}
