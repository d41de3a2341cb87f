namespace Bradefen.Data.WebServices.Monitoring {
	public class NotifyPropertyChangedInvocatorAttribute : global::System.Attribute {
	}
}
