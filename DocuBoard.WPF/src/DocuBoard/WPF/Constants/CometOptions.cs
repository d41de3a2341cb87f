namespace DocuBoard.WPF.Constants
{
    /// <summary>Engine property keys of a files-and-folders item (as the device view writes them).</summary>
    public static class OptionNames
    {
        public const string USE_WIN_VSS = "WIN32_USE_VSS";
        public const string CONFIRM_EFS = "SCAN_EFS";
        public const string RESCAN_UNCHANGED = "INCREMENTAL_FULLREADS";
    }

    public static class OptionValues
    {
        public const string ON = "true";
    }

    /// <summary>Engine property key and value of the forensic scan mode of a disk image item.</summary>
    public static class DiskImageOptionNames
    {
        public const string SCAN_MODE_NAME = "FORENSIC_MODE";
    }

    public static class DiskImageOptionValues
    {
        public const string FORENSIC_MODE = "true";
    }
}
