/*
 * Parses a dotted three-part version into integers and orders versions by major, then minor, then
 * patch. Because the parts are compared as numbers, 1.10.0 ranks above 1.9.5, which plain string
 * order would not.
 */
using System;
using System.Globalization;

namespace AlleTro.Helpers
{
    /// <summary>
    /// A MAJOR.MINOR.PATCH version, compared part by part. A pre-release or build suffix
    /// ("-beta", "+5") is accepted by Parse and ignored.
    /// </summary>
    public sealed class SemVer : IComparable<SemVer>
    {
        public int Major { get; }
        public int Minor { get; }
        public int Patch { get; }

        public SemVer(int major, int minor, int patch)
        {
            Major = major;
            Minor = minor;
            Patch = patch;
        }

        /// <summary>
        /// Throws FormatException unless the text has exactly three numeric parts.
        /// </summary>
        public static SemVer Parse(string text)
        {
            // Cuts at the first '-' or '+', so "2.1.0-beta+5" leaves "2.1.0". A null text becomes
            // empty and then fails the part count.
            string core = (text ?? string.Empty).Split('-', '+')[0];
            string[] parts = core.Split('.');
            int major, minor, patch;
            // NumberStyles.None accepts digits only, so parts such as " 1" or "+1" and values
            // above int.MaxValue are rejected.
            if (parts.Length != 3
                || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out major)
                || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out minor)
                || !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out patch))
            {
                throw new FormatException($"'{text}' is not a MAJOR.MINOR.PATCH version.");
            }
            return new SemVer(major, minor, patch);
        }

        public int CompareTo(SemVer other)
        {
            // Any version ranks above null.
            if (other == null) return 1;
            int result = Major.CompareTo(other.Major);
            if (result == 0) result = Minor.CompareTo(other.Minor);
            if (result == 0) result = Patch.CompareTo(other.Patch);
            return result;
        }

        /// <summary>
        /// A null left operand throws NullReferenceException, while a null right operand compares
        /// as smaller.
        /// </summary>
        public static bool operator <(SemVer left, SemVer right) => left.CompareTo(right) < 0;

        public static bool operator >(SemVer left, SemVer right) => left.CompareTo(right) > 0;

        public override string ToString() => $"{Major}.{Minor}.{Patch}";
    }
}
