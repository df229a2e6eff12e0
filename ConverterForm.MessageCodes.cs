/*
 * Converts between native message codes and their display texts in both directions. GetMessageText
 * fetches a code's text from StringTable, and ParseMessageCode reverses it by matching the same
 * six texts in a lookup that is built on first use and kept in LookupHolder.SecondaryCounts. The
 * two methods round-trip only while both fetch the same StringTable entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
	#region Controller
	public partial class ConverterForm : Form
	{
		// Methods
        private string GetMessageText(Native.NativeMethods.MessageCode code)
		{
			string result = "";
			Native.NativeMethods.MessageCode messageCode = code;
			switch (messageCode)
			{
				// Code1 shares its text with any value not listed here, so an unknown code still
				// yields a message.
				case Native.NativeMethods.MessageCode.Code1:
				default:
					result = StringTable.GetText(33799);
					break;
				case Native.NativeMethods.MessageCode.Code2:
					result = StringTable.GetText(87078);
					break;
				case Native.NativeMethods.MessageCode.Code3:
					result = StringTable.GetText(87095);
					break;
				case Native.NativeMethods.MessageCode.Code4:
					result = StringTable.GetText(87112);
					break;
				case Native.NativeMethods.MessageCode.Code5:
					result = StringTable.GetText(87125);
					break;
				case Native.NativeMethods.MessageCode.Code6:
					result = StringTable.GetText(87140);
					break;
            }
			return result;
		}

        private Native.NativeMethods.MessageCode ParseMessageCode(string text)
		{
			string key;
			if ((key = text) != null)
			{
				bool tableMissing;
			    // The lookup is built only once and later calls reuse the stored dictionary.
			    // Dictionary.Add throws if two fetched texts are equal.
			    if ((tableMissing = (LookupHolder.SecondaryCounts == null)) != false)
				{
					Dictionary<string, int> lookup = new Dictionary<string, int>(ConstantTable.GetInt(64580));
					lookup.Add(StringTable.GetText(33799), ConstantTable.GetInt(64584));
					lookup.Add(StringTable.GetText(87078), ConstantTable.GetInt(64588));
					lookup.Add(StringTable.GetText(87095), ConstantTable.GetInt(64592));
					lookup.Add(StringTable.GetText(87112), ConstantTable.GetInt(64596));
					lookup.Add(StringTable.GetText(87125), ConstantTable.GetInt(64600));
					lookup.Add(StringTable.GetText(87140), ConstantTable.GetInt(64604));
					LookupHolder.SecondaryCounts = lookup;
				}
				int index;
				bool found = LookupHolder.SecondaryCounts.TryGetValue(key, out index);
				if (found)
				{
					// A stored value outside 0 to 5 matches no case and falls through to the same
					// result as case 0.
					switch (index)
					{
						case 0:
							return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64608);
						case 1:
							return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64612);
						case 2:
							return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64616);
						case 3:
							return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64620);
						case 4:
							return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64624);
						case 5:
							return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64628);
					}
				}
			}
			// Null, unmatched or unmapped text all end here and yield the case 0 code.
			return (Native.NativeMethods.MessageCode)(byte)ConstantTable.GetInt(64608);
		}
	}
    #endregion Controller
}
