/*
 * Reads and writes single Key=Value entries of an ini file, rereading the whole file on every call
 * and rewriting all of it on every Write. Lines are compared exactly as they stand, with no
 * trimming.
 */
using System.Collections.Generic;
using System.IO;

namespace Generic {
	/// <summary>A plain ini file: [Section] lines, each followed by its Key=Value lines.</summary>
	public class IniFile {
		private readonly string path;

		public IniFile(string path) {
			this.path = path;
		}

		public string Read(string section, string key, string defaultValue) {
			if(!File.Exists(this.path)) {
				return defaultValue;
			}
			// Stays null until the first [Section] line, so any Key=Value lines above the first
			// header belong to no section.
			string current = null;
			foreach(string line in File.ReadAllLines(this.path)) {
				if(line.StartsWith("[") && line.EndsWith("]")) {
					current = line.Substring(1, line.Length - 2);
				} else if(current == section && line.StartsWith(key + "=")) {
					// The first matching line in the section wins; the value is everything after
					// "key=", spaces included.
					return line.Substring(key.Length + 1);
				}
			}
			return defaultValue;
		}

		public void Write(string section, string key, string value) {
			List<string> lines = File.Exists(this.path) ? new List<string>(File.ReadAllLines(this.path)) : new List<string>();
			// If the section is missing, its header is appended at the end of the file.
			int start = lines.IndexOf("[" + section + "]");
			if(start < 0) {
				lines.Add("[" + section + "]");
				start = lines.Count - 1;
			}
			// The section ends at the next line that starts with "[", or at the end of the file.
			int end = lines.FindIndex(start + 1, line => line.StartsWith("["));
			if(end < 0) {
				end = lines.Count;
			}
			// This searches only the lines strictly inside the section. Example: for
			// ["[A]","x=1","[B]"], start is 0 and end is 2, so the count is 1. Writing y=2 inserts
			// it at index 2, just before [B].
			int at = lines.FindIndex(start + 1, end - start - 1, line => line.StartsWith(key + "="));
			if(at >= 0) {
				lines[at] = key + "=" + value;
			} else {
				lines.Insert(end, key + "=" + value);
			}
			File.WriteAllLines(this.path, lines);
		}
	}
}
