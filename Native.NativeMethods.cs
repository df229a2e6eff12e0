using System;
using System.Runtime.InteropServices;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Inputs (InputApi) under the names the forms use. Records are read and written through
		/// the three engine blocks: Main (PageEntry, Primary, Entry), Data (CaptureOptions,
		/// Secondary) and Adjust (Aux, Profile). The record methods take any struct laid out as
		/// the engine block and marshal it across.
		/// </summary>
		public static class NativeMethods
		{
			public static string[] ImageKeys
			{
				get { return InputApi.TypeNames; }
			}

			public static uint GetCount()
			{
				return InputApi.InputCount();
			}

			public static uint GetDeviceCount()
			{
				return InputApi.InputCount();
			}

			public static uint GetEntryCount()
			{
				return InputApi.InputCount();
			}

			public static uint GetPageCount()
			{
				return InputApi.InputCount();
			}

			public static uint GetRecordCount()
			{
				return InputApi.InputCount();
			}

			public static IntPtr GetEntry(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetDevice(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetInfo(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetPageEntry(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetPageRecord(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetRecordPointer(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetEntryPointer(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetPageEntryPointer(uint id)
			{
				return InputApi.InputGetMain(id);
			}

			public static IntPtr GetCaptureOptions(uint id)
			{
				return InputApi.InputGetData(id);
			}

			public static IntPtr GetCaptureResult(uint id)
			{
				return InputApi.InputGetData(id);
			}

			public static IntPtr GetProfileRecordPointer(uint id)
			{
				return InputApi.InputGetAdjust(id);
			}

			public static int SetPageEntry<T>(uint id, ref T record)
			{
				InputApi.InputMainInfo info = ConvertStruct<InputApi.InputMainInfo>(record);
				return InputApi.InputSetMain(id, ref info);
			}

			public static int SetEntry<T>(uint id, ref T record)
			{
				return SetPageEntry(id, ref record);
			}

			public static int SetPrimaryRecord<T>(uint id, ref T record)
			{
				return SetPageEntry(id, ref record);
			}

			public static int ApplyPrimary<T>(uint id, ref T record)
			{
				return SetPageEntry(id, ref record);
			}

			public static int SetSecondaryRecord<T>(uint id, ref T record)
			{
				InputApi.InputDataInfo info = ConvertStruct<InputApi.InputDataInfo>(record);
				return InputApi.InputSetData(id, ref info);
			}

			public static int SetCaptureOptions<T>(uint id, ref T record)
			{
				return SetSecondaryRecord(id, ref record);
			}

			public static int ApplySecondary<T>(uint id, ref T record)
			{
				return SetSecondaryRecord(id, ref record);
			}

			public static int SetProfileRecord<T>(uint id, ref T record)
			{
				InputApi.InputAdjustInfo info = ConvertStruct<InputApi.InputAdjustInfo>(record);
				return InputApi.InputSetAdjust(id, ref info);
			}

			public static int SetAuxRecord<T>(uint id, ref T record)
			{
				return SetProfileRecord(id, ref record);
			}

			public static int ApplyAux<T>(uint id, ref T record)
			{
				return SetProfileRecord(id, ref record);
			}

			/// <summary>
			/// Rebuilds the joined parts of an input after its records were applied.
			/// </summary>
			public static int Commit(uint id)
			{
				return InputApi.InputUpdateJoin(id);
			}

			public static int Delete(uint id, uint options)
			{
				return InputApi.InputRemove(id, options);
			}

			public static int Rename(uint id, string newName)
			{
				return InputApi.InputRename(id, newName);
			}

			public static int SetName(uint id, string newName)
			{
				return InputApi.InputRename(id, newName);
			}

			public static uint FindByName(string name)
			{
				return InputApi.InputFind(name);
			}

			public static uint FindDevice(string name)
			{
				return InputApi.InputFind(name);
			}

			public static uint FindEntry(string name)
			{
				return InputApi.InputFind(name);
			}

			public static uint FindRecordId(string name)
			{
				return InputApi.InputFind(name);
			}

			/// <summary>
			/// List texts are input names, so an id is read back by name.
			/// </summary>
			public static uint ParseId(string name)
			{
				return InputApi.InputFind(name);
			}

			public static string GetDeviceName(uint id)
			{
				return InputApi.InputGetName(id);
			}

			public static string GetRecordName(uint id)
			{
				return InputApi.InputGetName(id);
			}

			public static uint GetKind(uint id)
			{
				return InputApi.InputGetType(id);
			}

			public static uint GetEntryType(uint id)
			{
				return InputApi.InputGetType(id);
			}

			public static uint GetPageKind(uint id)
			{
				return InputApi.InputGetType(id);
			}

			public static uint GetRecordClass(uint id)
			{
				return InputApi.InputGetType(id);
			}

			public static uint GetParent(uint id)
			{
				return InputApi.InputGetParent(id);
			}

			public static uint GetUpgradeGroup(uint id)
			{
				return InputApi.InputGetParent(id);
			}

			public static uint ResolveIndex(uint id)
			{
				return InputApi.InputGetFirstChild(id);
			}

			public static uint ResolveEntry(uint id)
			{
				return InputApi.InputGetFirstChild(id);
			}

			public static int LoadFile(uint id, string path)
			{
				return InputApi.InputChange(id, path);
			}

			public static int OpenFile(uint id, string path)
			{
				return InputApi.InputImportDataProfile(id, path);
			}

			public static int SaveFile(uint id, string path)
			{
				return InputApi.InputExportDataProfile(id, path);
			}

			public static int ExportToFile(uint id, float time, float length, string path)
			{
				return InputApi.InputExportAudio(id, time, length, path);
			}

			/// <summary>
			/// The record number (the part of a joined input) is already in the main record the
			/// caller has just set (CurrentRecord): the engine rebuilds the input from it.
			/// </summary>
			public static int GoToRecord(uint id, int record)
			{
				return InputApi.InputUpdateJoin(id);
			}

			/// <summary>
			/// The main record of an input, laid out as InputApi.InputMainInfo. The properties
			/// are the other names the forms use for the same fields: Kind for Type; Status,
			/// Flags and State for Flag1 (InputApi.InputStatus); NamePtr and NamePointer for Name.
			/// The three editable values are Amount1 (Opacity, Zoom), Start (Scale, Target) and
			/// Amount2 (Opacity2, Parsed); Length is also Tolerance and OpacityRange, Amount3 is
			/// MaxOpacity and Rating, X is ParentId.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct PageEntry
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Name;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=1024)]
				public char[] Path;

				public byte Kind;

				public byte Status;

				public byte Flag2;

				public byte Flag3;

				public ushort ParentId;

				public ushort Y;

				public float Length;

				public float Opacity;

				public float Scale;

				public float Opacity2;

				public ushort Size1;

				public ushort Size2;

				public float MaxOpacity;

				public char[] NamePtr
				{
					get { return Name; }
				}

				public char[] NamePointer
				{
					get { return Name; }
				}

				public byte Flags
				{
					get { return Status; }
					set { Status = value; }
				}

				public byte State
				{
					get { return Status; }
					set { Status = value; }
				}

				public float Tolerance
				{
					get { return Length; }
					set { Length = value; }
				}

				public float OpacityRange
				{
					get { return Length; }
					set { Length = value; }
				}

				public float Zoom
				{
					get { return Opacity; }
					set { Opacity = value; }
				}

				public float ZoomValue
				{
					get { return Opacity; }
					set { Opacity = value; }
				}

				public float Target
				{
					get { return Scale; }
					set { Scale = value; }
				}

				public float TargetValue
				{
					get { return Scale; }
					set { Scale = value; }
				}

				public float Parsed
				{
					get { return Opacity2; }
					set { Opacity2 = value; }
				}

				public float ParsedValue
				{
					get { return Opacity2; }
					set { Opacity2 = value; }
				}

				public float Rating
				{
					get { return MaxOpacity; }
					set { MaxOpacity = value; }
				}
			}

			/// <summary>
			/// The data record of an input, laid out as InputApi.InputDataInfo: the centre and
			/// the size of the view are Number1-4, the angle and the zoom Amount1/Amount2, the
			/// view flags Flag1.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct CaptureOptions
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] TimeField;

				public float TimeScale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field2;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field5;

				public float Field5Scale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field6;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field15;

				public float Field15Scale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field16;

				public float Field16Scale;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field17;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field18;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field20;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field21;

				public double CenterX;

				public double CenterY;

				public double Width;

				public double Height;

				public float Angle;

				public float Zoom;

				public byte Flags;

				public byte Flag2;

				public byte Flag3;

				public byte Flag4;

				public byte Flag5;

				public byte Flag6;

				public byte Flag7;

				public byte Flag8;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomField1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomLabel1;

				public float CustomScale1;

				public uint Custom1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomField2;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomLabel2;

				public float CustomScale2;

				public uint Custom2;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomField3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomLabel3;

				public float CustomScale3;

				public uint Custom3;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomField4;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] CustomLabel4;

				public float CustomScale4;

				public uint Custom4;

				public sbyte Offset1;

				public byte Flag9;

				public byte Flag10;

				public byte Flag11;

				public uint Value1;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Field19;
			}

			/// <summary>
			/// The six message texts of the source dialog, stored as one byte.
			/// </summary>
			public enum MessageCode : byte
			{
				Code1 = 0,
				Code2 = 1,
				Code3 = 2,
				Code4 = 3,
				Code5 = 4,
				Code6 = 5
			}
		}
	}
}
