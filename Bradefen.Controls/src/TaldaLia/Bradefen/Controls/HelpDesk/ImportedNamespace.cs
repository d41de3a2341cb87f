// Telephony imports this namespace but uses none of its types; declaring it lets the import resolve.
namespace TaldaLia.Bradefen.Controls.HelpDesk
{
}
