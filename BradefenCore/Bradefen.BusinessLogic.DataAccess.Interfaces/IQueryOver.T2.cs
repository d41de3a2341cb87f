namespace Bradefen.BusinessLogic.DataAccess.Interfaces {
	public interface IQueryOver<T1, T2> {
		global::System.Collections.Generic.List<object> Take(int value);
	}
}
