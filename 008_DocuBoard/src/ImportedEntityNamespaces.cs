// Files of this part import these namespaces of the Bradefen web service layer, and no assembly
// puts a type there; declaring them lets those imports resolve.
namespace TaldaLia.Bradefen.WebServices.Automation
{
}
