/*
 * Loads the UI text for one language. InitLanguage reads Language\Language.ini under the
 * application folder to get the current language index, the names of the languages that can be
 * chosen and the name of the current language's string file. It then loads that file's STRING
 * section into a key-to-text table, which GetContentByKey serves. SetLanguage only records a new
 * index in Language.ini, and the loaded tables keep the old language. A second InitLanguage call
 * in the same process throws, because Add rejects keys that are already present.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace Client.Comm.Language
{
    public class LanguageParse
    {
        /// <summary>
        /// This is zero by default. A missing or empty CUR_LANG leaves it at 0, and one that won't
        /// parse resets it to 0, because TryParse writes 0 on failure.
        /// </summary>
        public static int CureLanguageIndex = 0;
        public static string LangFileName = "";
        private static int Count = 0;
        private static Dictionary<string, string> _LanguageList = new Dictionary<string, string>();
        private static Dictionary<string, string> _LanguageContentList = new Dictionary<string, string>();
        private static string CureLangPath = "";
        /// <summary>
        /// Must run before SetLanguage, which writes to the path set here.
        /// </summary>
        public static void InitLanguage()
        {
            CureLangPath = Application.StartupPath + "\\Language\\Language.ini";
            IniFile inifile = new IniFile(CureLangPath);
            string cur = inifile.IniReadValue("LANGUAGE", "CUR_LANG");
            if (cur != null && cur != "")
            {
                int.TryParse(cur, out CureLanguageIndex);
            }
            string c = inifile.IniReadValue("LANGUAGE", "COUNT");
            if (c != null && c != "")
            {
                int.TryParse(c, out Count);
            }
            string lname = Comm.Language.LanguageParse.CureLanguageIndex.ToString();
            LangFileName = inifile.IniReadValue("FILE_NAME", "FILE"+lname);
            // The names NAME0 to NAME{Count-1} come from the section LANG{current index}. With
            // CUR_LANG 1 and COUNT 3, it reads NAME0, NAME1 and NAME2 from section LANG1.
            for (int i = 0; i < Count; i++)
            {
                string lini = "LANG" + Comm.Language.LanguageParse.CureLanguageIndex.ToString();
                string item = "NAME" + i.ToString();
                string v = inifile.IniReadValue(lini, item);
                _LanguageList.Add(item, v);
            }
            inifile = new IniFile(Application.StartupPath + "\\Language\\" + LangFileName);
            Dictionary<string, string> lst = inifile.ReadSingleSection("STRING");
            foreach (string key in lst.Keys)
            {
                _LanguageContentList.Add(key, lst[key]);
            }
        }
        public static void SetLanguage(int LanguageIndex)
        {
            CureLanguageIndex = LanguageIndex;
            IniFile inifile = new IniFile(CureLangPath);
            inifile.IniWriteValue("LANGUAGE", "CUR_LANG", CureLanguageIndex.ToString());
        }

        public static List<string> GetLanguageList()
        {
            List<string> langList = new List<string>();
            foreach (string key in _LanguageList.Keys)
            {
                langList.Add(_LanguageList[key]);
            }
            return langList;
        }
        public static int GetCureLangInde
        {
            get { return CureLanguageIndex; }
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the key is absent.
        /// </summary>
        public static string GetContentByKey(string key)
        {
            string val = "";
            if (_LanguageContentList.ContainsKey(key))
            {
                val = _LanguageContentList[key];
            }
            return val;
        }

    }
}
