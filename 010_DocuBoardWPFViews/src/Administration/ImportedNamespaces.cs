// Namespaces that files of Administration import and in which no code puts a type.
namespace DocuBoard.BL.Administration.Account { }
namespace DocuBoard.BL.Authentication { }
namespace DocuBoard.Contracts.DAL { }
namespace DocuBoard.WPF.Enums { }
