using System;
using Microsoft.Win32;

namespace FifaLibrary08
{
    /// <summary>
    /// Read FIFA settings from the Windows registry.
    /// </summary>
    public class RegistryInfo
    {
        /// <summary>
        /// Return the string in "key\"subkey" in the LocalMachine section
        /// of the registry.
        /// </summary>
        /// <param name="subKey">Sub key, i.e. year.</param>
        /// <param name="key">Value label.</param>
        /// <returns>Value of label.</returns>
        private static string GetString(string subKey, string key)
        {
            string val = null;
            // If the key is missing, OpenSubKey returns null and this method returns null.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(subKey);
            if (regKey != null)
            {
                val = (string)regKey.GetValue(key);
                // A trailing backslash is removed so callers can append "\\data..." without
                // doubling it. For example, "C:\Games\FIFA 08\" becomes "C:\Games\FIFA 08".
                if (val != null && val.EndsWith("\\")) val = val.Substring(0, val.Length - 1);
                regKey.Close();
            }
            return val;
        }

        /// <summary>
        /// Get the Install Dir of FIFA 07 from the Windows registry.
        /// </summary>
        public static string GetInstallDir07()
        {
            return GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Install Dir");
        }

        /// <summary>
        /// Get the .db filename of FIFA 07 from the Windows registry.
        /// </summary>
        public static string GetDbFilename07()
        {
            string dbfilename = GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Install Dir");
            // If the value is missing, C# concatenation treats null as empty and the result is
            // just "\data\cmn\fifa.db".
            dbfilename += "\\data\\cmn\\fifa.db";
            return dbfilename;
        }


        /// <summary>
        /// Get the filename of the .db file matching the locale defined in the 
        /// Windows registry.
        /// </summary>
        public static string GetLanguageFilename07()
        {
            string languagefilepath = GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Install Dir");
            // The locale comes from a separate registry value than the install folder, and either
            // one may be missing.
            string locale = GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Locale");

            languagefilepath += "\\data\\cmn\\fe\\";
            // Locale codes are compared exactly and case-sensitively. Any unlisted code, or a
            // missing locale, falls back to eng.db.
            if (locale == "it") languagefilepath += "ita.db";
            else if (locale == "fr") languagefilepath += "fre.db";
            else if (locale == "en") languagefilepath += "eng.db";
            else if (locale == "nl") languagefilepath += "dut.db";
            else if (locale == "de") languagefilepath += "ger.db";
            else if (locale == "cs") languagefilepath += "cze.db";
            else if (locale == "pl") languagefilepath += "pol.db";
            else if (locale == "pt") languagefilepath += "por.db";
            else if (locale == "ru") languagefilepath += "rus.db";
            else if (locale == "es") languagefilepath += "spa.db";
            else if (locale == "sv") languagefilepath += "swe.db";
            else if (locale == "ko") languagefilepath += "kor.db";
            else if (locale == "no") languagefilepath += "nor.db";
            else if (locale == "hu") languagefilepath += "hun.db";
            else if (locale == "me") languagefilepath += "mex.db";
            else if (locale == "el") languagefilepath += "gre.db";
            else if (locale == "pt_BR") languagefilepath += "brp.db";
            else languagefilepath += "eng.db";

            return languagefilepath;
        }


        /// <summary>
        /// Get the English.db filename of FIFA 07 from the Windows registry.
        /// </summary>
        public static string GetEnglishFilename07()
        {
            // English is used whatever the locale is set to.
            string languagefilepath = GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Install Dir");
            languagefilepath += "\\data\\cmn\\fe\\eng.db";

            return languagefilepath;
        }

        /// <summary>
        /// Get the Folder of FIFA 07 from the Windows registry.
        /// </summary>
        public static string GetFolder07()
        {
            // The returned value has any trailing backslash removed, like every value read through
            // GetString.
            return GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Folder");
        }

        /// <summary>
        /// Get the 'locale' value of FIFA 07 from the windows registry.
        /// </summary>
        public static string GetLocale07()
        {
            return GetString("SOFTWARE\\EA SPORTS\\FIFA 07", "Locale");
        }


        /// <summary>
        /// Get the Install Dir of FIFA 08 from the Windows registry.
        /// </summary>
        public static string GetInstallDir08()
        {
            return GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Install Dir");
        }

        /// <summary>
        /// Get the Folder of FIFA 08 from the Windows registry.
        /// </summary>
        public static string GetFolder08()
        {
            return GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Folder");
        }

        /// <summary>
        /// Get the 'locale' value of FIFA 08 from the windows registry.
        /// </summary>
        public static string GetLocale08()
        {
            return GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Locale");
        }


        /// <summary>
        /// Get the .db filename of FIFA 08 from the Windows registry.
        /// </summary>
        public static string GetDbFilename08()
        {
            string dbfilename = GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Install Dir");
            dbfilename += "\\data\\cmn\\fifa.db";
            return dbfilename;
        }


        /// <summary>
        /// Get the filename of the .db file matching the locale defined in the 
        /// Windows registry.
        /// </summary>
        public static string GetLanguageFilename08()
        {
            string languagefilepath = GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Install Dir");
            string locale = GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Locale");

            languagefilepath += "\\data\\cmn\\fe\\";
            // Unlike the FIFA 07 mapping, "pt_BR" has no entry here and so gets eng.db.
            if (locale == "it") languagefilepath += "ita.db";
            else if (locale == "fr") languagefilepath += "fre.db";
            else if (locale == "en") languagefilepath += "eng.db";
            else if (locale == "nl") languagefilepath += "dut.db";
            else if (locale == "de") languagefilepath += "ger.db";
            else if (locale == "cs") languagefilepath += "cze.db";
            else if (locale == "pl") languagefilepath += "pol.db";
            else if (locale == "pt") languagefilepath += "por.db";
            else if (locale == "ru") languagefilepath += "rus.db";
            else if (locale == "es") languagefilepath += "spa.db";
            else if (locale == "sv") languagefilepath += "swe.db";
            else if (locale == "ko") languagefilepath += "kor.db";
            else if (locale == "no") languagefilepath += "nor.db";
            else if (locale == "hu") languagefilepath += "hun.db";
            else if (locale == "me") languagefilepath += "mex.db";
            else if (locale == "el") languagefilepath += "gre.db";
            else languagefilepath += "eng.db";

            return languagefilepath;
        }


        /// <summary>
        /// Get the English.db filename of FIFA 08 from the Windows registry.
        /// </summary>
        public static string GetEnglishFilename08()
        {
            string languagefilepath = GetString("SOFTWARE\\EA SPORTS\\FIFA 08", "Install Dir");
            languagefilepath += "\\data\\cmn\\fe\\eng.db";

            return languagefilepath;
        }
    }
}
