// The employee analytics view imports this namespace but uses none of its types; declaring it lets the import resolve.
namespace Bradefen.Controls.Documentation.DataGridType
{
}
