namespace App
{
	/// <summary>
	/// The string table under another name (see StringTable).
	/// </summary>
	internal static class Strings
	{
		public static string GetString(int slot)
		{
			return StringTable.GetText(slot);
		}
	}
}
