namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// The running export (OutputHandlerApi) as the progress window polls it.
		/// </summary>
		public static class Renderer
		{
			public static uint GetState()
			{
				return OutputHandlerApi.OutputHandlerIsRunning();
			}

			public static void Stop()
			{
				OutputHandlerApi.OutputHandlerStop();
			}

			public static float GetCurrentTime()
			{
				return OutputHandlerApi.OutputHandlerGetTime();
			}

			public static void SetMode(uint flags)
			{
				OutputHandlerApi.OutputHandlerSetMultiTask(flags);
			}
		}
	}
}
