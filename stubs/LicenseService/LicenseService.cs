// Stand-in for the vendor's licence server (activation, reservation and release of licences).
// No licence server can be reached from this machine: the address comes from a setting, and
// every request is refused with a message saying why. Nothing is ever granted.
using System.Net;

namespace PrivivexLicensing
{
    internal sealed class LicenseService
    {
        /// <summary>
        /// Name of the user-scope registry value that holds the licence service address.
        /// </summary>
        internal const string AddressSetting = "LicenseServiceAddress";

        internal string Address { get; }

        internal IWebProxy Proxy { get; }

        internal LicenseService(string address, IWebProxy proxy)
        {
            Address = address ?? string.Empty;
            Proxy = proxy;
        }

        /// <summary>
        /// The refusal text for a request.
        /// </summary>
        private string Refuse(string request)
        {
            if (string.IsNullOrEmpty(Address))
                return $"{request} refused: no licence service address is set ({AddressSetting}).";
            return $"{request} refused by the licence service at {Address}.";
        }

        internal string Activate(string productId, string version, string language)
        {
            return Refuse($"Activation of {productId} {version}");
        }

        internal string Reserve(string space, string email, int days)
        {
            return Refuse(days > 0 ? $"Borrowing a licence for {days} days on {space}" : $"Reserving a licence on {space}");
        }

        internal string Release(string space, string email)
        {
            return Refuse($"Releasing the licence on {space}");
        }
    }
}
