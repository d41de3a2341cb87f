// Files of this part import these TaldaLia.Bradefen namespaces, and no assembly puts a type
// there; declaring them lets those imports resolve.
namespace TaldaLia.Bradefen.WebServices.Automation
{
}
