using System;
using System.Runtime.InteropServices;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Overlay objects (DispObjApi) under the names the forms use. Ids are the uint object ids
		/// of the engine; GetEntry and GetEntryCount walk them by index.
		/// </summary>
		public static class ArchiveReader
		{
			public static uint GetEntryCount()
			{
				return DispObjApi.DispObjCount();
			}

			public static IntPtr GetEntry(uint id)
			{
				return DispObjApi.DispObjGet(id);
			}

			public static IntPtr GetDeviceInfo(uint id)
			{
				return DispObjApi.DispObjGet(id);
			}

			public static IntPtr GetInfo(uint id)
			{
				return DispObjApi.DispObjGet(id);
			}

			public static IntPtr GetInfoPointer(uint id)
			{
				return DispObjApi.DispObjGet(id);
			}

			public static int SetInfo(uint id, ref DeviceInfo info)
			{
				DispObjApi.DispObjInfo data = ConvertStruct<DispObjApi.DispObjInfo>(info);
				return DispObjApi.DispObjSet(id, ref data);
			}

			public static int SetDeviceInfo(uint id, ref DeviceInfo info)
			{
				return SetInfo(id, ref info);
			}

			public static uint FindByName(string name)
			{
				return DispObjApi.DispObjFind(name);
			}

			public static uint FindIdByName(string name)
			{
				return DispObjApi.DispObjFind(name);
			}

			/// <summary>
			/// List texts are object names (FormatId), so an id is read back by name.
			/// </summary>
			public static uint ParseId(string name)
			{
				return DispObjApi.DispObjFind(name);
			}

			public static uint GetKind(uint id)
			{
				return DispObjApi.DispObjGetType(id);
			}

			/// <summary>
			/// Removes the object; the options select how its children are treated.
			/// </summary>
			public static int CopyItem(uint id, uint options)
			{
				return DispObjApi.DispObjRemove(id, options);
			}

			public static int MarkItem(uint id, int direction, uint options)
			{
				return DispObjApi.DispObjChangeOrder(id, direction, options);
			}

			public static int SetFlags(uint id, int direction, uint options)
			{
				return DispObjApi.DispObjChangeOrder(id, direction, options);
			}

			public static void BeginEdit(uint id)
			{
				DispObjApi.DispObjGroupCalcPosSize(id);
			}

			public static void EndEdit(uint id)
			{
				DispObjApi.DispObjGroupChangePosSize(id);
			}

			/// <summary>
			/// Adds an object of the given type for the given input ahead of a document load.
			/// </summary>
			public static uint Prepare(uint type, uint input)
			{
				return DispObjApi.DispObjAdd(type, input);
			}

			public static IntPtr GetSettings(uint id)
			{
				return DispObjApi.DispObjGetParam(id);
			}

			public static IntPtr GetPageSettings(uint id)
			{
				return DispObjApi.DispObjGetParam(id);
			}

			public static IntPtr GetViewData(uint id)
			{
				return DispObjApi.DispObjGetParam(id);
			}

			public static int SetSettings(uint id, IntPtr param)
			{
				return DispObjApi.DispObjSetParam(id, param);
			}

			public static int SetPageSettings(uint id, IntPtr param)
			{
				return DispObjApi.DispObjSetParam(id, param);
			}

			public static int SetViewData(uint id, ref ViewData data)
			{
				return SetParam(id, data);
			}

			public static byte GetMode(uint id)
			{
				return DispObjApi.DispObjBitmapGetOptions(id);
			}

			public static int SetMode(uint id, byte options)
			{
				return DispObjApi.DispObjBitmapSetOptions(id, options);
			}

			public static uint CreateView(uint id, IntPtr hwnd, uint width, uint height)
			{
				return DispObjApi.DispObjBitmapSimplePreview(id, hwnd, width, height);
			}

			public static int Reset(uint id)
			{
				return DispObjApi.DispObjBitmapClear(id);
			}

			public static int LoadFile(uint id, string path)
			{
				return DispObjApi.DispObjBitmapImport(id, path);
			}

			public static int SaveFile(uint id, string path)
			{
				return DispObjApi.DispObjBitmapExport(id, path);
			}

			public static int Load(uint id, string path, uint flags)
			{
				return DispObjApi.DispObjImportStyle(id, path, flags);
			}

			public static int LoadEntry(uint id, string path, uint flags)
			{
				return DispObjApi.DispObjImportStyle(id, path, flags);
			}

			public static int Save(uint id, string path)
			{
				return DispObjApi.DispObjExportStyle(id, path);
			}

			public static int ListFolder(uint id, string folder)
			{
				return DispObjApi.DispObjListStyleInit(id, folder);
			}

			public static string GetEntryName(uint index)
			{
				return DispObjApi.DispObjListStyleGet(index);
			}

			public static uint RenderThumbnail(IntPtr hwnd, uint width, uint height)
			{
				return DispObjApi.DispObjImportStyleCreateSimplePreview(hwnd, width, height);
			}

			/// <summary>
			/// Object types as the list icons name them; the values are those of
			/// DispObjApi.DispObjType (Egg = None, Wait = Group).
			/// </summary>
			public enum ButtonMode : byte
			{
				Egg = 0,
				Wait = 1,
				Video = 10,
				Image = 11,
				Shape = 12,
				Text = 13,
				Bitmap = 14,
				Gauge = 30,
				Graph = 31,
				EnhancedImage = 34,
				EnhancedGauge = 35,
				Timer = 50,
				LapTimer = 70,
				LapList = 71,
				LapCompare = 72,
				SectorList = 74,
				Leaderboard = 75,
				DeltaTime = 76,
				Counter = 77
			}

			/// <summary>
			/// The common object header, laid out as DispObjApi.DispObjInfo. The properties are
			/// the other names the panels use for the same fields: Left/Top for X/Y,
			/// DeviceType/State for Type, and SourceId/CarType/Capacity/PageId for Input, the
			/// object's data input.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DeviceInfo
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Id;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Label;

				public uint Flags;

				public float X;

				public float Y;

				public float Width;

				public float Height;

				public float Amount1;

				public byte Type;

				public byte Flag1;

				public byte Input;

				public byte Visible;

				public byte Flag3;

				public byte Flag4;

				public byte Flag5;

				public byte Flag6;

				public byte Flag7;

				public byte Flag8;

				public byte Flag9;

				public byte Flag10;

				public byte Flag11;

				public byte Flag12;

				public byte Flag13;

				public byte Flag14;

				public ushort Size1;

				public ushort Size2;

				public uint ParentIndex;

				public float Amount2;

				public float Amount3;

				public float Amount4;

				public float Amount5;

				public uint Value2;

				public ushort Size3;

				public ushort Size4;

				public uint ParamSize;

				public IntPtr Param;

				public uint ExtraSize;

				public IntPtr Extra;

				public float Left
				{
					get { return X; }
					set { X = value; }
				}

				public float Top
				{
					get { return Y; }
					set { Y = value; }
				}

				public byte DeviceType
				{
					get { return Type; }
					set { Type = value; }
				}

				public byte State
				{
					get { return Type; }
					set { Type = value; }
				}

				public uint SourceId
				{
					get { return Input; }
					set { Input = (byte)value; }
				}

				public uint CarType
				{
					get { return Input; }
					set { Input = (byte)value; }
				}

				public uint Capacity
				{
					get { return Input; }
					set { Input = (byte)value; }
				}

				public uint PageId
				{
					get { return Input; }
					set { Input = (byte)value; }
				}
			}

			/// <summary>
			/// Param block of a bitmap object, laid out as DispObjApi.DispObjBitmapParam: the two
			/// light angles are Amount1/Amount2, the fog colour and flag word is Value1, the
			/// atmosphere values are Number1/Number2.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct ViewData
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text2;

				public double fAtmHG;

				public double fAtmLimit;

				public double Number3;

				public ushort Size1;

				public ushort Size2;

				public byte Flag1;

				public byte Flag2;

				public ushort Size3;

				public uint dFogMode;

				public uint Value2;

				public ushort Size4;

				public ushort Size5;

				public ushort Size6;

				public ushort Size7;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text4;

				public float fCameraAltitude;

				public float fCameraAzimuth;

				public byte Flag3;

				public byte Flag4;

				public ushort Size8;

				public ushort Size9;

				public byte Flag5;

				public byte Flag6;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
				public uint[] Colors;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=192)]
				public char[] Text5;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
				public double[] NumberSet1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
				public double[] NumberSet2;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
				public double[] NumberSet3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
				public double[] NumberSet4;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=192)]
				public char[] Text6;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=32768)]
				public byte[] Data1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=32768)]
				public byte[] Data2;
			}

			/// <summary>
			/// Param block of a text object, laid out as DispObjApi.DispObjTextParam.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct ConfigData
			{
				public uint BackColor;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
				public char[] Name;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] FontName;

				public float Scale;

				public byte DisplayFlags;

				public byte FormatFlags;

				public byte Mode;

				public byte PrimaryValue;

				public byte SecondaryValue;

				public byte Interval;

				public byte OptionFlags;

				public byte Flag8;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] DeviceName;

				public double Threshold;

				public double Limit;

				public float Amount2;

				public uint ForeColor;
			}

			/// <summary>
			/// Param block of the page-settings (gauge) object, laid out as
			/// DispObjApi.DispObjGaugeParam.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct PageSettings
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CarId;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] ShortCode;

				public double Number1;

				public double Number2;

				public double Number3;

				public double Number4;

				public double Number5;

				public ushort GaugeColorPosition;

				public ushort Redline;

				public uint StickerColor;

				public uint GaugeColor;

				public uint StickerTextColor;

				public uint HighlightColor;

				public uint MidnightColor;

				public uint FreqVolume;

				public uint Value7;

				public uint Value8;

				public uint Value9;

				public uint Value10;

				public ushort AnimationRedline;

				public ushort Size4;

				public ushort Size5;

				public ushort Size6;

				public ushort Size7;

				public ushort Size8;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text4;

				public float GasTank;

				public float AuxClock;

				public byte Flags;

				public byte Features;

				public byte Type;

				public byte Flag3;

				public byte Flag4;

				public byte Flag5;

				public byte Flag6;

				public byte Flag7;

				public byte Flag8;

				public sbyte Offset1;

				public byte Flag9;

				public byte Flag10;

				public byte Flag11;

				public byte Flag12;

				public byte Flag13;

				public byte Flag14;

				public byte Flag15;

				public byte Flag16;

				public byte Flag17;

				public byte Flag18;

				public uint Value11;

				public double Number6;

				public double Number7;

				public ushort Size9;

				public byte Flag19;

				public sbyte Offset2;

				public uint Value12;

				public float Amount3;

				public byte Flag20;

				public byte Flag21;

				public byte Flag22;

				public sbyte Offset3;

				public double Number8;

				public uint Value13;

				public uint Value14;
			}
		}
	}
}
