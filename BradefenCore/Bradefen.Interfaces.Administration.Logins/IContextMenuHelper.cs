namespace Bradefen.Interfaces.Administration.Logins {
	public interface IContextMenuHelper {
		void StartDirectNowPlusConnection(int deviceI3D);

		void StartTeamviewerSession(object value);
	}
}
