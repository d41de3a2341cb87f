// Layout strategies import this namespace but use none of its types; declaring it lets the import resolve.
namespace Bradefen.Controls.NetworkMap.View.Diagram.View
{
}
