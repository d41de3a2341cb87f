namespace DocuBoard.WPF.Enums
{
    /// <summary>
    /// Device classes of the agent plug-ins the site device overview tells apart.
    /// </summary>
    public static class Cpuplugintype
    {
        public const string Windows = "Windows";

        public const string Workstation = "Workstation";

        public const string Dataprotect = "Dataprotect";

        public const string Winsys = "Winsys";

        public const string Secufo = "Secufo";
    }
}
