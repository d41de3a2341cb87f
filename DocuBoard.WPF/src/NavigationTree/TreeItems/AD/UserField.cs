namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    /// <summary>
    /// Column names of the Active Directory grids: each is the header and the field the grid binds.
    /// </summary>
    public static class UserField
    {
        public const string AccInDir = nameof(AccInDir);
        public const string ActTurnus = nameof(ActTurnus);
        public const string AddonMemo = nameof(AddonMemo);
        public const string AddonSz = nameof(AddonSz);
        public const string AddonVch = nameof(AddonVch);
        public const string Alias = nameof(Alias);
        public const string AlternativeName = nameof(AlternativeName);
        public const string Birthdate = nameof(Birthdate);
        public const string ChangedBy = nameof(ChangedBy);
        public const string ChangedOn = nameof(ChangedOn);
        public const string Code = nameof(Code);
        public const string Company = nameof(Company);
        public const string CorpDept = nameof(CorpDept);
        public const string CreatedBy = nameof(CreatedBy);
        public const string CreatedOn = nameof(CreatedOn);
        public const string Createdate = nameof(Createdate);
        public const string Department = nameof(Department);
        public const string DisplayName = nameof(DisplayName);
        public const string ExitDate = nameof(ExitDate);
        public const string Failure = nameof(Failure);
        public const string HiringDate = nameof(HiringDate);
        public const string InhereritPermission = nameof(InhereritPermission);
        public const string Lastmodifieddate = nameof(Lastmodifieddate);
        public const string Location = nameof(Location);
        public const string Mandator = nameof(Mandator);
        public const string Name = nameof(Name);
        public const string PasswordExpired = nameof(PasswordExpired);
        public const string Postcode = nameof(Postcode);
        public const string Prename = nameof(Prename);
        public const string PurchaseDate = nameof(PurchaseDate);
        public const string PurchaseNo = nameof(PurchaseNo);
        public const string Pwdch = nameof(Pwdch);
        public const string Pwdim = nameof(Pwdim);
        public const string Pwdm = nameof(Pwdm);
        public const string Pwdpr = nameof(Pwdpr);
        public const string Pwdta = nameof(Pwdta);
        public const string ResignationDate = nameof(ResignationDate);
        public const string Salutation = nameof(Salutation);
        public const string State = nameof(State);
        public const string Statknv = nameof(Statknv);
        public const string StreetName = nameof(StreetName);
        public const string SystemType = nameof(SystemType);
        public const string Todo = nameof(Todo);
    }
}
