using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace App
{
	/// <summary>
	/// The program's literal table. Code reads its numbers by byte offset (4-byte slots, 8 for a
	/// double); the values ship with the assembly as the embedded text files table/*.txt, one line
	/// "offset value" each. An offset that is not in the table throws and names the offset.
	/// </summary>
	internal static class ConstantTable
	{
		private static readonly Dictionary<int, string> values = Load();

		private static Dictionary<int, string> Load()
		{
			Dictionary<int, string> table = new Dictionary<int, string>();
			Assembly assembly = typeof(ConstantTable).Assembly;
			foreach (string name in assembly.GetManifestResourceNames())
			{
				if (!name.StartsWith("table/", StringComparison.Ordinal))
				{
					continue;
				}
				using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name)))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						int comment = line.IndexOf('#');
						if (comment >= 0)
						{
							line = line.Substring(0, comment);
						}
						string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
						if (parts.Length == 2)
						{
							table[int.Parse(parts[0], CultureInfo.InvariantCulture)] = parts[1];
						}
					}
				}
			}
			return table;
		}

		private static string Slot(int offset)
		{
			string value;
			if (!values.TryGetValue(offset, out value))
			{
				throw new KeyNotFoundException("Constant table has no value at offset " + offset);
			}
			return value;
		}

		public static int GetInt(int offset)
		{
			string value = Slot(offset);
			if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				return unchecked((int)uint.Parse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
			}
			return int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static float GetFloat(int offset)
		{
			return float.Parse(Slot(offset), CultureInfo.InvariantCulture);
		}

		public static double GetDouble(int offset)
		{
			return double.Parse(Slot(offset), CultureInfo.InvariantCulture);
		}
	}
}
