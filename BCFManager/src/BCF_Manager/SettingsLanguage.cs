/*
 * Maps interface languages between codes and display names, using a fixed table of seven code/name
 * pairs plus a "custom" entry whose display name is localized text. GetValidLanguageCodeList asks
 * PRIVIVEX.Localization which language files exist in the default folder and keeps only codes
 * known to that table. GetSortedApplicationLanguageNames turns those codes into sorted display
 * names. GetLanguageCode and GetLanguageName translate between the two forms by scanning the table
 * plus the custom entry.
 */
using System;
using System.Collections.Generic;

namespace BCF_Manager
{
    public static class SettingsLanguage
    {
        /// <summary>
        /// These static fields can use the folder-name constants declared below them because const
        /// values are substituted at compile time, so declaration order does not affect them.
        /// </summary>
        public static string DEFAULT_LANGUAGE_PATH = App_Interface.GetLanguageFilesPath() + LANGUAGE_FOLDER_NAME;
        public static string CUSTOM_LANGUAGE_PATH = Globals.customLanguagePath + CUSTOM_LANGUAGE_FOLDER_NAME;
        private const string LANGUAGE_FOLDER_NAME = "languages" + "/";
        private const string CUSTOM_LANGUAGE_FOLDER_NAME = "custom_languages" + "/";
        public const string LANGUAGE_EXTENSION = ".txt";

        public const string CUSTOM_LANGUAGE_CODE = "custom";
        public const string DEFAULT_LANGUAGE_CODE = "en";
        public const string DEFAULT_LANGUAGE_NAME = "English";

        public static List<string> GetSortedApplicationLanguageNames()
        {
            List<string> languageCodes = GetValidLanguageCodeList();
            List<string> languageNames = new List<string>(languageCodes.Count);

            foreach ( string code in languageCodes )
            {
                languageNames.Add(GetLanguageName(code) );
            }
            // Only the built-in names are sorted; the custom name is appended afterwards so it
            // always comes last. For example, with de, en and es files present the list is
            // Deutsch, English, Español, then the custom name.
            languageNames.Sort();
            languageNames.Add( GetCustomLanguageCodeName().Item2 );
            return languageNames;
        }

        public static List<string> GetValidLanguageCodeList()
        {
            string folderPath = DEFAULT_LANGUAGE_PATH;
            string extension = LANGUAGE_EXTENSION;
            // Codes come from the .txt files in DEFAULT_LANGUAGE_PATH. A code is kept only if it
            // is one of the seven built-in codes or "custom".
            List<string> allLanguageCodes = PRIVIVEX.Localization.GetLanguageCodeList( folderPath, extension );
            List<string> validLanguageCodes = new List<string>();
            foreach ( string code in allLanguageCodes )
            {
                if ( IsValidLanguageCode( code ) )
                {
                    validLanguageCodes.Add( code );
                }
            }
            return validLanguageCodes;
        }

        public static string GetUrlApplicationLanguageCode()
        {
            List<string> customCodes = new List<string>();
            customCodes.Add( CUSTOM_LANGUAGE_CODE );


            string currentLanguageCode = GetCurrentOrDefaultLanguageCode();
            // A current language of "custom" is reported as "en", while any other code, such as
            // "fr", is returned unchanged.
            if ( customCodes.Contains( currentLanguageCode ) )
            {
                return DEFAULT_LANGUAGE_CODE;
            }
            return currentLanguageCode;
        }

        public static string GetCurrentOrDefaultLanguageCode()
        {
            return Globals.sLanguage;
        }

        /// <summary>
        /// The name must match exactly, including case, against the built-in names or the localized
        /// custom name. Returns the first matching code, or an empty string when nothing matches.
        /// </summary>
        public static string GetLanguageCode( string languageName )
        {
            foreach ( Tuple<string, string> code_name in GetAllLanguageCodeNamesAndCustom() )
            {
                if ( languageName.Equals( code_name.Item2 ) )
                {
                    return code_name.Item1;
                }
            }
            return "";
        }

        /// <summary>
        /// Works in the opposite direction to GetLanguageCode: an unknown code such as "EN" yields
        /// an empty string.
        /// </summary>
        public static string GetLanguageName( string languageCode )
        {
            foreach ( Tuple<string, string> code_name in GetAllLanguageCodeNamesAndCustom() )
            {
                if ( languageCode.Equals( code_name.Item1 ) )
                {
                    return code_name.Item2;
                }
            }
            return "";
        }

        private static List<Tuple<string, string>> GetAllLanguageCodeNamesAndCustom()
        {
            // GetAllLanguageCodeNames builds a new list on each call, so adding the custom entry
            // here does not change what other callers receive.
            List<Tuple<string, string>> allCodeNames =GetAllLanguageCodeNames();
            allCodeNames.Add( GetCustomLanguageCodeName() );
            return allCodeNames;
        }


        public static List<Tuple<string, string>> GetAllLanguageCodeNames()
        {
            List<Tuple<string, string>> allCodeNames = new List<Tuple<string, string>>(7) { GetGermanCodeName(), GetEnglishCodeName(), GetFrenchCodeName(),
                                                                GetSpanishCodeName(), GetJapaneseCodeName(), GetDutchCodeName(), GetPortugueseCodeName() };
            return allCodeNames;
        }

        public static bool IsValidLanguageCode( string languageCode )
        {
            List<Tuple<string, string>> allCodeNames = GetAllLanguageCodeNames();
            // Capacity 8 covers the seven built-in codes plus "custom". Contains compares
            // case-sensitively, so "EN" is rejected.
            List<string> allCodes = new List<string>(8);

            foreach(Tuple<string, string> pair in allCodeNames )
            {
                allCodes.Add( pair.Item1 );
            }
            allCodes.Add( CUSTOM_LANGUAGE_CODE );

            if ( allCodes.Contains( languageCode ) )
            {
                return true;
            }
            return false;
        }

        private static Tuple<string, string> GetEnglishCodeName()
        {
            return new Tuple<string, string>( DEFAULT_LANGUAGE_CODE, DEFAULT_LANGUAGE_NAME );
        }

        private static Tuple<string, string> GetGermanCodeName()
        {
            return new Tuple<string, string>( "de", "Deutsch");
        }

        private static Tuple<string, string> GetFrenchCodeName()
        {
            return new Tuple<string, string>( "fr", "Français" );
        }

        private static Tuple<string, string> GetSpanishCodeName()
        {
            return new Tuple<string, string>( "es", "Español" );
        }

        private static Tuple<string, string> GetJapaneseCodeName()
        {
            return new Tuple<string, string>( "ja", "日本語" );
        }

        private static Tuple<string, string> GetDutchCodeName()
        {
            return new Tuple<string, string>( "nl", "Nederlands" );
        }

        private static Tuple<string, string> GetPortugueseCodeName()
        {
            return new Tuple<string, string>( "pt", "Português" );
        }

        private static Tuple<string, string> GetCustomLanguageCodeName()
        {
            // The custom display name is looked up in the active localization on every call, so it
            // follows the current interface language. Only this exact text maps back to "custom"
            // in GetLanguageCode.
            string text = PRIVIVEX.Localization.GetText( "SETTINGS_IMPORT_LANGUAGE_CUSTOM_NAME" );
            return new Tuple<string, string>( CUSTOM_LANGUAGE_CODE, text );
        }
    }
}
