/*
 * Builds a managed string from the characters of a native wide string.
 */
using std;

internal partial class Module1
{
	internal unsafe static string WStringToManagedString(std.wstring* @in)
	{
		return new string(c_str((std.wstring_val*)@in));
	}
}
