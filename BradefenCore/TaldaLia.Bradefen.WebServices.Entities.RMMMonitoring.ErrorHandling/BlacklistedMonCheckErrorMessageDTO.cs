using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ErrorHandling
{
    public class BlacklistedMonCheckErrorMessageDTO
    {
        public string ErrorMessage { get; set; }

        public int I3D { get; set; }

        public List<BlacklistedMonCheckErrorMessageDTO> ObjectToList()
        {
            return new List<BlacklistedMonCheckErrorMessageDTO> { this };
        }
    }
}
