using Zoom.Net.Contracts;

namespace IfcViewer
{
    /// <summary>
    /// Licence details held as plain fields; EndDate is a string, and expiry uses
    /// ReservedUntilTicks and DaysLeft.
    /// </summary>
    public class DNETLicense
    {
        public DNETLicenseType LicenseType;
        public string LicenseOwner;
        public string MachineName;
        public string Email;
        public string Space;
        public string Password;
        public string EndDate;
        public bool CanConnectToAllSpaces;
        public bool IsBorrowedLicense;
        public long ReservedUntilTicks;
        public int DaysLeft;
    }
}
