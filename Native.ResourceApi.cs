using System;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Track presets of an input (LocationGetTrackForInput). The pointer is engine-owned.
		/// </summary>
		public static class ResourceApi
		{
			public static IntPtr GetPresetPointer(uint input, uint index, uint options)
			{
				return LocationApi.LocationGetTrackForInput(input, index, options);
			}
		}
	}
}
