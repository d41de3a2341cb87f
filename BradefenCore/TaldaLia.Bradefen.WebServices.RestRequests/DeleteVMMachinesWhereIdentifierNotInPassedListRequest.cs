namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class DeleteVMMachinesWhereIdentifierNotInPassedListRequest
    {
        public int VmHostI3D { get; set; }

        public int VMHostId { get; set; }

        public global::System.Collections.Generic.List<string> VmMachineIdentifierList { get; set; }
    }
}
