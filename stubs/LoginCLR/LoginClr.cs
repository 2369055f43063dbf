// Stands in for JaltaTra.Login.CLR.dll, the mixed-mode sign-in bridge that the issue panel loads from the
// viewer's folder at start (DlgMain.LoadDllFromFolder). The managed code calls none of its members, so the
// stand-in is an assembly that loads and holds nothing.
namespace JaltaTra.Login
{
}
