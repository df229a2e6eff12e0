namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Time text conversion (TimeApi) under the names the forms use.
		/// </summary>
		public static class FloatText
		{
			public static float Parse(string text)
			{
				return TimeApi.TimeStringToSeconds(text);
			}

			public static float ParseValue(string text)
			{
				return TimeApi.TimeStringToSeconds(text);
			}

			public static string Format(float seconds)
			{
				return TimeApi.TimeSecondsToString(seconds);
			}

			public static string FormatValue(float seconds)
			{
				return TimeApi.TimeSecondsToString(seconds);
			}

			public static string ToText(float seconds)
			{
				return TimeApi.TimeSecondsToString(seconds);
			}

			public static string FormatTime(float seconds)
			{
				return TimeApi.TimeSecondsToString(seconds);
			}

			public static string ToTimeText(float seconds)
			{
				return TimeApi.TimeSecondsToString(seconds);
			}
		}
	}
}
