using System;
using System.Collections;
using System.IO;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// The Win32 private-profile (INI file) calls, in managed code. Section and key names match
	/// case-insensitively and values are trimmed; a missing file, section or key gives the
	/// default. Writing creates the file and the section when needed.
	/// </summary>
	public class CxIniFile
	{
		public const string GENERAL_INI_SECTION = "General";

		public static string GetAppIniFileName()
		{
			return CxUtils.GetAppFileStubName() + ".ini";
		}

		#region Reading
		/// <summary>
		/// One pair of matching quotes around the value is dropped, as Win32 does.
		/// </summary>
		public static string GetPrivateProfileString(string section, string key, string defaultValue, string fileName)
		{
			ArrayList lines = ReadLines(fileName);
			int index = FindKey(lines, section, key);
			if (index == -1)
				return defaultValue;

			string value = GetValue((string)lines[index]);
			if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
				value = value.Substring(1, value.Length - 2);
			return value;
		}

		/// <summary>
		/// An empty value gives the default; otherwise the leading integer counts, e.g. "12px"
		/// gives 12 and "abc" gives 0.
		/// </summary>
		public static int GetPrivateProfileInt(string section, string key, int defaultValue, string fileName)
		{
			ArrayList lines = ReadLines(fileName);
			int index = FindKey(lines, section, key);
			string value = index != -1 ? GetValue((string)lines[index]) : "";
			if (value == "")
				return defaultValue;

			int length = value.StartsWith("-") ? 1 : 0;
			while (length < value.Length && Char.IsDigit(value[length]))
				length++;
			return CxUtils.ParseInt(value.Substring(0, length), 0);
		}
		#endregion

		#region Writing
		/// <summary>
		/// An existing key keeps its place; a new one goes after the last entry of its section.
		/// </summary>
		public static void WritePrivateProfileString(string section, string key, string value, string fileName)
		{
			ArrayList lines = ReadLines(fileName);
			int index = FindKey(lines, section, key);
			if (index != -1)
				lines[index] = key + "=" + value;
			else
			{
				int sectionIndex = FindSection(lines, section);
				if (sectionIndex == -1)
				{
					lines.Add("[" + section + "]");
					sectionIndex = lines.Count - 1;
				}
				int end = GetSectionEnd(lines, sectionIndex);
				while (end > sectionIndex + 1 && ((string)lines[end - 1]).Trim() == "")
					end--;
				lines.Insert(end, key + "=" + value);
			}
			WriteLines(fileName, lines);
		}

		public static void WritePrivateProfileInt(string section, string key, int value, string fileName)
		{
			WritePrivateProfileString(section, key, value.ToString(), fileName);
		}

		/// <summary>
		/// Removes the section with all its keys; the file is left untouched when the section is
		/// not there.
		/// </summary>
		public static void DeletePrivateProfileSection(string section, string fileName)
		{
			ArrayList lines = ReadLines(fileName);
			int sectionIndex = FindSection(lines, section);
			if (sectionIndex == -1)
				return;

			lines.RemoveRange(sectionIndex, GetSectionEnd(lines, sectionIndex) - sectionIndex);
			WriteLines(fileName, lines);
		}
		#endregion

		#region Lines
		protected static ArrayList ReadLines(string fileName)
		{
			return File.Exists(fileName) ? new ArrayList(File.ReadAllLines(fileName)) : new ArrayList();
		}

		protected static void WriteLines(string fileName, ArrayList lines)
		{
			File.WriteAllLines(fileName, (string[])lines.ToArray(typeof(string)));
		}

		protected static bool IsSectionLine(string line)
		{
			return line.Trim().StartsWith("[");
		}

		protected static int FindSection(ArrayList lines, string section)
		{
			for (int i = 0; i < lines.Count; i++)
			{
				string line = ((string)lines[i]).Trim();
				if (IsSectionLine(line) && line.IndexOf(']') != -1 &&
					String.Compare(line.Substring(1, line.IndexOf(']') - 1).Trim(), section, true) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// The index of the next section's header, or the line count for the last section.
		/// </summary>
		protected static int GetSectionEnd(ArrayList lines, int sectionIndex)
		{
			int end = sectionIndex + 1;
			while (end < lines.Count && !IsSectionLine((string)lines[end]))
				end++;
			return end;
		}

		protected static int FindKey(ArrayList lines, string section, string key)
		{
			int sectionIndex = FindSection(lines, section);
			if (sectionIndex == -1)
				return -1;

			for (int i = sectionIndex + 1; i < GetSectionEnd(lines, sectionIndex); i++)
			{
				string line = (string)lines[i];
				if (line.IndexOf('=') != -1 && String.Compare(line.Substring(0, line.IndexOf('=')).Trim(), key, true) == 0)
					return i;
			}
			return -1;
		}

		protected static string GetValue(string line)
		{
			return line.Substring(line.IndexOf('=') + 1).Trim();
		}
		#endregion
	}
}
