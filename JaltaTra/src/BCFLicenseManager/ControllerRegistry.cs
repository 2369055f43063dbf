using System;
using System.Management;
using PrivivexLicensing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;


namespace BCFLicenseManager
{
    /// <summary>
    /// Static helpers that write, read and delete named values under per-machine and per-user
    /// registry keys.
    /// </summary>
    public static class ControllerRegistry
    {
        public const string REG_KEY_ProxyEnabled = "ProxyEnabled";
        public const string REG_KEY_UseProxy = "UseProxy";
        public const string REG_KEY_ProxyServer = "ProxyServer";
        public const string REG_KEY_ProxyPort = "ProxyPort";
        public const string REG_KEY_UseCredentials = "UseCredentials";
        public const string REG_KEY_UserName = "ProxyUserName";
        public const string REG_KEY_Password = "ProxyPassword";
        public const string REG_KEY_CurrentUserEmail = "UserEmail"; //personalization

        /// <summary>
        /// Opens the subkey for writing and creates it when absent, so the caller always gets a key
        /// it can write to.
        /// </summary>
        private static RegistryKey GetRegistrySubKey(RegistryKey regKeyRoot, string subKey)
        {
            var ret = regKeyRoot.OpenSubKey(subKey, true);
            if (ret == null)
            {
                ret = regKeyRoot.CreateSubKey(subKey);
            }
            return ret;
        }

        /// <summary>
        /// Set value for computer and current user registry
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetRegistryValue(string key, object value)
        {
            // The machine copy is written first with no user fallback, then the user copy in the
            // old "BCF Manager" location, which the getter's user fallback reads. The overload
            // below swallows each failure.
            SetRegistryValue(true, key, value, false);
            SetRegistryValue(false, key, value, true);
        }
        /// <summary>
        /// Set value for current user registry
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetRegistryValue(string key, object value, bool useCurrentUserNewLocation = false)
        {
            // A call with only key and value binds to the two-argument overload above, so this one
            // is reached only when the flag is passed explicitly.
            SetRegistryValue(false, key, value, false, useCurrentUserNewLocation);
        }

        /// <summary>
        /// Set value for a path in the local machine or current user
        /// </summary>
        /// <param name="onLocalMachine">true if the registry key should be changed on the computer scope, otherwise false for the current user</param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="onExceptionWriteInCurrentUser">Saves in the user registry in case of error. Set only if the left boolean is true.</param>
        /// <param name="useCurrentUserNewLocation"></param>
        /// <returns>Returns true if the value has been set into the registry</returns>
        public static bool SetRegistryValue(bool onLocalMachine, string key, object value, bool onExceptionWriteInCurrentUser = true, bool useCurrentUserNewLocation = false)
        {
            bool bSet = false;
            try
            {
                var regKeyRoot = onLocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
                // Registry key names are case-insensitive, so the different casing of the two
                // scopes does not change which key is opened.
                var subKey = onLocalMachine ? "SOFTWARE" : "Software";
                subKey += "\\";
                subKey += onLocalMachine ? "PRIVIVEX" : "Privivex";

                var regKey = GetRegistrySubKey(regKeyRoot, subKey);

                // Machine scope always uses "JaltaTra". User scope uses it only for the new
                // location and "BCF Manager" otherwise.
                var productKeyName = onLocalMachine ? "JaltaTra" : (useCurrentUserNewLocation ? "JaltaTra" : "BCF Manager");
                regKey = GetRegistrySubKey(regKey, productKeyName);
                regKey.SetValue(key, value);
                
                bSet = true;
            }
            catch (Exception ex)
            {
                // A machine-scope failure, such as no write access, is retried in the user hive.
                // The retry uses default flags, so it writes to the old user location.
                if (onLocalMachine & onExceptionWriteInCurrentUser)
                {
                    bSet = SetRegistryValue(!onLocalMachine, key, value);
                }
                else
                {
                    bSet = false;
                }
            }

            return bSet;
        }
        /// <summary>
        /// Returns null when nothing is found. At machine scope, a missing value or a thrown error
        /// falls back to the user scope, and that fallback always reads the old user location.
        /// </summary>
        public static object GetRegistryValue(bool onLocalMachine, string key, bool useCurrentUserNewLocation = false)
        {
            object regValue = null;
            RegistryKey currentRegKey = null;
            try
            {

                string regKeyName;
                if (onLocalMachine)
                {
                    regKeyName = MachineLvlConstants.REG_KEYNAME_FULL;
                    currentRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKeyName);
                }
                else
                {
                    regKeyName = useCurrentUserNewLocation ? UserLvlConstants.REG_KEYNAME_FULL : UserLvlConstants.REG_KEYNAME_FULL_OLD_LOCATION;
                    currentRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKeyName);
                }

                if (currentRegKey != null)
                    regValue = currentRegKey.GetValue(key);

                if (regValue == null & onLocalMachine)
                {
                    regValue = GetRegistryValue(!onLocalMachine, key);
                }
            }
            catch (Exception ex)
            {
                if (onLocalMachine)
                {
                    regValue = GetRegistryValue(!onLocalMachine, key);
                }
                else
                {
                    regValue = null;
                }
            }
            return regValue;
        }

        /// <summary>
        /// Unlike the setter and getter, this defaults to the new user location. It returns true
        /// when the key itself is absent. It returns false when the value is missing, because
        /// DeleteValue throws then.
        /// </summary>
        public static bool DeleteRegistryValue(bool onLocalMachine, string key, bool useCurrentUserNewLocation = true)
        {
            bool deletedSuccessfully = false;
            try
            {
                string strRegKey;
                Microsoft.Win32.RegistryKey regKey, regSubKey;


                if (onLocalMachine)
                {
                    regKey = Registry.LocalMachine;
                    strRegKey = MachineLvlConstants.REG_KEYNAME_FULL;
                }
                else
                {
                    regKey = Registry.CurrentUser;
                    strRegKey = useCurrentUserNewLocation ? UserLvlConstants.REG_KEYNAME_FULL : UserLvlConstants.REG_KEYNAME_FULL_OLD_LOCATION;
                }

                regSubKey = regKey.OpenSubKey(strRegKey, true);
                if (regSubKey != null)
                    regSubKey.DeleteValue(key);

                deletedSuccessfully = true;
            }
            catch (Exception ex)
            {
                deletedSuccessfully = false;
            }
            return deletedSuccessfully;
        }

    }
}
