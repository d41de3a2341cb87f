namespace Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray {
	public enum MemoryArrayMemoryErrorCorrection {
		Reserved,
		Other,
		Unknown,
		None,
		Parity,
		SingleBitECC,
		MultiBitECC,
		CRC
	}
}
