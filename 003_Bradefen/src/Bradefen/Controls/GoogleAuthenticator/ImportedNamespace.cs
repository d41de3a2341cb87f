// The two-factor wizard imports this namespace but uses none of its types; declaring it lets the import resolve.
namespace Bradefen.Controls.GoogleAuthenticator
{
}
