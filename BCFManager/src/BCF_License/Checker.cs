/*
 * Wraps two functions of a native add-on library that read a license file. One validates the file
 * for a client and version and returns the key, email, end date, days left and whether the file
 * was found. The other returns the days left for a token and version. The extern declarations are
 * private to NativeMethods, so callers go through the public wrappers. Those wrappers turn an
 * exception from the native call, such as the library failing to load, into a fixed return value.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BCF_License
{
    class Checker
    {
         internal static class NativeMethods
        {
            [DllImport("BCF_Manager_AddOn.dll", CharSet = CharSet.Unicode,  EntryPoint = "ICheckLicenseFromLicenseFile")]
            [return: MarshalAs(UnmanagedType.I4)]
            static extern int ICheckLicenseFromLicenseFile([MarshalAs(UnmanagedType.LPWStr)] String sLicFileName, [MarshalAs(UnmanagedType.LPWStr)] String sClientID, int iCurrentVersion, StringBuilder sLicenseKey, StringBuilder sEmail, StringBuilder sEndDate, ref int iDaysLeft, ref bool bLicenseFileFound);

            [DllImport("BCF_Manager_AddOn.dll", CharSet = CharSet.Unicode, EntryPoint = "IGetTokenDateFromLicenseFile")]
            [return: MarshalAs(UnmanagedType.I4)]
            static extern int IGetTokenDateFromLicenseFile([MarshalAs(UnmanagedType.LPWStr)] String sLicFileName, [MarshalAs(UnmanagedType.LPWStr)] String sToken, [MarshalAs(UnmanagedType.LPWStr)] String sVersion, ref int iDaysLeft);

            public static int CheckLicenseFromLicenseFile(string sLicFileName, string sClientID, int iCurrentVersion, ref string sLicenseKey, ref string sEmail, ref string sEndDate, ref int iDaysLeft, ref bool bLicenseFileFound)
            {
                // The native function writes each text output into a caller-allocated
                // StringBuilder with a 1024-character capacity. The wrapper then copies those
                // buffers into the ref strings after the call, whether or not it succeeded.
                int retVal = -1;
                StringBuilder outLicenseKey = new StringBuilder(1024);
                StringBuilder outEmail = new StringBuilder(1024);
                StringBuilder outEndDate = new StringBuilder(1024);

                try
                {
                    retVal = ICheckLicenseFromLicenseFile(sLicFileName, sClientID, iCurrentVersion, outLicenseKey, outEmail, outEndDate, ref iDaysLeft, ref bLicenseFileFound);
                }
                catch (Exception)
                {
                    // If the call throws, the result is -1, with no license file found and zero
                    // days left. The three strings are still copied from the buffers.
                    retVal = -1;
                    bLicenseFileFound = false;
                    iDaysLeft = 0;
                }

                sLicenseKey = outLicenseKey.ToString();
                sEmail = outEmail.ToString();
                sEndDate = outEndDate.ToString();
                return retVal;
            }

            public static int GetTokenDateFromLicenseFile(string sLicFileName, string sToken, string sVersion, ref int iDaysLeft)
            {
                // If the native call throws, 0 is returned and the exception is swallowed.
                int iCheck = 0;

                try
                {
                    iCheck = IGetTokenDateFromLicenseFile(sLicFileName, sToken, sVersion, ref iDaysLeft);
                }
                catch (Exception)
                {

                }

                return iCheck;
            }
        }
    }
}
