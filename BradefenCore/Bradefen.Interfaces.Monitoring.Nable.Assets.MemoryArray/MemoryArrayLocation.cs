namespace Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray {
	public enum MemoryArrayLocation {
		Other,
		Unknown,
		SystemBoard,
		ISA,
		EISA,
		PCI,
		MCA,
		PCMCIA,
		ProprietaryAddInCard,
		NuBus,
		PC98C20,
		PC98C24,
		PC98E,
		PC98LocalBus,
		Reserved
	}
}
