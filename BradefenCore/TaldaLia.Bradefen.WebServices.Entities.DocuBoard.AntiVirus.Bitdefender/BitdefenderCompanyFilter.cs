using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender
{
    public class BitdefenderCompanyFilter
    {
        public int CustomerI3D { get; set; }

        public List<int> CustomerI3Ds { get; set; }
    }
}
