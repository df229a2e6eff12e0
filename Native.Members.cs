using System;
using System.Runtime.InteropServices;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Set by the progress window when a render finishes; nothing in this class reads it.
		/// </summary>
		public static bool BackgroundMode;
		public static bool PrimaryFlag;
		public static bool SecondaryFlag;
		public static bool ApplyFilter;
		public static bool LoadPending;
		public static uint RequiredFeature;
		public static uint FeatureFlags;

		/// <summary>
		/// Options passed to AppInit by the start-up check.
		/// </summary>
		public static uint VersionQuery = 0u;

		/// <summary>
		/// The engine core level. It holds the static preset until a verified settings file lets
		/// Init read GetAppCoreVersion.
		/// </summary>
		public static uint Level
		{
			get { return CoreVersion; }
		}

		/// <summary>
		/// Non-zero for an OEM build, which hides the restricted menus.
		/// </summary>
		public static int LimitedMode
		{
			get { return OemId; }
		}

		public static int LastError
		{
			get { return MessageApi.MessageGetLastCode(); }
		}

		public static AppInfo.AppEdition ActiveEdition
		{
			get { return AppInfo.GetAppDynamicEdition(); }
		}

		public static AppInfo.AppEdition FullEdition
		{
			get { return AppInfo.AppEdition.Professional; }
		}

		public static int GetVersion(uint options)
		{
			return AppInit(options);
		}

		public static string GetFileFilter(bool includeExtra)
		{
			return BuildCommandLine(includeExtra);
		}

		public static string BuildFileFilter(bool includeExtra)
		{
			return BuildCommandLine(includeExtra);
		}

		public static uint BlendColor(uint color, int red, int green, int blue)
		{
			return ColorAddSub(color, red, green, blue);
		}

		public static uint AdjustColor(uint color, int red, int green, int blue)
		{
			return ColorAddSub(color, red, green, blue);
		}

		public static uint ShiftColor(uint color, int red, int green, int blue)
		{
			return ColorAddSub(color, red, green, blue);
		}

		public static int StartColorPick()
		{
			return EyedropperStart();
		}

		public static int GetFeatureLevel()
		{
			return EyedropperStart();
		}

		public static int GetPickedColor()
		{
			return EyedropperGet();
		}

		public static void FinishSelection()
		{
			EyedropperCancel();
		}

		public static int GetDeviceCount()
		{
			return RecoveryStatus();
		}

		public static int OpenDevice(uint options, string comment)
		{
			return RecoverySubmitReport(options, comment);
		}

		public static int Connect()
		{
			return RecoveryApply();
		}

		public static void SetSelectionMask(uint mask)
		{
			SetMediaLibEnable(mask);
		}

		public static void ResetState()
		{
			RenderEnd();
		}

		public static void StringToChars(string text, ref char[] chars)
		{
			WriteChars(text, ref chars);
		}

		public static void WriteString(string text, ref char[] chars)
		{
			WriteChars(text, ref chars);
		}

		public static void CopyString(string text, ref char[] chars)
		{
			WriteChars(text, ref chars);
		}

		public static void ParseCharacterSet(string text, ref char[] chars)
		{
			WriteChars(text, ref chars);
		}

		public static string ReadString(char[] chars)
		{
			return CharsToString(chars);
		}

		public static string GetString(char[] chars)
		{
			return CharsToString(chars);
		}

		public static string DecodeName(char[] chars)
		{
			return CharsToString(chars);
		}

		public static string FormatId(char[] chars)
		{
			return CharsToString(chars);
		}

		public static string ToFileName(char[] chars)
		{
			return CharsToString(chars);
		}

		public static string PtrToString(char[] chars)
		{
			return CharsToString(chars);
		}

		public static IntPtr StructureToPtr(object data)
		{
			return MarshalToPointer(data);
		}

		public static IntPtr StructToPtr(object data)
		{
			return MarshalToPointer(data);
		}

		public static IntPtr StructureToPointer(object data)
		{
			return MarshalToPointer(data);
		}

		public static IntPtr StructToHGlobal(object data)
		{
			return MarshalToPointer(data);
		}

		public static IntPtr AllocStructure(object data)
		{
			return MarshalToPointer(data);
		}

		/// <summary>
		/// The zero-based record number as the engine takes it.
		/// </summary>
		public static int ToNativeOffset(ushort offset)
		{
			return (int)offset;
		}

		/// <summary>
		/// Copies a structure into another type with the same native layout by marshalling it
		/// through a zeroed block, so a caller's struct can stand for an engine struct. A shorter
		/// source leaves the remaining fields zero.
		/// </summary>
		private static T ConvertStruct<T>(object data)
		{
			int size = Math.Max(Marshal.SizeOf(data), Marshal.SizeOf(typeof(T)));
			IntPtr pointer = Marshal.AllocHGlobal(size);
			Marshal.Copy(new byte[size], 0, pointer, size);
			Marshal.StructureToPtr(data, pointer, false);
			T result = (T)Marshal.PtrToStructure(pointer, typeof(T));
			Marshal.FreeHGlobal(pointer);
			return result;
		}

		/// <summary>
		/// Marshals a struct into unmanaged memory for DispObjSetParam and frees it after the
		/// call, which copies the block.
		/// </summary>
		private static int SetParam(uint id, object data)
		{
			IntPtr pointer = MarshalToPointer(data);
			int result = DispObjApi.DispObjSetParam(id, pointer);
			Marshal.FreeHGlobal(pointer);
			return result;
		}
	}
}
