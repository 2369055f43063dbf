using System;
using System.IO;
using System.Net;
using SharedPrivivexLogging;

namespace PrivivexLicensing
{
    /// <summary>
    /// The licence of this user: read from the licence file, reserved and released through the
    /// licence service for a connection space. No licence is valid until the service grants one
    /// or a licence file is verified; the service refuses every request here and a licence file
    /// cannot be verified on this machine, so the licence stays invalid.
    /// </summary>
    public class Licensing
    {
        private const string LicenseFileName = "license.lic";

        private IWebProxy _proxy;
        private string _space = string.Empty;
        private string _email = string.Empty;
        private string _password = string.Empty;
        private string _connectedSpace;

        public Licensing(ProductActivation activation)
        {
            _proxy = activation.CreateProxy();
        }

        // The state of a granted or verified licence. Nothing here grants or verifies one, so these
        // keep their defaults: not valid, no trial, not borrowed, no reservation, no end date.
        public bool IsLicenseValid { get; }
        public bool IsTrialLicense { get; }
        public bool IsLicenseBorrowed { get; }
        public bool CanConnectToAllSpaces { get; }
        public DateTimeOffset? LicenseReservedUntil { get; }
        private DateTimeOffset? LicenseEndDate { get; }

        public string LicenseReservedUntilFormatted => LicenseReservedUntil?.ToString("g") ?? string.Empty;
        public string EndDateFormatted => LicenseEndDate?.ToString("d") ?? string.Empty;
        public int DaysLeft => LicenseEndDate.HasValue ? Math.Max(0, (LicenseEndDate.Value.Date - DateTimeOffset.Now.Date).Days) : 0;

        /// <summary>
        /// How long before the reservation ends the licence thread renews it.
        /// </summary>
        public int MinutesBeforeEnd => 10;

        /// <summary>
        /// How long the licence thread waits before the next try when nothing is reserved.
        /// </summary>
        public int DefaultMinutesUntillNextActivation => 30;

        /// <summary>
        /// Due when nothing is reserved, or when the reservation ends within MinutesBeforeEnd.
        /// </summary>
        public bool IsLicenseDueForReactivation =>
            !IsLicenseValid || !LicenseReservedUntil.HasValue || LicenseReservedUntil.Value.AddMinutes(-MinutesBeforeEnd) <= DateTimeOffset.Now;

        private string LicenseFilePath => Path.Combine(Log.GetLogPath(), LicenseFileName);

        /// <summary>
        /// An absent licence file means no licence. A present one would need the vendor's
        /// verification key, which this build does not have, so it is logged and not used.
        /// </summary>
        public void ReadLicenseFile()
        {
            string path = LicenseFilePath;
            if (!File.Exists(path))
            {
                Log.WriteWithDateTime("License: no license file");
                return;
            }
            Log.WriteWithDateTime($"License: license file {path} cannot be verified, not used");
        }

        /// <summary>
        /// The space the licence was reserved for.
        /// </summary>
        public string GetConnectionSpace()
        {
            return _space;
        }

        public void ConnectedToSpace(ManagedBcConnectionData connection)
        {
            _connectedSpace = connection?.service;
            Log.WriteWithDateTime("License: connected to space " + _connectedSpace);
        }

        public void DisconnectedFromSpace()
        {
            Log.WriteWithDateTime("License: disconnected from space " + _connectedSpace);
            _connectedSpace = null;
        }

        public void SetProxy(bool useProxy, string proxyServer, int proxyPort, bool useProxyCredentials, string proxyUserName, string proxyPassword)
        {
            _proxy = ProductActivation.CreateProxy(useProxy, proxyServer, proxyPort, useProxyCredentials, proxyUserName, proxyPassword);
        }

        /// <summary>
        /// Renews the reservation with the connection of the last reservation.
        /// </summary>
        public bool ReserveLicense()
        {
            return ReserveLicense(_space, _email, _password, 0, false, false);
        }

        /// <summary>
        /// Asks the licence service for a licence on the space; a positive day count borrows it for
        /// that many days. Returns whether a valid licence is held afterwards.
        /// </summary>
        public bool ReserveLicense(string space, string email, string password, int daysToBeReserved, bool showMessages, bool rememberConnection)
        {
            if (rememberConnection)
            {
                _space = space ?? string.Empty;
                _email = email ?? string.Empty;
                _password = password ?? string.Empty;
            }

            string reply = CreateService().Reserve(space, email, daysToBeReserved);
            Log.WriteWithDateTime("License: " + reply);
            if (showMessages)
            {
                Log.ShowMessage(reply);
            }
            return IsLicenseValid;
        }

        /// <summary>
        /// Releases the licence of the last reservation; with notifyService the licence service is
        /// told, otherwise it is dropped on this machine only.
        /// </summary>
        public bool ReleaseLicense(bool notifyService)
        {
            return ReleaseLicense(_space, _email, _password, notifyService, false);
        }

        /// <summary>
        /// Returns whether the licence service released the licence.
        /// </summary>
        public bool ReleaseLicense(string space, string email, string password, bool notifyService, bool showMessages)
        {
            if (!notifyService)
            {
                Log.WriteWithDateTime("License: released on this machine");
                return true;
            }

            string reply = CreateService().Release(space, email);
            Log.WriteWithDateTime("License: " + reply);
            if (showMessages)
            {
                Log.ShowMessage(reply);
            }
            return false;
        }

        private LicenseService CreateService()
        {
            return ProductActivation.CreateService(_proxy);
        }
    }
}
