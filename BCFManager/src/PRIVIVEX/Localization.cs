using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace PRIVIVEX
{
    public static class Localization
    {
        /// <summary>
        /// Has the text been translated?
        /// </summary>
        public static bool HasLoadedTranslation
        {
            // True once a file load has been attempted, whether or not it succeeded, because
            // LoadText(string, string) sets the flag on both paths.
            get
            {
                return _hasLoaded;
            }
        }

        public static bool HasLoadedTranslationFromResource
        {
            get
            {
                // Set after the first resource load attempt. ClearText does not reset it, so later
                // LoadTextFromResource calls report success without reading.
                return _hasLoadedFromResource;
            }
        }

        public static Dictionary<string, string> Texts
        {
            get
            {
                // Returns the live dictionary. A reload first clears this instance and then
                // assigns a new one on success, so a reference a caller kept ends up empty instead
                // of showing the new texts.
                return _texts;
            }
        }
        private static readonly object LoadTextLock = new object();
        private static bool _hasLoaded = false;     // ensures that translation is done only one time!
        private static bool _hasLoadedFromResource = false;     // ensures that translation is done only one time!
        private static Dictionary<string, string> _texts = new Dictionary<string, string>();

        public const string DEFAULT_LANGUAGE_CODE = "en";   // english
        public const string DEFAULT_LANGUAGE_NAME = "English";   //  English
        public const string CUSTOM_LANGUAGE_CODE = "custom";   // custom

        /// <summary>
        /// Returns the translated text
        /// </summary>
        public static string GetText(string key)
        {
            string text = string.Empty;
            // On a missing key TryGetValue sets text to null, so the method falls through to
            // string.Empty. Unknown tags therefore come out blank rather than throwing.
            _texts.TryGetValue(key, out text);
            if(text != null)
                return text;

            return string.Empty;
        }

        public static string GetText(string key, params object[] args)
        {
            // A missing key formats the empty string, so the result is empty whatever the
            // arguments.
            return string.Format(Localization.GetText(key), args);
        }

        public static void ClearText()
        {
            // Swaps in an empty dictionary and clears only the file flag, so the next
            // LoadText(string, string) reads files again. The resource flag stays set.
            _texts = new Dictionary<string, string>();
            _hasLoaded = false;
        }

        /// <summary>
        /// loads text from array
        /// </summary>
        public static bool LoadText(ref string[] fileLines, ref Dictionary<string, string> languageDictionary)
        {
            // Clears the caller's dictionary first, so it ends up holding only this parse's
            // entries.
            languageDictionary.Clear();
            bool bSuccess = true;

            bool bIsInBlockComment = false;
            // analyse translation file
            foreach (string strLine in fileLines)
            {
                string strLineTrim = strLine.Trim();

                // any line smaller than two chars is not interesting
                if (strLineTrim.Length >= 2)
                {
                    // Lines shorter than two characters after trimming are skipped. This also
                    // guarantees that indexes 0 and 1 exist for the checks below.
                    bool bIsComment = false;
                    if (bIsInBlockComment)
                    {
                        // ignore everything inside a block comment
                        if ((strLineTrim[0] == '*' && strLineTrim[1] == '/'))
                        {
                            // end of block comment
                            bIsInBlockComment = false;
                            bIsComment = true;
                        }
                    }
                    else
                    {
                        // comment
                        if ((strLineTrim[0] == '/' && strLineTrim[1] == '/'))
                        {
                            bIsComment = true;
                        }
                        // block comment "/*"
                        if ((strLineTrim[0] == '/' && strLineTrim[1] == '*'))
                        {
                            bIsComment = true;
                            // is it a one line block comment?
                            if (strLineTrim.IndexOf("*/") == -1)
                            {
                                // end of block comment is in another line
                                bIsInBlockComment = true;
                            }
                        }

                        if (!bIsComment)
                        {
                            // we expect a comma after the TAG
                            int nCommaPos = strLineTrim.IndexOf(',');
                            // The tag is everything before the first comma, so later commas stay
                            // in the text. For example, "BTN_OK , Yes, go\nnow" gives the tag
                            // "BTN_OK " with its trailing space kept, and the text "Yes, go", a
                            // line break, then "now".
                            if (nCommaPos != -1)
                            {
                                string strTag = strLineTrim.Substring(0, nCommaPos);
                                string strTranslation = strLineTrim.Substring(nCommaPos + 1).Trim();
                                // Turns the two-character sequence backslash-n into the platform
                                // line break, so a one-line entry can yield multi-line text.
                                if (strTranslation.Contains("\\n"))
                                    strTranslation = strTranslation.Replace("\\n", Environment.NewLine);

                                try
                                {
                                    // A repeated tag makes Add throw, and the exception is
                                    // swallowed. The first occurrence therefore wins, and the
                                    // parse still counts as successful.
                                    languageDictionary.Add(strTag, strTranslation);
                                }
                                catch (Exception)
                                {

                                }
                            }
                            else
                            {
                                // A non-comment line without a comma marks the whole parse as
                                // failed, but parsing goes on. The dictionary still receives every
                                // valid entry, though the caller then discards it.
                                bSuccess = false;
                            }
                        }
                    }
                }
            }

            // An empty array returns true with an empty dictionary.
            return bSuccess;
        }


        /// <summary>
        /// Parses the chosen language, then fills in the keys it lacks from the default lines.
        /// _texts is replaced only when both parses succeed. On failure it is left as it was, which
        /// the public loaders have just cleared.
        /// </summary>
        private static bool LoadText(ref string[] fileLines, ref string[] defaultFileLines)
        {
            bool bSuccess = true;
            Dictionary<string, string> languageDictionary = new Dictionary<string, string>();
            bSuccess = LoadText(ref fileLines, ref languageDictionary);
            // The default merge is skipped when its lines are empty. That happens when the
            // language file is itself the default file, when the default file is empty, or when
            // loading from a resource.
            if (bSuccess && defaultFileLines.Length > 0)
            {
                Dictionary<string, string> defaultLanguageDictionary = new Dictionary<string, string>();
                bSuccess = LoadText(ref defaultFileLines, ref defaultLanguageDictionary);
                if (bSuccess)
                {
                    foreach (string strKey in defaultLanguageDictionary.Keys)
                    {
                        // fill text that is not available in the current language
                        if (!languageDictionary.ContainsKey(strKey))
                        {
                            try
                            {
                                languageDictionary.Add(strKey, defaultLanguageDictionary[strKey]);
                            }
                            catch (Exception)
                            {
                                bSuccess = false;
                            }
                        }
                    }
                }
            }

            if (bSuccess)
            {
                _texts = languageDictionary;
            }

            return bSuccess;
        }

        public static List<string> GetLanguageCodeList(string path, string extension)
        {
            List<string> languageCodeList = new List<string>();
            // Any exception, such as a missing directory, is swallowed. The method then returns
            // the codes collected so far, which is an empty list if the directory could not be
            // listed.
            try
            {
                var fileNames = Directory.GetFiles(path, "*" + extension);
                foreach (string fileName in fileNames)
                {
                    // hide extension and path
                    var langName = fileName.Substring(path.Length, fileName.Length - path.Length - extension.Length);
                    languageCodeList.Add(langName);
                }
                languageCodeList.Sort();
            }
            catch (Exception)
            {

            }
            return languageCodeList;
        }

        public static bool LoadLanguageTextFile(string languagePath, string languageCode, string defaultLanguagePath)
        {
            // Paths are joined by plain concatenation, so languagePath must end with a separator.
            // The fallback is always en.txt in defaultLanguagePath.
            string filePath = languagePath + languageCode + ".txt";
            string defaultFilePath = defaultLanguagePath + "en.txt";
            return LoadText(filePath, defaultFilePath);
        }

        public static bool LoadTextFile(string languageCode, string path="", string subfolder="languages\\", string extension=".txt")
        {
            string assemblyPath = path;
            // With the defaults, code "de" gives "languages\de.txt" with fallback
            // "languages\en.txt", both relative to the working directory. For "en" the two paths
            // are equal, so no separate fallback file is read.
            string filePath = assemblyPath + subfolder + languageCode + extension;
            string defaultFilePath = assemblyPath + subfolder + DEFAULT_LANGUAGE_CODE + extension;
            return LoadText(filePath, defaultFilePath);
        }

        public static bool LoadTextFiles(string languageCode, string path="", string subfolder="languages\\", string extension=".txt")
        {
            bool success = LoadTextFile(languageCode, path, subfolder, extension);

            return success;
        }

        public static string GetLanguageCode(string languageName)
        {
            // Names are compared case-insensitively. A name not listed is returned unchanged, so
            // passing in a code gives the same code back.
            string langName = languageName;

            // The custom name comes from the loaded texts, so it only matches once they define
            // SETTINGS_IMPORT_LANGUAGE_CUSTOM_NAME. The empty check stops an empty input from
            // mapping to the custom code while that text is missing.
            if (langName.ToLowerInvariant().Equals("español"))
                langName = "es";
            else if (langName.ToLowerInvariant().Equals("français"))
                langName = "fr";
            else if (langName.ToLowerInvariant().Equals("deutsch"))
                langName = "de";
            else if (langName.ToLowerInvariant().Equals("english"))
                langName = DEFAULT_LANGUAGE_CODE;
            else if (langName.ToLowerInvariant().Equals("日本語"))
                langName = "ja";
            else if (langName.ToLowerInvariant().Equals("nederlands"))
                langName = "nl";
            else if (langName.ToLowerInvariant().Equals("português"))
                langName = "pt";
            else if ((langName.ToLowerInvariant().Equals(GetCustomLanguageName().ToLowerInvariant())) && !langName.Equals(""))
                langName = CUSTOM_LANGUAGE_CODE;

            return langName;
        }

        public static string GetLanguageName(string languageCode)
        {
            string langCode = languageCode;

            // Inverse of GetLanguageCode. Unknown codes give an empty string, and "custom" gives
            // the translated name, which stays empty until texts holding it are loaded.
            if (langCode.ToLowerInvariant().Equals("es"))
                return "Español";
            else if (langCode.ToLowerInvariant().Equals("fr"))
                return "Français";
            else if (langCode.ToLowerInvariant().Equals("de"))
                return "Deutsch";
            else if (langCode.ToLowerInvariant().Equals(DEFAULT_LANGUAGE_CODE))
                return DEFAULT_LANGUAGE_NAME;
            else if (langCode.ToLowerInvariant().Equals("ja"))
                return "日本語";
            else if (langCode.ToLowerInvariant().Equals("nl"))
                return "Nederlands";
            else if (langCode.ToLowerInvariant().Equals("pt"))
                return "Português";
            else if (langCode.ToLowerInvariant().Equals(CUSTOM_LANGUAGE_CODE))
                return GetCustomLanguageName();
            else
                return "";
        }


        public static bool LoadText(string filePath, string defaultFilePath)
        {
            bool bSuccess = false;
            // Once the flag is set, later calls return true without reading anything, even if the
            // first attempt failed. ClearText is the only way to reset it.
            if (!_hasLoaded)
            {
                // Cleared before reading, so after a failed load GetText returns an empty string
                // for every key.
                _texts.Clear();
                try
                {
                    string[] fileLines = new string[0];
                    try
                    {
                        // A missing or unreadable language file is ignored. Its lines stay empty
                        // and parse successfully, so every text then comes from the default file.
                        fileLines = File.ReadAllLines(filePath);
                    }
                    catch (Exception)
                    {

                    }

                    string[] defaultFileLines = new string[0];
                    if (filePath != defaultFilePath)
                    {
                        // Unlike the language file, a failure reading the default file reaches the
                        // outer catch and makes the whole load fail.
                        defaultFileLines = File.ReadAllLines(defaultFilePath);
                    }

                    bSuccess = LoadText(ref fileLines, ref defaultFileLines);
                }
                catch (Exception)
                {
                    bSuccess = false;
                }
                _hasLoaded = true;
            }
            else
            {
                bSuccess = true;
            }
            return bSuccess;
        }

        public static bool LoadTextFromResource(string resourceName)
        {
            bool bSuccess = false;
            if (!_hasLoadedFromResource)
            {
                _texts.Clear();
                try
                {
                    // GetManifestResourceStream returns null for an unknown name, which makes the
                    // StreamReader constructor throw. The catch then leaves the result false.
                    using (StreamReader sr = new StreamReader(Assembly.GetEntryAssembly().GetManifestResourceStream(resourceName)))
                    {
                        var allLines = new List<string>();
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            allLines.Add(line);
                        }
                        string[] fileLines = allLines.ToArray();
                        string[] emptyFileLines = new string[0];
                        // Resource texts get no default-language merge, because the empty second
                        // array skips it.
                        bSuccess = LoadText(ref fileLines, ref emptyFileLines);
                    }
                }
                catch (Exception) 
                {
                }
                // Set on failure as well, so a missing resource is not retried.
                _hasLoadedFromResource = true;
            }
            else
            {
                bSuccess = true;
            }
            return bSuccess;
        }

        public static string GetCustomLanguageName()
        {
            return GetText("SETTINGS_IMPORT_LANGUAGE_CUSTOM_NAME");
        }
    }
}
