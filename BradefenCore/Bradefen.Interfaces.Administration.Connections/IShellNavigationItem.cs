using System;

namespace Bradefen.Interfaces.Administration.Connections {
	public interface IShellNavigationItem {
		bool Initialized { get; set; }

		bool IsSelected { get; set; }

		object TabType { get; set; }

		void Initialize(Action value);

		void RefreshModuleRightsAsync();
	}
}
