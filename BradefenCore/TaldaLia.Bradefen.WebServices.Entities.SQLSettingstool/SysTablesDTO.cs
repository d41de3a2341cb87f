namespace TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool
{
    public class SysTablesDTO
    {
        public object Rows { get; set; }

        public string Tablename { get; set; }

        public object TotalSpaceMB { get; set; }
    }
}
