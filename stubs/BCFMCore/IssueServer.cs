// Stand-in for the issue server (the JaltaTra spaces the native BCF core connects to) and for the
// core's side of that connection: Connect with sign-in through the login library, TestConnection,
// the project list, Refresh, Publish (with its conflict check), OverwriteServerChanges and Reload.
// The server is a store folder on this machine named by the user setting IssueServerStore
// (registry), laid out as
//   <store>/<space>/users.txt                the space's users, one e-mail a line
//   <store>/<space>/tokens.txt               refresh tokens handed out at sign-in (token=e-mail)
//   <store>/<space>/<project id>/project.txt title=<title> and user=<e-mail>,<role> lines
//                                            (role: leader, editor or viewer; a user not listed
//                                            does not see the project)
//   <store>/<space>/<project id>/issues.bcfzip  the project's issues as a BCF 2.1 zip
// The space name typed in the connect dialog is the folder name under the store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BCFLicenseManager;

internal static class IssueServer
{
    public const string StoreSetting = "IssueServerStore";

    /// <summary>The space's folder in the store, or null when the store has no such space.</summary>
    public static string SpaceFolder(string space)
    {
        string store = Convert.ToString(ControllerRegistry.GetRegistryValue(false, StoreSetting, true));
        if (string.IsNullOrWhiteSpace(store) || string.IsNullOrWhiteSpace(space)) return null;
        string folder = Path.Combine(store, space.Trim().ToLower());
        return Directory.Exists(folder) ? folder : null;
    }

    static IEnumerable<string[]> Pairs(string file) =>
        File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2) : new string[0][];

    public static void Connect(NObj manager, string server, string token, bool switchUser)
    {
        string space = SpaceFolder(server);
        if (space == null) throw new Exception("BC_Exception: 61 The issue server store has no space " + server + ".");
        string tokens = Path.Combine(space, "tokens.txt");
        // Without a token the core reuses the sign-in it keeps for its user; switching user signs in anew.
        var known = switchUser ? null : Pairs(tokens).LastOrDefault(p => token.Length > 0 ? p[0] == token : p[1] == manager.Str("ActiveUser"));
        string email = known?[1];
        if (known != null) token = known[0];
        else
        {
            email = SignIn(space, manager.Str("ActiveUser"), manager.Str("ClientId"));
            if (email == null) throw new Exception("BC_Exception: 3 Signing in to " + server + " failed.");
            token = Guid.NewGuid().ToString("N");
            File.AppendAllText(tokens, token + "=" + email + Environment.NewLine);
        }
        manager.P["ActiveUser"] = email;
        manager.P["RefreshToken"] = token;
        manager.P["Online"] = true;
        var projects = manager.List("Projects");
        projects.Clear();
        manager.P.Remove("ActiveProject");
        foreach (string folder in Directory.GetDirectories(space).OrderBy(f => f))
        {
            var settings = Pairs(Path.Combine(folder, "project.txt")).ToList();
            var users = settings.Where(p => p[0] == "user").Select(p => p[1].Split(',')).ToList();
            string role = users.Where(u => u[0].Trim().ToLower() == email).Select(u => u.Length > 1 ? u[1].Trim() : "editor").FirstOrDefault();
            if (role == null) continue;
            var project = BcfCore.NewProject(settings.Where(p => p[0] == "title").Select(p => p[1]).FirstOrDefault() ?? Path.GetFileName(folder));
            project.P["Id"] = Path.GetFileName(folder);
            project.P["Folder"] = folder;
            project.P["Role"] = role;
            foreach (var user in users) BcfCore.UserOf(project, user[0].Trim().ToLower());
            projects.Add(project);
            Refresh(project);
        }
    }

    /// <summary>
    /// Signs in through the login library, as the core's sign-in bridge does: the login form is sent
    /// to the space's sign-in page with the user to sign in as hint, and the code it looks up in the
    /// address it is redirected to is redeemed for the user. Null when the sign-in failed.
    /// </summary>
    static string SignIn(string space, string hint, string clientId)
    {
        const string redirect = "jaltatrazoom://signed-in";
        string address = new Uri(Path.Combine(space, "signin")).AbsoluteUri + "?client_id=" + Uri.EscapeDataString(clientId) +
            "&redirect_uri=" + Uri.EscapeDataString(redirect) + "&state=" + Guid.NewGuid().ToString("N") + "&login_hint=" + Uri.EscapeDataString(hint);
        SignInPage.Serve(address);
        Assembly login = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "JaltaTra.Login.Webview")
            ?? Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JaltaTra.Login.Webview.dll"));
        object response = login.GetType("JaltaTra.Login.Webview.Program").GetMethod("ShowLoginForm").Invoke(null, new object[] { address, redirect, "code", null });
        bool ok = (int)response.GetType().GetProperty("DialogResult").GetValue(response) == (int)DialogResult.OK;
        return ok ? SignInPage.Redeem((string)response.GetType().GetProperty("ReturnValue").GetValue(response)) : null;
    }

    /// <summary>A file of the connected project's folder in the store (its shared sets); null when not connected to one.</summary>
    public static string SharedSetsFile(string name)
    {
        string folder = BcfCore.Manager.Get<NObj>("ActiveProject")?.Str("Folder");
        return string.IsNullOrEmpty(folder) ? null : Path.Combine(folder, name);
    }

    static string IssuesFile(NObj project) => Path.Combine(project.Str("Folder"), "issues.bcfzip");

    static NObj Message(BC_MessageCode code)
    {
        var message = BcfCore.New("BC_Message");
        message.P["Code"] = (int)code;
        return message;
    }

    /// <summary>Gives an issue object the state of a fresh copy, so the panel's handles stay valid.</summary>
    static void Adopt(NObj issue, NObj fresh)
    {
        if (issue != fresh)
        {
            issue.P.Clear();
            foreach (var kv in fresh.P) issue.P[kv.Key] = kv.Value;
        }
        foreach (NObj child in issue.List("Comments").Concat(issue.List("ViewPoints"))) child.P["Issue"] = issue;
        issue.P["ServerModifiedOn"] = issue.Str("ModifiedOn");
        issue.P["IncludedInPublish"] = false;
        issue.P["Published"] = true;
    }

    /// <summary>Reads the store's issues into the project; issues with unpublished changes keep them.</summary>
    public static void Refresh(NObj project)
    {
        if (project.Str("Folder").Length == 0) return;
        if (!Directory.Exists(project.Str("Folder"))) throw new Exception("BC_Exception: 2 The issue server store cannot be reached.");
        var issues = project.List("Issues");
        var old = issues.Cast<NObj>().ToList();
        issues.Clear();
        if (File.Exists(IssuesFile(project)))
            BcfCore.ReadBcf(project, IssuesFile(project), guid => old.Any(i => i.Str("Guid") == guid && i.Get<bool>("Changes")));
        for (int n = 0; n < issues.Count; n++)
        {
            var fresh = (NObj)issues[n];
            var known = old.FirstOrDefault(i => i.Str("Guid") == fresh.Str("Guid")) ?? fresh;
            Adopt(known, fresh);
            issues[n] = known;
        }
        issues.AddRange(old.Where(i => i.Get<bool>("Changes")));
    }

    /// <summary>
    /// Writes a changed issue into the store. When another user changed the store's copy since the
    /// last refresh, the issue gets the error messageCodePublishFailedModified instead, unless the
    /// user chose to overwrite the server's changes.
    /// </summary>
    public static void Publish(NObj issue)
    {
        issue.P.Remove("ActiveError");
        var project = BcfCore.ProjectOf(issue);
        if (project == null || project.Str("Folder").Length == 0 || !issue.Get<bool>("Changes")) return;
        if (!Directory.Exists(project.Str("Folder"))) { issue.P["ActiveError"] = Message(BC_MessageCode.messageCodeConnectionError); return; }
        var server = BcfCore.New("BC_Project");
        if (File.Exists(IssuesFile(project))) BcfCore.ReadBcf(server, IssuesFile(project));
        var list = server.List("Issues").Cast<NObj>().ToList();
        int at = list.FindIndex(i => i.Str("Guid") == issue.Str("Guid"));
        if (at >= 0 && list[at].Str("ModifiedOn") != issue.Str("ServerModifiedOn") && !issue.Get<bool>("Overwrite"))
        {
            issue.P["ActiveError"] = Message(BC_MessageCode.messageCodePublishFailedModified);
            return;
        }
        if (at >= 0) list.RemoveAt(at);
        if (!issue.Get<bool>("Deleted")) list.Insert(Math.Max(at, 0), issue);
        BcfCore.WriteBcf(IssuesFile(project), list);
        issue.P["Changes"] = issue.P["Overwrite"] = false;
        issue.P["Published"] = true;
        issue.P["ServerModifiedOn"] = issue.Str("ModifiedOn");
    }

    /// <summary>Drops the issue's local changes: it takes the store's copy again.</summary>
    public static void Reload(NObj issue)
    {
        var project = BcfCore.ProjectOf(issue);
        if (project == null || !File.Exists(IssuesFile(project))) return;
        var issues = project.List("Issues");
        int count = issues.Count;
        BcfCore.ReadBcf(project, IssuesFile(project), guid => guid != issue.Str("Guid"));
        if (issues.Count == count) return;
        var fresh = (NObj)issues[count];
        issues.RemoveAt(count);
        Adopt(issue, fresh);
    }
}

internal partial class JaltaTra_IssuePINVOKE
{
    public static void BC_Issue_Publish(HandleRef self) => IssueServer.Publish(BcfCore.O(self));
    public static void BC_Issue_PublishAsync(HandleRef self, bool force) => IssueServer.Publish(BcfCore.O(self));
    public static void BC_Issue_OverwriteServerChanges(HandleRef self) => BcfCore.O(self).P["Overwrite"] = true;
    public static void BC_Issue_Reload(HandleRef self) => IssueServer.Reload(BcfCore.O(self));
    public static void BC_Issue_IncludeInPublish(HandleRef self, bool include) => BcfCore.O(self).P["IncludedInPublish"] = include;
}
