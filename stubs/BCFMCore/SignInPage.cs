// Stand-in for the issue server's sign-in page (a web page of the space). The login library's form
// is sent to its address, <space folder>/signin?client_id=..&redirect_uri=..&state=..&login_hint=..;
// a browser here renders and runs no page, so the stand-in plays the page once the form is open: it
// signs in the hinted user when the space's users.txt lists that e-mail and redirects the form's
// browser to redirect_uri?code=<one-time code>&state=.., or else to redirect_uri?error=access_denied.
// The form's own redirect and look-up code then closes it and reads the code, which the core redeems.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

internal static class SignInPage
{
    static readonly Dictionary<string, string> codes = new Dictionary<string, string>();

    /// <summary>The address the page redirects to when asked for address.</summary>
    static string Answer(string address)
    {
        int q = address.IndexOf('?');
        var query = address.Substring(q + 1).Split('&').Select(p => p.Split(new[] { '=' }, 2))
            .ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
        string users = Path.Combine(Path.GetDirectoryName(new Uri(address.Substring(0, q)).LocalPath), "users.txt");
        string email = query["login_hint"].Trim().ToLower();
        string answer = query["redirect_uri"] + "?state=" + query["state"];
        if (email.Length == 0 || !File.Exists(users) || !File.ReadAllLines(users).Any(u => u.Trim().ToLower() == email))
            return answer + "&error=access_denied";
        string code = Guid.NewGuid().ToString("N");
        lock (codes) codes[code] = email;
        return answer + "&code=" + code;
    }

    /// <summary>The user a code was given to (once), or null.</summary>
    public static string Redeem(string code)
    {
        lock (codes) { string email; return codes.TryGetValue(code ?? "", out email) && codes.Remove(code) ? email : null; }
    }

    /// <summary>Plays the page in the login form's browser once the form shows it.</summary>
    public static void Serve(string address)
    {
        new Thread(() =>
        {
            for (int i = 0; i < 600; i++, Thread.Sleep(50))
            {
                Form form = null;
                try { form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "LoginForm" && f.IsHandleCreated && f.Visible); } catch (InvalidOperationException) { }
                if (form == null) continue;
                form.BeginInvoke(new Action(() =>
                    typeof(WebBrowser).GetMethod("OnNavigated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Controls.OfType<WebBrowser>().First(),
                        new object[] { new WebBrowserNavigatedEventArgs(new Uri(Answer(address))) })));
                return;
            }
        }) { IsBackground = true }.Start();
    }
}
