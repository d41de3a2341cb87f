using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class Int32Container
    {
        public int Value { get; set; }

        public List<int> Values { get; set; }
    }
}
