namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// The engine icon list (IconApi) under the names the colour panel uses.
		/// </summary>
		public static class Channels
		{
			public static uint GetCount()
			{
				return IconApi.GetIconCount();
			}

			public static string GetName(uint index, uint kind)
			{
				return IconApi.GetIconName(index, kind);
			}

			public static uint GetIndex(string name, uint kind)
			{
				return IconApi.GetIconID(name, kind);
			}
		}
	}
}
