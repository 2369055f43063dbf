namespace AlleTro
{
  public class VersionGlobals
  {
    public static string buildVersion = "9.9.2.0";
    public static string commercialVersion = "9.9";
    public static string displayCopyRight = "© 2015-2026 PRIVIVEX BV";
  }
}
