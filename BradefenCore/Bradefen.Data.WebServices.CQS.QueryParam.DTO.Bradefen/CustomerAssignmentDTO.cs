namespace Bradefen.Data.WebServices.CQS.QueryParam.DTO.Bradefen {
	public class CustomerAssignmentDTO {
	}
}
