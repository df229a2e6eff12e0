using System;
using System.Runtime.InteropServices;

namespace App
{
	public static partial class NativeMethods
	{
		/// <summary>
		/// Inputs (InputApi exports). The three records have the layouts of Native.InputApi's
		/// InputMainInfo, InputDataInfo and InputAdjustInfo; names the forms use for one field are
		/// properties over that field.
		/// </summary>
		public static class Codec
		{
			/// <summary>
			/// Same values as Native.InputApi.InputKind (InputGetType).
			/// </summary>
			public enum ItemKind : byte
			{
				None = 0,
				Video = 1,
				Image = 2,
				Audio = 3,
				Data = 4,
				Sequence = 5,
				Camera = 6,
				Device = 7,
				Template = 8,
				Count = 9
			}

			public static string[] ModeNames
			{
				get { return Native.InputApi.TypeNames; }
			}

			public static uint GetTableSize()
			{
				return Native.InputApi.InputCount();
			}

			public static IntPtr GetRecord(uint input)
			{
				return Native.InputApi.InputGetMain(input);
			}

			public static IntPtr GetDeviceRecord(uint input)
			{
				return Native.InputApi.InputGetMain(input);
			}

			public static IntPtr GetCaptureOptions(uint input)
			{
				return Native.InputApi.InputGetData(input);
			}

			public static IntPtr GetRecordStatus(uint input)
			{
				return Native.InputApi.InputGetAdjust(input);
			}

			public static uint GetItemKind(uint input)
			{
				return Native.InputApi.InputGetType(input);
			}

			public static string GetName(uint input)
			{
				return Native.InputApi.InputGetName(input);
			}

			public static uint FindByName(string name)
			{
				return Native.InputApi.InputFind(name);
			}

			public static int ProbeFile(string path)
			{
				return Native.InputApi.InputCheckMultiPart(path);
			}

			public static uint OpenFile(string path)
			{
				return Native.InputApi.InputAdd(path);
			}

			public static uint OpenFileAlternate(string path)
			{
				return Native.InputApi.InputAddMultiPart(path);
			}

			public static float GetParameter(uint input, uint type)
			{
				return Native.InputApi.InputGetLength(input, type);
			}

			/// <summary>
			/// Edge rectangle, the layout of Native.RectInt.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack=8)]
			public struct Rect
			{
				public int Left;

				public int Top;

				public int Right;

				public int Bottom;
			}

			/// <summary>
			/// Main record of an input (InputGetMain), layout of InputMainInfo.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DeviceRecord
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Name;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=1024)]
				public char[] Description;

				public byte Kind;

				public byte Flags;

				public byte DurationUnit;

				public byte ChannelCount;

				public ushort Width;

				public ushort Height;

				public float Duration;

				public float SampleRate;

				public float Offset;

				public float Interval;

				public ushort RecordCount;

				public ushort CurrentRecord;

				public float MaxRate;

				public char[] FilePath
				{
					get { return Description; }
					set { Description = value; }
				}

				public byte Mode
				{
					get { return Kind; }
					set { Kind = value; }
				}

				public float RateLimit
				{
					get { return MaxRate; }
				}

				public byte Revision
				{
					get { return DurationUnit; }
				}

				public byte SessionState
				{
					get { return Flags; }
				}

				public ushort Serial
				{
					get { return RecordCount; }
				}
			}

			/// <summary>
			/// Data-channel record of an input (InputGetData), layout of InputDataInfo.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct CaptureOptions
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Source;

				public float SourceScale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Channel1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Channel2;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Channel3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Channel4;

				public float ChannelScale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Output1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Result;

				public float ResultScale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Output2;

				public float Threshold;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Output3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] FileType;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] ThresholdSource;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] ThresholdTarget;

				public double Number1;

				public double Number2;

				public double Number3;

				public double Number4;

				public float Amount1;

				public float Amount2;

				public byte Enabled;

				public byte Flags;

				public byte Options;

				public byte TriggerLevel;

				public byte Flag5;

				public byte Flag6;

				public byte Flag7;

				public byte Flag8;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row1Key;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row1Type;

				public float Row1Value;

				public uint Row1Unit;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row2Key;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row2Type;

				public float Row2Value;

				public uint Row2Unit;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row3Key;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row3Type;

				public float Row3Value;

				public uint Row3Unit;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row4Key;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Row4Type;

				public float Row4Value;

				public uint Row4Unit;

				public sbyte Adjustment;

				public byte Flag9;

				public byte Flag10;

				public byte Flag11;

				public uint Value1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Trigger;
			}

			/// <summary>
			/// Picture adjustments of an input (InputGetAdjust), layout of InputAdjustInfo.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct RecordStatus
			{
				public byte Mode;

				public byte Mirror;

				public byte Alignment;

				public byte Level;

				public Rect Margins;

				public float Scale;

				public byte ColorR;

				public byte ColorG;

				public byte ColorB;

				public byte Gain;

				public short Offset;

				public byte Brightness;

				public byte Contrast;

				public byte Saturation;

				public byte Sharpness;

				public byte BorderWidth;

				public byte Padding;

				public byte Flag14;

				public byte Flag15;

				public byte Flag16;

				public byte Flag17;

				public uint KeyColor;

				public uint Value2;
			}
		}
	}
}
