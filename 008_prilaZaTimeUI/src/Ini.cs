/*
 * Keeps an INI file in memory as section name to key/value dictionaries. The file is read at
 * construction if it exists, and entries before any header go to an unnamed "" section. GetValue
 * and WriteValue act only on memory, and Save rewrites the whole file. Comment and blank lines are
 * stored under synthetic keys ";<line index>", so they count as keys and are written back as they
 * were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;


/// <summary>
/// Sectioned INI store: keys and section names compare case-insensitively, and comment lines
/// survive a load/save round trip.
/// </summary>
public class Ini
{
    private string file;

    /// <summary>
    /// The outer dictionary is keyed by section name, and the "" key is the headerless section.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> ini = new Dictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase);

    public Ini(string file)
    {
        this.file = file;
        if (!File.Exists(file))
        {
            return;
        }

        Load();
    }

    public void Load()
    {
        var content = File.ReadAllText(file);
        var section = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        // Load does not clear existing sections. Only sections named in the file, and "", are
        // replaced.
        ini[""] = section;
        // Splitting only on "\n" and trimming also strips a trailing "\r", so CRLF and LF files
        // both parse. Empty LF lines are dropped before numbering, while a blank CRLF line keeps
        // its "\r" and becomes an empty comment entry.
        var segments = content.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Select((t, i) => new { text = t.Trim(), idx = i });

        foreach (var segment in segments)
        {
            var text = segment.text;
           
            if (text.StartsWith(";") || string.IsNullOrWhiteSpace(text))
            {
                // The segment index makes each synthetic key unique within a load, so Add does not
                // hit a duplicate.
                section.Add(";" + segment.idx.ToString(), text);
                continue;
            }

            if (text.StartsWith("[") && text.EndsWith("]"))
            {
                section = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                // A repeated header replaces the earlier section's dictionary, so the entries read
                // before it are lost. The name between the brackets is not trimmed.
                ini[text.Substring(1, text.Length - 2)] = section;
                continue;
            }

            // Only the first '=' splits, and neither side is trimmed: "a = b=c" gives key "a " and
            // value " b=c".
            var idx = text.IndexOf("=");
            if (idx == -1)
            {
                // A line without '=' becomes a key with an empty value, which Save writes back as
                // "key=".
                section[text] = "";
            }
            else
            {
                section[text.Substring(0, idx)] = text.Substring(idx + 1);
            }
        }
    }

    public string GetValue(string key)
    {
        return GetValue(key, "");
    }

    public string GetValue(string key, string section)
    {
        return GetValue(key, section, "");
    }

    public string GetValue(string key, string section, string defaultValue)
    {
        // A missing section or key both fall back to defaultValue, and the shorter overloads use
        // the "" section and an empty default.
        if (!ini.ContainsKey(section))
        {
            return defaultValue;
        }

        if (!ini[section].ContainsKey(key))
        {
            return defaultValue;
        }

        return ini[section][key];
    }

    public void Save()
    {
        var sb = new StringBuilder();

        foreach (var section in this.ini)
        {
            // The unnamed section gets no header, so its entries stay at the top of the file.
            if (section.Key != "")
            {
                sb.AppendFormat("[{0}]", section.Key);
                sb.AppendLine();
            }

            foreach (var entry in section.Value)
            {
                if (entry.Key.StartsWith(";"))
                {
                    sb.Append(entry.Value);
                    sb.AppendLine();
                }
                else
                {
                    sb.AppendFormat("{0}={1}", entry.Key, entry.Value);
                    sb.AppendLine();
                }
            }
            // Sections are separated by one blank line, unless the section already ended with a
            // blank comment entry, so re-saving does not add blank lines.
            if (!this.EndsWithBlankLine(sb)) {
                sb.AppendLine();
            }
        }

        File.WriteAllText(file, sb.ToString());
    }

    /// <summary>
    /// Matches literal "\r\n" pairs, which is what AppendLine writes when Environment.NewLine is
    /// CRLF. With only 2–3 characters, a buffer ending in a single CRLF counts as a blank line.
    /// </summary>
    private bool EndsWithBlankLine(StringBuilder sb) {
        if (sb.Length < 2)
            return false;
        if (sb.Length < 4)
            return (sb[sb.Length-2] == '\r') && (sb[sb.Length-1] == '\n');
        return   (sb[sb.Length-4] == '\r') && (sb[sb.Length-3] == '\n') && 
                 (sb[sb.Length-2] == '\r') && (sb[sb.Length-1] == '\n');
    }

    public void WriteValue(string key, string value)
    {
        WriteValue(key, "", value);
    }

    /// <summary>
    /// Creates the section if it is absent and overwrites any existing key. Nothing reaches disk
    /// until Save.
    /// </summary>
    public void WriteValue(string key, string section, string value)
    {
        Dictionary<string, string> sec;
        if (!this.ini.ContainsKey(section))
        {
            sec = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            this.ini.Add(section, sec);
        }
        else
        {
            sec = this.ini[section];
        }

        sec[key] = value;
    }

    public string[] GetKeys(string section)
    {
        if (!this.ini.ContainsKey(section))
        {
            return new string[] { };
        }

        // The result includes the synthetic ";n" keys of comment and blank lines.
        return this.ini[section].Keys.ToArray();
    }

    public string[] GetSections()
    {
        return this.ini.Keys.Where(t => t != "").ToArray();
    }

}
