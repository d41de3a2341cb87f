namespace Bradefen.Controls.NetworkMap.Common.Dalrotia
{
	/// <summary>
	/// Kinds of Dalrotia scan that can be requested.
	/// </summary>
	public enum DalrotiaScanType
	{
		Complete,
		LocalHardDiscs,
		LocalDrives,
		Documents,
		RunningProcceses,
		RemoveableDrives,
		WindowSystemDirectory,
		Rootkit
	}
}
