// ConnectionGenericRestfulService imports the web service's login entities namespace but uses none
// of its types, and no other code puts a type there; this declaration lets that import resolve.
namespace TaldaLia.Bradefen.WebServices.Entities.Login
{
}
