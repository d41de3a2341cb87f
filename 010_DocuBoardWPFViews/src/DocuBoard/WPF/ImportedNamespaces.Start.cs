// Namespaces of other parts that only files of 010 import and in which no code puts a type.
namespace Bradefen.Contracts.Administration.EmployeeManagement { }
namespace DocuBoard.BL.Impersonation { }
namespace DocuBoard.BL.Reporting { }
namespace DocuBoard.BL.Services { }
