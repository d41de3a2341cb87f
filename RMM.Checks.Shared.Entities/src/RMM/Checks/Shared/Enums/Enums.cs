// Files of this assembly import RMM.Checks.Shared.Enums; the result enums they use stand in
// RMM.Checks.Shared (SharedChecksData.cs), so the namespace is declared here without members.
namespace RMM.Checks.Shared.Enums
{
}
