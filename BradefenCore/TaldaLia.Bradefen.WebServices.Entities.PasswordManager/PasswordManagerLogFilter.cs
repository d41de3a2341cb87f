using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerLogFilter
    {
        public List<int> ItemI3Ds { get; set; }
    }
}
