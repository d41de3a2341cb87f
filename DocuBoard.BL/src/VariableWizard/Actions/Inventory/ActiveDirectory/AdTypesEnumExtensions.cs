namespace DocuBoard.BL.VariableWizard.Actions.Inventory.ActiveDirectory
{
    using DocuBoard.DataObjects.Enums;

    /// <summary>
    /// The ad types enum extensions.
    /// </summary>
    public static class AdTypesEnumExtensions
    {
        /// <summary>
        /// The to readable string.
        /// </summary>
        /// <param name="adType">
        /// The ad type.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string ToReadableString(this AdTypesEnum adType)
        {
            // Every known computer type maps to its own label. Any other value, including an
            // undefined cast, gets the default label instead of throwing.
            switch (adType)
            {
                case AdTypesEnum.Client: return xa.dxh.bW();
                case AdTypesEnum.Server: return xa.dxh.bw();
                case AdTypesEnum.DomainController: return xa.dxh.bX();
                case AdTypesEnum.Sql: return xa.dxh.bx();
                case AdTypesEnum.Exchange: return xa.dxh.bY();
                case AdTypesEnum.Plesk: return xa.dxh.by();
                case AdTypesEnum.UserRdp: return xa.dxh.bZ();
                case AdTypesEnum.UnitTotal: return xa.dxh.bz();
                case AdTypesEnum.Workstation: return xa.dxh.CA();
                // This also covers enum members added later that are not listed above.
                default: return xa.dxh.Ca();
            }
        }
    }
}
