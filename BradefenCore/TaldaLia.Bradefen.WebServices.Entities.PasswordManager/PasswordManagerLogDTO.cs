using System;
using Bradefen.Interfaces.PasswordManager;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerLogDTO
    {
        public PasswordManagerLogActionKind ActionKind { get; set; }

        public string Comment { get; set; }

        public DateTime CreatedDate { get; set; }

        public int ItemI3D { get; set; }

        public int PropertyI3D { get; set; }

        public int ValueI3D { get; set; }
    }
}
