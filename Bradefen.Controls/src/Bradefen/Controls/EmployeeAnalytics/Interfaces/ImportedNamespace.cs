// The employee analytics view model imports this namespace but uses none of its types; declaring it lets the import resolve.
namespace Bradefen.Controls.EmployeeAnalytics.Interfaces
{
}
