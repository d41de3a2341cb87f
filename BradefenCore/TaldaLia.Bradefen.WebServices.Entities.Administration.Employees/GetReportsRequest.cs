using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees
{
    public class GetReportsRequest
    {
        public Guid Guid { get; set; }
    }
}
