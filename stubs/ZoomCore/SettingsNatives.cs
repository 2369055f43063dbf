// Stand-in for the native viewer core's update check, its web pages (licence information,
// onboarding, marketing, academy) and its point-cloud compare (an engine that cannot be had). The core
// opens the frontend's dialog views through FrontendCallbacks.GetView. The update source is the
// setting UpdateSource: a file path or an address on this machine whose first line is the newest
// version, whose second line is the address of its release notes and whose third names its
// installer (a file path or an address on this machine), which Update now downloads into the
// temporary folder. The web pages are under the setting WebPagesAddress. The compare measures, for
// each point of the first scan, the distance to the nearest point of the second (text scans of
// "x y z ..." lines in metres).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

internal unsafe partial class Module1
{
    /// <summary>Flag lists the settings start with: all 12 grid properties of the settings' display list are shown.</summary>
    private static readonly Dictionary<string, string> FlagsDefaults = new Dictionary<string, string> { ["UserDefinedGridProperties"] = "1,1,1,1,1,1,1,1,1,1,1,1" };

    /// <summary>The three tooltip properties of the settings (TooltipProperties: "set|name" entries split by ';'); by default the element's name, class and GlobalId.</summary>
    internal static List<ManagedPropertyIdentifier> ZoomGetTooltipProperties()
    {
        return ZoomUserData.Get("TooltipProperties", "|Name;|Class;|GlobalId").Split(';').Select(p => p.Split('|')).Select(p => new ManagedPropertyIdentifier(p[0], p[1])).ToList();
    }

    private static T View<T>(ViewerController* vc, string name) { return (T)VcState(vc).Frontend.GetView(name); }

    /// <summary>The address of one of the core's web pages, for the current language and version.</summary>
    private static string WebPage(string page)
    {
        return ZoomUserData.Get("WebPagesAddress", "http://localhost/").TrimEnd('/') + "/" + page + "?lang=" + ZoomGetLanguageCode() + "&version=" + AlleTro.VersionGlobals.buildVersion;
    }

    /// <summary>Reads the update source; with a newer version the update dialog shows, else the no-update form. An unreadable source is told.</summary>
    internal static void ViewerControllerCheckForUpdates(ViewerController* vc)
    {
        string[] lines;
        try
        {
            using (var client = new WebClient())
            {
                lines = client.DownloadString(ZoomUserData.Get("UpdateSource", "")).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
        catch (Exception e) when (e is WebException || e is ArgumentException)
        {
            VcState(vc).Frontend.ShowErrorMessage?.Invoke("The update source cannot be read: " + e.Message);
            return;
        }
        bool available = new Version(lines[0].Trim()) > new Version(AlleTro.VersionGlobals.buildVersion);
        VcSet(vc, "UpdateAvailable", available);
        VcSet(vc, "ReleaseNotes", lines.Length > 1 ? lines[1].Trim() : "");
        VcSet(vc, "Installer", lines.Length > 2 ? lines[2].Trim() : "");
        if (available) ViewerControllerShowUpdateDialog(vc, true); else View<NoUpdateView>(vc, "NoUpdate").Show();
    }

    /// <summary>
    /// Update now: the installer the update source names is downloaded into the temporary folder,
    /// its progress shown; Cancel (xzq) stops it. The installer is not started.
    /// </summary>
    internal static void ViewerControllerUpdateDialogClickedDownload(ViewerController* vc)
    {
        var view = View<UpdateProgressView>(vc, "UpdateProgress");
        string source = VcGet(vc, "Installer", "");
        VcSet(vc, "UpdateDownloadCancelled", false);
        view.SetFormToDownloadInProgress();
        try
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(source).LocalPath));
            using (WebResponse response = WebRequest.Create(source).GetResponse())
            using (Stream from = response.GetResponseStream(), to = File.Create(file))
            {
                var buffer = new byte[65536];
                long done = 0;
                for (int read; !VcGet(vc, "UpdateDownloadCancelled", false) && (read = from.Read(buffer, 0, buffer.Length)) > 0; )
                {
                    to.Write(buffer, 0, read);
                    view.ReportProgress(done += read, response.ContentLength);
                }
            }
            if (VcGet(vc, "UpdateDownloadCancelled", false))
            {
                File.Delete(file);
                view.SetFormToDefault();
                return;
            }
            VcSet(vc, "DownloadedInstaller", file);
            view.SetFormToFinishedDownload();
        }
        catch (Exception e) when (e is WebException || e is IOException || e is UriFormatException || e is ArgumentException)
        {
            view.SetFormToDefault();
            VcState(vc).Frontend.ShowErrorMessage?.Invoke("The installer cannot be downloaded: " + e.Message);
        }
    }

    internal static void ViewerControllerShowUpdateDialog(ViewerController* vc, bool force)
    {
        var view = View<UpdateProgressView>(vc, "UpdateProgress");
        view.SetFormToDefault();
        view.SetReleaseNotesUrl(VcGet(vc, "ReleaseNotes", ""));
        VcSet(vc, "UpdateDialogShown", true);
        view.Show();
    }

    internal static void xzu(ViewerController* vc, bool force)
    {
        var view = View<IfcViewer.IHost.IGuiLicenseInfoView>(vc, "LicenseInfo");
        view.SetFormToDefault(force);
        view.SetLicenseUrl(WebPage("license"));
        view.GetLicenseInfoForm().ShowDialog();
    }

    internal static void xzw(ViewerController* vc)
    {
        var view = View<IfcViewer.IHost.IGuiLicenseInfoView>(vc, "LicenseInfo");
        view.SetFormToOnboard(WebPage("onboard"));
        view.GetLicenseInfoForm().ShowDialog();
        view.SetFormToDefault(false);
    }

    internal static void ViewerControllerShowMarketingDialog(ViewerController* vc, bool production, bool force)
    {
        var view = View<MarketingView>(vc, "Marketing");
        view.SetMarketingUrl(WebPage(production ? "marketing" : "marketing-test"));
        view.Show();
    }

    /// <summary>The academy's page, handed to the host to open: an address in the browser, a file (the setting a folder here) with its program.</summary>
    internal static void ViewerControllerShowJaltaTraAcademy(ViewerController* vc)
    {
        string page = WebPage("academy");
        VcState(vc).Frontend.OpenLink?.Invoke(page, page.Contains("://"));
    }

    internal static void ViewerControllerShowPointCloudCompareDialog(ViewerController* vc)
    {
        var view = View<PointCloudCompareView>(vc, "PointCloudCompare");
        view.SetFormToDefault();
        view.Show();
    }

    /// <summary>
    /// Compares the first two scans: a point within the tolerance (mm) of the other scan matches,
    /// one beyond the threshold (mm) does not, one in between intersects.
    /// </summary>
    internal static void ViewerControllerPointCloudCompareDialogCompareClicked(ViewerController* vc, int threshold, int tolerance)
    {
        var view = View<PointCloudCompareView>(vc, "PointCloudCompare");
        var scans = VcState(vc).Models.Where(m => m.IsScan).Take(2).Select(m => ReadScan(m.Path)).ToList();
        if (scans.Count < 2)
        {
            VcState(vc).Frontend.ShowErrorMessage?.Invoke("Point cloud compare needs two scans.");
            return;
        }
        view.SetFormInteractive(false);
        int match = 0, noMatch = 0, intersect = 0;
        foreach (var p in scans[0])
        {
            double mm = 1000 * Math.Sqrt(scans[1].Min(q => (p[0] - q[0]) * (p[0] - q[0]) + (p[1] - q[1]) * (p[1] - q[1]) + (p[2] - q[2]) * (p[2] - q[2])));
            if (mm <= tolerance) match++; else if (mm > threshold) noMatch++; else intersect++;
        }
        VcSet(vc, "PointCloudCompare", new[] { match, noMatch, intersect });
        view.SetResults(match, noMatch, intersect);
        view.SetFormInteractive(true);
    }

    /// <summary>The points of a text scan (.xyz, .pts, .txt): lines of at least three numbers; others (a .pts count line) are skipped.</summary>
    private static List<double[]> ReadScan(string path)
    {
        var points = new List<double[]>();
        foreach (string line in File.ReadAllLines(path))
        {
            string[] parts = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            double x, y, z;
            if (parts.Length >= 3 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y) && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
            {
                points.Add(new[] { x, y, z });
            }
        }
        return points;
    }
}
