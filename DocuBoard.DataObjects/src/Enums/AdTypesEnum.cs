namespace DocuBoard.DataObjects.Enums
{
    /// <summary>
    /// The kinds of directory entries that a directory scan is run for: the object classes, the
    /// organisational unit roots (ASCo, ASRole, ...) and the counted device kinds.
    /// </summary>
    public enum AdTypesEnum
    {
        All,
        Root,
        Domain,
        BuiltInDomain,
        Computer,
        Contact,
        ForeignSecurityPrincipal,
        Group,
        InetOrgPerson,
        User,
        Volume,
        ASCo,
        ASGp,
        ASRole,
        ASRoleArea,
        ASST,
        AsX4D,
        SvEx,
        Client,
        Server,
        DomainController,
        Sql,
        Exchange,
        Plesk,
        UserRdp,
        UnitTotal,
        Workstation
    }
}
