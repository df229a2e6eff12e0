namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Engine messages (MessageApi). Every Show/Report name displays the last engine message.
		/// </summary>
		public static class ErrorHandling
		{
			public static void ShowError()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void ShowError(int code)
			{
				MessageApi.MessageDisplay(code);
			}

			public static void ShowLastError()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void ReportLastError()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void Report()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void ReportError()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void ReportFailure()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void ReportInvalidObject()
			{
				MessageApi.MessageDisplayLast();
			}

			public static void ReportInvalidData()
			{
				MessageApi.MessageDisplayLast();
			}

			public static string GetErrorText(int code)
			{
				return MessageApi.MessageGetText(code);
			}

			public static int GetLastError()
			{
				return MessageApi.MessageGetLastCode();
			}

			public static int GetLastStatus()
			{
				return MessageApi.MessageGetLastCode();
			}

			public static int GetAvailableCount()
			{
				return MessageApi.MessageGetLastCode();
			}

			public static int GetLastReadSize()
			{
				return MessageApi.MessageGetLastCode();
			}
		}
	}
}
