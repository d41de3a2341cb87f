// Namespaces that files of ServiceMode/ import and in which no code puts a type.
namespace DocuBoard.WPF.ExtensionMethods { }
