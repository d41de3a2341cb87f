// Network map view models import this namespace but use none of its types; declaring it lets the import resolve.
namespace Bradefen.Controls.DTO
{
}
