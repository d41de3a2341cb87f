namespace TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs
{
    public class TwinverifyMspParticipationDTO
    {
        public bool IsParticipating { get; set; }

        public string User { get; set; }
    }
}
