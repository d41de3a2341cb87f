namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometClientsFilter
    {
        public int I3D { get; set; }

        public int MspCustomerI3D { get; set; }

        public string Username { get; set; }
    }
}
