/*
 * Exposes connection settings held in Globals (offline user email, proxy server, port, credentials
 * and enabled flag) through static getters and setters. SetConnectionSettings writes all of these
 * values back to Globals and then persists them with Globals.SaveSettings. TestConnect applies
 * candidate proxy values to Globals.mDataModel and reports the result of a connection test in a
 * message box, without saving anything.
 */
using System;

namespace BCF_Manager
{
    public class SettingsHelper
    {
        public static string GetEmail()
        {
            return Globals.mWS_Params.User_email_OFFLINE;
        }

        public static void SetEmail( string email )
        {
            Globals.mWS_Params.User_email_OFFLINE = email;
        }

        public static string GetProxyServer()
        {
            return Globals.sProxyServer;
        }

        public static int GetProxyPort()
        {
            return Globals.iProxyPort;
        }

        public static string GetProxyUsername()
        {
            return Globals.sProxyName;
        }

        public static string GetProxyPassword()
        {
            return Globals.sProxyPass;
        }

        public static bool GetProxyEnabled()
        {
            return Globals.bProxyEnabled;
        }

        public static string GetUserRoleText( string email )
        {
            return Globals.GetUserRoleText( email );
        }

        /// <summary>
        /// The port arrives as text, and int.TryParse writes straight into Globals.iProxyPort.
        /// Input such as "abc" or "" therefore stores 0 instead of keeping the old port.
        /// SaveSettings runs last so that it persists all six assignments together.
        /// </summary>
        public static void SetConnectionSettings( string email, string proxyServer, string proxyPort, string proxyName, string proxyPass, bool proxyEnabled )
        {
            Globals.mWS_Params.User_email_OFFLINE = email;
            Globals.sProxyServer = proxyServer;
            int.TryParse( proxyPort, out Globals.iProxyPort );
            Globals.sProxyName = proxyName;
            Globals.sProxyPass = proxyPass;
            Globals.bProxyEnabled = proxyEnabled;
            Globals.SaveSettings();
        }

        public static void TestConnect( string email, string proxyServer, string proxyPort, string proxyName, string proxyPass )
        {
            // The wait cursor is reset to Default after the try/catch, so it is restored whether
            // or not an exception was caught.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Stays -1 when the port text does not parse or the test throws, so both cases fall
            // through to the generic connection-error message below.
            int connect_result = -1;
            try
            {
                int port = 0;
                if ( int.TryParse( proxyPort, out port ) )
                {
                    // The proxy is cleared before it is set so the test uses only these values.
                    // ForceProxy is added on top only when Globals.bProxyUse is set.
                    Globals.mDataModel.ClearProxy();
                    Globals.mDataModel.SetProxy( proxyServer, (uint)port, proxyName, proxyPass );
                    if ( Globals.bProxyUse )
                    {
                        Globals.mDataModel.ForceProxy( proxyServer, (uint)port, proxyName, proxyPass );
                    }
                    connect_result = Globals.mDataModel.TestConnection( Globals.TEXT_EMPTY_JALTATRA_ADDRESS );
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException( ex );
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // Result 0 reports success and 2 an authentication problem. Every other value,
            // including -1, shows the connection-error text.
            switch ( connect_result )
            {
                case 0:
                    System.Windows.Forms.MessageBox.Show( PRIVIVEX.Localization.GetText( Globals.TEXT_CONNECT_TEXT_OK ), Globals.GUI_JALTATRA_BCF_MANAGER, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
                    break;

                case 2:
                    System.Windows.Forms.MessageBox.Show( PRIVIVEX.Localization.GetText( Globals.TEXT_COULD_NOT_CONNECT_AUTH_1 ), Globals.GUI_JALTATRA_BCF_MANAGER, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
                    break;

                default:
                    System.Windows.Forms.MessageBox.Show( PRIVIVEX.Localization.GetText( Globals.ERROR_JALTATRA_CONNECT_JOIN ), Globals.GUI_JALTATRA_BCF_MANAGER, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
                    break;
            }
        }
    }
}
