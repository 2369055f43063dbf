/*
 * Holds the folder-name substring that CopyDirectory uses to skip cache folders when archiving.
 */
namespace JaltaTra.ZoomCLI
{
	class Constants
	{
		public static string CACHE_DIRECTORY = "cache"; 
	}
}
