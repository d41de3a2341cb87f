// Namespaces that files of PasswordManager import and in which no code puts a type.
namespace Bradefen.DataObjects.PasswordManager { }
