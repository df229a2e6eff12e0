namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Data fields of an input (InputHandlerApi) under the names the forms use.
		/// </summary>
		public static class Buffers
		{
			public static double GetChannelValue(uint id, float time, uint mode, uint field)
			{
				return InputHandlerApi.InputHandlerGetDataFieldValue(id, time, mode, field);
			}

			public static double Sample(uint id, float time, uint mode, uint field)
			{
				return InputHandlerApi.InputHandlerGetDataFieldValue(id, time, mode, field);
			}

			public static double GetCount(uint id, float time, uint mode, uint dataType)
			{
				return InputHandlerApi.InputHandlerGetDataTypeValue(id, time, mode, dataType);
			}

			public static string ReadString(uint id, uint field, uint options)
			{
				return InputHandlerApi.InputHandlerGetDataFieldName(id, field, options);
			}

			public static string GetItemName(uint id, uint field, uint options)
			{
				return InputHandlerApi.InputHandlerGetDataFieldName(id, field, options);
			}

			public static string GetName(uint id, uint field, uint options)
			{
				return InputHandlerApi.InputHandlerGetDataFieldName(id, field, options);
			}

			public static string GetEntry(uint id, uint field, uint options)
			{
				return InputHandlerApi.InputHandlerGetDataFieldName(id, field, options);
			}

			public static uint FindCarId(uint id, string fieldName)
			{
				return InputHandlerApi.InputHandlerGetDataFieldIndex(id, fieldName);
			}

			public static uint FindItem(uint id, string fieldName)
			{
				return InputHandlerApi.InputHandlerGetDataFieldIndex(id, fieldName);
			}

			public static uint LookupName(uint id, string fieldName)
			{
				return InputHandlerApi.InputHandlerGetDataFieldIndex(id, fieldName);
			}
		}
	}
}
