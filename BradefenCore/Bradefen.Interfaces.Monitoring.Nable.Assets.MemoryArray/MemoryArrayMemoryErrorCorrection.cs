namespace Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray {
	public enum MemoryArrayMemoryErrorCorrection {
	}
}
