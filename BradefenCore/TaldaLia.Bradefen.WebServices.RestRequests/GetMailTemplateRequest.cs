using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class GetMailTemplateRequest
    {
        public int ObjectId { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }
    }
}
