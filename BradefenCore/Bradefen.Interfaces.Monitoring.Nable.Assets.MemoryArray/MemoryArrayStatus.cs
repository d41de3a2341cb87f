namespace Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray {
	public enum MemoryArrayStatus {
		OK,
		Error,
		Degraded,
		PredFail,
		Starting,
		Stopping,
		Service,
		Stressed,
		NonRecover,
		NoContact,
		LostComm,
		Unknown
	}
}
