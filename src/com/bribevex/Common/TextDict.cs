/*
 * Loads a tab-separated id-to-text table into memory on first use and returns entries with %s and
 * %d placeholders filled in order from the arguments.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 文本字典：Resources/Databases/TextDict.txt，每行“id[Tab]文本”，文本中的%s、%d依次换成参数
    /// </summary>
    public class TextDict
    {
        private Dictionary<int, string> _texts;

        public string GetString(TextDictType type, params object[] args)
        {
            return GetString((int)type, args);
        }

        public string GetString(int id, params object[] args)
        {
            // Loading is lazy, so the first lookup pays for reading and parsing the whole file.
            if (_texts == null)
                Load();
            if (!_texts.TryGetValue(id, out var text))
                return string.Empty;
            int index = 0;
            // Placeholders beyond the supplied arguments stay as is: "Got %d of %s" with just 3
            // gives "Got 3 of %s".
            return Regex.Replace(text, "%[sd]", m => index < args.Length ? System.Convert.ToString(args[index++]) : m.Value);
        }

        private void Load()
        {
            _texts = new Dictionary<int, string>();
            var content = Resources.Load<TextAsset>(PathUtils.CombinePath(PathUtils.DatabasesResourcePath, "TextDict")).text;
            foreach (var line in content.Replace("\r", "").Split('\n'))
            {
                int tab = line.IndexOf('\t');
                // Lines without a tab, or starting with one, are skipped; a non-numeric id makes
                // int.Parse throw, and a repeated id keeps the later line.
                if (tab > 0)
                    _texts[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1).Replace("\\n", "\n");
            }
        }
    }
}
