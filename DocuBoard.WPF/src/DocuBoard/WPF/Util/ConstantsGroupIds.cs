using System;

namespace DocuBoard.WPF.Util
{
    /// <summary>
    /// The fixed Guids of the report engine's groups that the report selection filters on (the
    /// groups below the documentation group). The report engine holds its groups under these Guids.
    /// </summary>
    public static class ConstantsGroupIds
    {
        public static readonly Guid ActiveDirectory = new Guid("3759284a-97f0-4175-9219-6e6889e7990f");
        public static readonly Guid Backup = new Guid("8609edc2-0707-4f07-9272-b61e3b06b721");
        public static readonly Guid CostUnit = new Guid("2342fd75-7ba2-4ec8-b7c9-3ccbe514fba4");
        public static readonly Guid CustomerSpecific = new Guid("9b752daf-bc60-4d19-90d2-4d9d77b1a611");
        public static readonly Guid Devices = new Guid("92ca80af-540f-49f0-866e-981221cd6bbd");
        public static readonly Guid Dhcp = new Guid("1a3b0784-c8bb-4349-8cfa-a6061c73c0db");
        public static readonly Guid Dns = new Guid("0a454acb-a478-46ac-a0b2-5aa43a82f8e5");
        public static readonly Guid EvteTo = new Guid("e905f7d3-a5ae-4445-9924-547972187103");
        public static readonly Guid Exchange = new Guid("21f16c3d-0cd5-4644-ac5a-fbc794f627a3");
        public static readonly Guid ExternalBackupSources = new Guid("171b83a6-077d-46b7-83a9-bdbbbbc89504");
        public static readonly Guid GpDirectory = new Guid("309b7e06-8457-4f1d-a86f-c23bc0a0893b");
        public static readonly Guid HyperV = new Guid("539e5242-259b-4233-919b-1759b65a3635");
        public static readonly Guid Iis = new Guid("cc00b040-6a4b-44ff-810c-3a4db5086a93");
        public static readonly Guid NetworkDevices = new Guid("734949ad-c41d-4223-9d0e-78afe016913f");
        public static readonly Guid ServerProducts = new Guid("da10e277-71f6-41df-8210-4d640e828468");
        public static readonly Guid SnmpBased = new Guid("1e1941cd-79a9-428c-903e-c0d6479abeda");
        public static readonly Guid SqlServer = new Guid("ec0e3149-7704-41db-a159-e174770894e3");
        public static readonly Guid Unitrends = new Guid("754ca152-764e-4a21-8b15-5ed30c8d0307");
        public static readonly Guid Veritas = new Guid("1fed48f5-c79e-40bf-994d-388186f95320");
        public static readonly Guid WindowsServerBackup = new Guid("bd0f0ba0-82e4-4bcd-8d93-4cb241009ccf");
    }
}
