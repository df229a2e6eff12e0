using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Thin facades over the engine imports in Native. Each member calls the one import that does
	/// its job; the utilities forward to the managed helpers of the same job in Native.
	/// </summary>
	public static partial class NativeMethods
	{
		/// <summary>
		/// The engine core level, the same value as Native.Level.
		/// </summary>
		public static uint Level
		{
			get { return Native.Level; }
		}

		/// <summary>
		/// Non-zero when the engine runs in its limited mode (the same as Native.LimitedMode).
		/// </summary>
		public static int RestrictedMode
		{
			get { return (int)Native.LimitedMode; }
		}

		public static System.Windows.Forms.ColorDialog ColorPicker
		{
			get { return Native.ColorPicker; }
		}

		public static void Shutdown()
		{
			Native.AppEnd();
		}

		public static void SetNumericValue(System.Windows.Forms.NumericUpDown control, decimal value)
		{
			Native.SetNumericValue(control, value);
		}

		public static string ToText(char[] chars)
		{
			return Native.CharsToString(chars);
		}

		public static string ReadString(char[] chars)
		{
			return Native.CharsToString(chars);
		}

		public static string DecodeName(char[] chars)
		{
			return Native.CharsToString(chars);
		}

		public static void WriteString(string text, ref char[] chars)
		{
			Native.WriteChars(text, ref chars);
		}

		public static void CopyToCharArray(string text, ref char[] chars)
		{
			Native.WriteChars(text, ref chars);
		}

		public static void StringToBuffer(string text, ref char[] chars)
		{
			Native.WriteChars(text, ref chars);
		}

		public static IntPtr StructToPointer(object data)
		{
			return Native.MarshalToPointer(data);
		}

		public static IntPtr ToHGlobal(object data)
		{
			return Native.MarshalToPointer(data);
		}

		public static string GetFileFilter(bool includeExtra)
		{
			return Native.BuildCommandLine(includeExtra);
		}

		/// <summary>
		/// Engine identity: name, version and edition (AppInfo exports).
		/// </summary>
		public static class Counter
		{
			/// <summary>
			/// Same values as Native.AppInfo.AppEdition.
			/// </summary>
			public enum Edition : uint
			{
				Unknown = 0u,
				Basic = 1u,
				Standard = 2u,
				Professional = 3u,
				Count = 4u
			}

			public static string[] EditionNames
			{
				get { return Native.AppInfo.Editions; }
			}

			public static string[] LevelNames
			{
				get { return Native.AppInfo.Editions; }
			}

			public static string GetProductName()
			{
				return Native.AppInfo.GetAppName();
			}

			public static string GetVersion()
			{
				return Native.AppInfo.GetAppVersion();
			}

			public static Edition GetEdition()
			{
				return (Edition)Native.AppInfo.GetAppEdition();
			}

			public static Edition GetLevel()
			{
				return (Edition)Native.AppInfo.GetAppEdition();
			}
		}

		/// <summary>
		/// Main preview window and the project's undo point.
		/// </summary>
		public static class Session
		{
			public static uint GetState()
			{
				return Native.MainPreviewApi.MainPreviewIsRunning();
			}

			public static int SetOutputWindow(IntPtr hwnd, uint resolutionX, uint resolutionY, uint width, uint height, float frameRate, uint quality, uint options)
			{
				return Native.MainPreviewApi.MainPreviewInit(hwnd, resolutionX, resolutionY, width, height, frameRate, quality, options);
			}

			public static void Commit()
			{
				Native.ProjectApi.ProjectSetUndoPoint();
			}
		}

		public static class Device
		{
			public static void Stop()
			{
				Native.MainPreviewApi.MainPreviewStop();
			}

			public static void Refresh()
			{
				Native.ProjectApi.ProjectSetUndoPoint();
			}

			public static void Reset()
			{
				Native.ProjectApi.ProjectUndo();
			}
		}

		/// <summary>
		/// The engine's last message: shown after a call (a no-op when it succeeded) or read as a code.
		/// </summary>
		public static class BusyIndicator
		{
			public static void Show()
			{
				Native.MessageApi.MessageDisplayLast();
			}

			public static void ShowLastError()
			{
				Native.MessageApi.MessageDisplayLast();
			}

			public static void Reset()
			{
				Native.MessageApi.MessageDisplayLast();
			}

			public static void Finish()
			{
				Native.MessageApi.MessageDisplayLast();
			}

			public static int GetState()
			{
				return Native.MessageApi.MessageGetLastCode();
			}
		}

		public static class Converter
		{
			public static string FormatNumber(float seconds)
			{
				return Native.TimeApi.TimeSecondsToString(seconds);
			}
		}

		public static class ResourceApi
		{
			public static string FormatVersion(double latitude, double longitude)
			{
				return Native.LocationApi.LocationGetName(latitude, longitude);
			}
		}

		/// <summary>
		/// Simple previews of one input or one display object.
		/// </summary>
		public static class PreviewApi
		{
			public static uint CreatePreview(uint input, IntPtr hwnd, uint width, uint height, uint options, uint type)
			{
				return Native.SimplePreviewApi.SimplePreviewCreateForInput(input, hwnd, width, height, options, type);
			}

			public static uint Create(uint dispObj, IntPtr hwnd, uint width, uint height, uint options)
			{
				return Native.SimplePreviewApi.SimplePreviewCreateForDispObj(dispObj, hwnd, width, height, options);
			}

			public static int Render(uint preview, float time, uint mode, uint flags)
			{
				return Native.SimplePreviewApi.SimplePreviewDraw(preview, time, mode, flags);
			}

			public static void Render(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void Redraw(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void Draw(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void UpdatePreview(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void Destroy(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewClose(preview);
			}

			public static void Release(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewClose(preview);
			}

			public static void DestroyPreview(uint preview)
			{
				Native.SimplePreviewApi.SimplePreviewClose(preview);
			}
		}

		/// <summary>
		/// The inputs a loaded template asks for (TemplateImport exports).
		/// </summary>
		public static class SlotStore
		{
			public static uint GetCount()
			{
				return Native.TemplateApi.TemplateImportGetInputCount();
			}

			public static string GetName(uint index)
			{
				return Native.TemplateApi.TemplateImportGetInputName(index);
			}

			public static uint GetKind(uint index)
			{
				return Native.TemplateApi.TemplateImportGetInputType(index);
			}

			public static uint GetDevice(uint index)
			{
				return Native.TemplateApi.TemplateImportGetInputID(index);
			}

			public static int SetDevice(uint index, uint input)
			{
				return Native.TemplateApi.TemplateImportSetInputID(index, input);
			}

			public static uint CreatePreview(IntPtr hwnd, uint width, uint height)
			{
				return Native.TemplateApi.TemplateImportCreateSimplePreview(hwnd, width, height);
			}
		}

		/// <summary>
		/// Data held by an input: location, embedded data, data fields (InputHandler exports).
		/// </summary>
		public static class ImageLoader
		{
			public static int GetVersionInfo(uint input, ref double latitude, ref double longitude)
			{
				return Native.InputHandlerApi.InputHandlerGetGeoLocation(input, ref latitude, ref longitude);
			}

			public static uint HasLinkedItem(uint input)
			{
				return Native.InputHandlerApi.InputHandlerHasEmbeddedData(input);
			}

			public static uint CreateLinkedItem(uint input)
			{
				return Native.InputHandlerApi.InputHandlerExtractEmbeddedData(input);
			}

			public static string GetName(uint input, uint field, uint options)
			{
				return Native.InputHandlerApi.InputHandlerGetDataFieldName(input, field, options);
			}

			public static uint Lookup(uint input, string fieldName)
			{
				return Native.InputHandlerApi.InputHandlerGetDataFieldIndex(input, fieldName);
			}

			public static uint FindCategory(uint input, string fieldName)
			{
				return Native.InputHandlerApi.InputHandlerGetDataFieldIndex(input, fieldName);
			}
		}
	}
}
