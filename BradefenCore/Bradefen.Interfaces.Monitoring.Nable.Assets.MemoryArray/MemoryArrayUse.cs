namespace Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray {
	public enum MemoryArrayUse {
		Reserved,
		Other,
		Unknown,
		SystemMemory,
		VideoMemory,
		FlashMemory,
		NonVolatileMemory,
		CacheMemory
	}
}
