namespace App
{
	/// <summary>
	/// The program's own strings are hidden behind slot numbers, and by the project's rule they are
	/// not decoded and no plain text takes their place: every slot reads as the placeholder
	/// "#" + slot + "|*", distinct per slot and usable as control text, registry value name, format
	/// string, font name or a one-entry file-dialog filter.
	/// </summary>
	internal static class StringTable
	{
		public static string GetText(int slot)
		{
			return "#" + slot + "|*";
		}

		public static string Get(int slot)
		{
			return GetText(slot);
		}
	}
}
