namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Starts an export (OutputHandlerCreate); Renderer follows it.
		/// </summary>
		public static class Exporter
		{
			public static int Export(string path, uint format, uint resolutionX, uint resolutionY, float frameRate, float bitRate, uint quality, uint audioFormat, uint audioRate, uint channels, uint flags, float start, float end)
			{
				return OutputHandlerApi.OutputHandlerCreate(path, format, resolutionX, resolutionY, frameRate, bitRate, quality, audioFormat, audioRate, channels, flags, start, end);
			}
		}
	}
}
