namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class RmmBackupCustomerStatisticDTO
    {
        public decimal BackupCapacityUsedInGb { get; set; }

        public int CountConnectedDevices { get; set; }

        public int CountEngineEvteTo { get; set; }

        public int CountEngineExchangeEdb { get; set; }

        public int CountEngineHyperV { get; set; }

        public int CountEngineMongodb { get; set; }

        public int CountEngineMsOffice { get; set; }

        public int CountEngineMssql { get; set; }

        public int CountEngineMysql { get; set; }

        public int CountEngineStdout { get; set; }

        public int CountEngineSystemState { get; set; }

        public int CountEngineVssWriter { get; set; }

        public int CountEngineWinDisk { get; set; }

        public int CountEngineWindowsSystem { get; set; }

        public int CustomerI3D { get; set; }

        public System.DateTime TimeStamp { get; set; }
    }
}
