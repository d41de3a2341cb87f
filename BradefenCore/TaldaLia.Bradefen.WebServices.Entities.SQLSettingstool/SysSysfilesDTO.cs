namespace TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool
{
    public class SysSysfilesDTO
    {
        public double Growth { get; set; }

        public int Size { get; set; }

        public int Status { get; set; }
    }
}
