namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public class LRUCache<T1, T2> {
	}
}
