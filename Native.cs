using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Holds the last message text for callers; nothing in this class writes it.
		/// </summary>
		public static string LastMessage;
		public static uint SettingsChecksum;
		public static int ComputedChecksum;
		public static int StoredChecksum;
		public static int StoredChecksumLow;
		public static int OemId;
		public static uint CoreVersion;
		public static System.Windows.Forms.ColorDialog ColorPicker;
		public static bool DefaultOption1;
		public static bool DefaultOption2;
		public static bool DefaultOption3;
		
		/// <summary>
		/// Gives every status field a starting value before LoadSettingsFile runs, so readers never
		/// see uninitialized state even if the load fails or is never called.
		/// </summary>
		static Native()
		{
			SettingsChecksum = (uint) NativeFlagReader.ReadInt32(300);
			ComputedChecksum = NativeFlagReader.ReadInt32(304);
			StoredChecksum = NativeFlagReader.ReadInt32(308);
			StoredChecksumLow = NativeFlagReader.ReadInt32(312);
			OemId = NativeFlagReader.ReadInt32(316);
			CoreVersion = (uint) NativeFlagReader.ReadInt32(320);
			ColorPicker = new System.Windows.Forms.ColorDialog();
			DefaultOption1 = NativeFlagReader.ReadInt32(324) != 0;
			DefaultOption2 = NativeFlagReader.ReadInt32(328) != 0;
			DefaultOption3 = NativeFlagReader.ReadInt32(332) != 0;
		}
		
		/// <summary>
		/// Called only after the settings checksum matches. The color dialog options and the engine
		/// OEM id and core version are applied only for a verified file.
		/// </summary>
		private static void Init()
		{
			ColorPicker.AllowFullOpen = NativeFlagReader.ReadInt32(0) != 0;
			ColorPicker.AnyColor = NativeFlagReader.ReadInt32(4) != 0;
			ColorPicker.FullOpen = NativeFlagReader.ReadInt32(8) != 0;
			ColorPicker.ShowHelp = NativeFlagReader.ReadInt32(12) != 0;
			ColorPicker.SolidColorOnly = NativeFlagReader.ReadInt32(16) != 0;
			// This replaces the OemId preset from the static constructor. BuildCommandLine
			// branches on OemId, so its output depends on whether a load succeeded first.
			OemId = AppOEM();
			CoreVersion = GetAppCoreVersion();
		}
		
		/// <summary>
		/// Verifies the settings file next to the executable. The leading bytes are hashed, and the
		/// result is compared with a value built from the bytes that follow them. Init runs only
		/// when the two match. Any exception, such as a missing file, a short file or a bad length,
		/// is swallowed and the failure code is returned.
		/// </summary>
		public static int LoadSettingsFile()
		{
			try
			{
				string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), StringTable.Get(1));
				// Mode and access come from the flag reader rather than enum literals. Changing
				// them changes how a missing file is handled.
				System.IO.FileStream fileStream = new System.IO.FileStream(path, (System.IO.FileMode) NativeFlagReader.ReadInt32(20), (System.IO.FileAccess) NativeFlagReader.ReadInt32(24));
				// The trailing bytes hold the stored checksum and are left out of the hashed
				// region. A file shorter than that trailer makes the array size negative; that
				// throws, and the catch returns the failure code.
				int dataLength = (int) fileStream.Length - NativeFlagReader.ReadInt32(28);
				byte[] buffer = new byte[dataLength];
				int shift = NativeFlagReader.ReadInt32(32);
				// The rotation limit depends on the data length, so the same bytes give a
				// different hash when the file size changes.
				int shiftLimit = NativeFlagReader.ReadInt32(36) + dataLength % NativeFlagReader.ReadInt32(40);
				int i;
				int hash = NativeFlagReader.ReadInt32(44);
				int stored = NativeFlagReader.ReadInt32(48);
				// The read leaves the stream positioned right after the hashed region. The
				// ReadByte calls below depend on that position, so no seek may happen in between.
				fileStream.Read(buffer, NativeFlagReader.ReadInt32(52), dataLength);
				for (i = NativeFlagReader.ReadInt32(56); i < dataLength; i += NativeFlagReader.ReadInt32(96))
				{
					int value = buffer[i];
					// Each byte is folded in at two shift positions derived from the same counter,
					// so a change to one byte affects two bit ranges of the hash.
					hash ^= value << (shift * NativeFlagReader.ReadInt32(60) % NativeFlagReader.ReadInt32(64) & NativeFlagReader.ReadInt32(68));
					hash ^= value << (NativeFlagReader.ReadInt32(72) - shift * NativeFlagReader.ReadInt32(76) % NativeFlagReader.ReadInt32(80) & NativeFlagReader.ReadInt32(84));
					// Updated on every byte, so after an exception this field holds the partial
					// hash up to the failing byte.
					ComputedChecksum = hash;
					if ((shift = shift + NativeFlagReader.ReadInt32(88)) > shiftLimit)
					{
						shift = NativeFlagReader.ReadInt32(92);
					}
				}
				// ReadByte returns -1 at end of stream. A truncated trailer therefore ORs all-ones
				// bits into the stored value, and the comparison fails.
				stored = fileStream.ReadByte();
				stored |= fileStream.ReadByte() << NativeFlagReader.ReadInt32(100);
				// This snapshot keeps only the first two trailer bytes, before the upper bytes are
				// merged in.
				StoredChecksumLow = stored;
				stored |= fileStream.ReadByte() << NativeFlagReader.ReadInt32(104);
				stored |= fileStream.ReadByte() << NativeFlagReader.ReadInt32(108);
				StoredChecksum = stored;
				// This is zero exactly when the hash and the stored value are equal; otherwise it
				// holds the differing bits.
				SettingsChecksum = (uint) (hash ^ stored);
				// Close is skipped when an exception occurs earlier, so the handle is then left to
				// the finalizer.
				fileStream.Close();
				if (hash == stored)
				{
					Init();
					return NativeFlagReader.ReadInt32(112);
				}
			}
			catch (Exception)
			{
			}
			return NativeFlagReader.ReadInt32(116);
		}
		
		public static string CharsToString(char[] chars)
		{
			return CharsToString(chars, NativeFlagReader.ReadInt32(120), NativeFlagReader.ReadInt32(124));
		}
		
		/// <summary>
		/// Builds a string from a fixed-size buffer and stops at the first zero character, so the
		/// padding after a native terminator is dropped. A null buffer returns an empty string
		/// instead of throwing.
		/// </summary>
		public static string CharsToString(char[] chars, int offset, int length)
		{
			if (chars == null)
			{
				return "";
			}
			int count = NativeFlagReader.ReadInt32(128);
			for (; length < NativeFlagReader.ReadInt32(136) || count < length; count += NativeFlagReader.ReadInt32(132))
			{
				// Reading past the end of the array throws IndexOutOfRangeException. The caller
				// must keep offset plus length within the buffer.
				if (chars[offset + count] == 0)
				{
					break;
				}
			}
			string result = new string(chars, offset, count);
			return result;
		}
		
		/// <summary>
		/// Overload that fills the whole buffer using the default offset and length.
		/// </summary>
		public static void WriteChars(string text, ref char[] chars)
		{
			WriteChars(text, ref chars, NativeFlagReader.ReadInt32(140), NativeFlagReader.ReadInt32(144));
		}
		
		/// <summary>
		/// Copies text into a fixed-size buffer and pads the rest, so stale characters from an
		/// earlier, longer value never survive. It returns without writing when the buffer is null,
		/// too small or the range is empty.
		/// </summary>
		public static void WriteChars(string text, ref char[] chars, int offset, int length)
		{
			if (chars == null || chars.Length < NativeFlagReader.ReadInt32(148))
			{
				return;
			}
			if (length < NativeFlagReader.ReadInt32(152))
			{
				length = chars.Length;
			}
			// Clamps the range to the array. For example, a 64-element buffer with offset 10 and
			// length 60 is cut to length 54.
			if (offset + length > chars.Length)
			{
				length = chars.Length - offset;
			}
			if (length < NativeFlagReader.ReadInt32(156))
			{
				return;
			}
			// A null text is treated as empty, which pads the whole range.
			if (text == null)
			{
				text = "";
			}
			int i;
			char[] source = text.ToCharArray();
			for (i = NativeFlagReader.ReadInt32(160); i < length; i += NativeFlagReader.ReadInt32(168))
			{
				if (i >= source.Length)
				{
					chars[offset + i] = (char)NativeFlagReader.ReadInt32(164);
				}
				else
				{
					chars[offset + i] = source[i];
				}
			}
			// The last cell of the range is always overwritten after the copy. Text as long as the
			// range therefore loses its final character, which keeps the buffer terminated.
			chars[offset + (length - NativeFlagReader.ReadInt32(172))] = (char)NativeFlagReader.ReadInt32(176);
		}
		
		/// <summary>
		/// Widens each byte to a char one-to-one, so only single-byte character values map back
		/// correctly. A null array throws here, unlike CharsToString.
		/// </summary>
		public static string BytesToString(byte[] bytes)
		{
			int length = bytes.Length;
			char[] chars = new char[length];
			for (int i = NativeFlagReader.ReadInt32(180); i < length; i += NativeFlagReader.ReadInt32(184))
			{
				chars[i] = (char)bytes[i];
			}
			return CharsToString(chars, NativeFlagReader.ReadInt32(188), NativeFlagReader.ReadInt32(192));
		}
		
		/// <summary>
		/// Narrows each UTF-16 char to one byte by dropping the high byte. For example, U+00E9 is
		/// stored as 0xE9, but U+0101 becomes 0x01. Unlike WriteChars, this always covers the whole
		/// array.
		/// </summary>
		public static void WriteBytes(string text, ref byte[] bytes)
		{
			if (bytes == null || bytes.Length < NativeFlagReader.ReadInt32(196))
			{
				return;
			}
			int length = bytes.Length;
			if (text == null)
			{
				text = "";
			}
			int i;
			char[] source = text.ToCharArray();
			for (i = NativeFlagReader.ReadInt32(200); i < length; i += NativeFlagReader.ReadInt32(208))
			{
				if (i >= source.Length)
				{
					bytes[i] = (byte)NativeFlagReader.ReadInt32(204);
				}
				else
				{
					bytes[i] = (byte)source[i];
				}
			}
			// As in WriteChars, the final byte is always overwritten, so the text can use at most
			// bytes.Length - 1 bytes.
			bytes[length - NativeFlagReader.ReadInt32(212)] = (byte)NativeFlagReader.ReadInt32(216);
		}
		
		/// <summary>
		/// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
		/// out-of-range values are clamped first. For example, with a range of 0..100, 150 sets 100
		/// and -5 sets 0.
		/// </summary>
		public static void SetNumericValue(System.Windows.Forms.NumericUpDown control, decimal value)
		{
			if (value < control.Minimum)
			{
				control.Value = control.Minimum;
			}
			else if (value > control.Maximum)
			{
				control.Value = control.Maximum;
			}
			else
			{
				control.Value = value;
			}
		}

		/// <summary>
		/// Copies a structure into unmanaged memory for calls that take a raw pointer. The caller
		/// owns the block and must release it with Marshal.FreeHGlobal after the native call. A
		/// null object returns a fixed pointer value and allocates nothing.
		/// </summary>
		public static System.IntPtr MarshalToPointer(object data)
		{
			IntPtr pointer;
			if (data == null)
			{
				pointer = (IntPtr) NativeFlagReader.ReadInt32(220);
			}
			else
			{
				pointer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
				// The third argument tells StructureToPtr whether to free old contents first. On
				// freshly allocated memory that must be false, because the block holds no valid
				// earlier structure.
				Marshal.StructureToPtr(data, pointer, NativeFlagReader.ReadInt32(224) != 0);
			}
			return pointer;
		}
		
		/// <summary>
		/// Concatenates fixed pieces in a set order, with an extra value in two places when
		/// requested. The OemId checks use the value set by Init, so the result differs before and
		/// after a successful LoadSettingsFile.
		/// </summary>
		public static string BuildCommandLine(bool includeExtra)
		{
			string value1 = StringTable.Get(40);
			string value2 = StringTable.Get(224);
			string value3 = StringTable.Get(333);
			string value4 = StringTable.Get(471);
			string extraValue = StringTable.Get(629);
			if (OemId == NativeFlagReader.ReadInt32(228))
			{
				value4 = StringTable.Get(652);
			}
			string result;
			// The array size and slot indexes come from the flag reader. Every slot must be
			// filled, because string.Concat treats a missing slot as empty and the output would
			// silently lose a part.
			string[] parts = new string[NativeFlagReader.ReadInt32(232)];
			parts[NativeFlagReader.ReadInt32(236)] = StringTable.Get(663);
			parts[NativeFlagReader.ReadInt32(240)] = value1;
			parts[NativeFlagReader.ReadInt32(244)] = StringTable.Get(696);
			parts[NativeFlagReader.ReadInt32(248)] = value2;
			parts[NativeFlagReader.ReadInt32(252)] = StringTable.Get(696);
			parts[NativeFlagReader.ReadInt32(256)] = value3;
			parts[NativeFlagReader.ReadInt32(260)] = StringTable.Get(696);
			parts[NativeFlagReader.ReadInt32(264)] = value4;
			result = string.Concat(parts);
			if (includeExtra)
			{
				result = string.Concat(result, StringTable.Get(696), extraValue, StringTable.Get(699));
			}
			else
			{
				result = string.Concat(result, StringTable.Get(699));
			}
			result = string.Concat(result, StringTable.Get(702), value1, StringTable.Get(699));
			result = string.Concat(result, StringTable.Get(727), value2, StringTable.Get(699));
			result = string.Concat(result, StringTable.Get(752), value3, StringTable.Get(699));
			if (OemId == NativeFlagReader.ReadInt32(268))
			{
				result = string.Concat(result, StringTable.Get(777), value4, StringTable.Get(699));
			}
			else
			{
				result = string.Concat(result, StringTable.Get(830), value4, StringTable.Get(699));
			}
			if (includeExtra)
			{
				result = string.Concat(result, StringTable.Get(865), extraValue, StringTable.Get(699));
			}
			result = string.Concat(result, StringTable.Get(904));
			return result;
		}

		/// <summary>
		/// Enables a named privilege on the process token and then asks Windows to end the session
		/// with the given flags. The privilege must be adjusted before ExitWindowsEx, because
		/// Windows refuses a shutdown request from a token without it. The calls' return values are
		/// not checked.
		/// </summary>
		public static void ForceExitWindows(int flags)
		{
			TokenPrivilegeInfo privileges;
			IntPtr process = GetCurrentProcess();
			IntPtr token = IntPtr.Zero;
			OpenProcessToken(process, NativeFlagReader.ReadInt32(272), ref token);
			privileges.Count = NativeFlagReader.ReadInt32(276);
			privileges.Luid = NativeFlagReader.ReadInt32(280);
			privileges.Attributes = NativeFlagReader.ReadInt32(284);
			// This fills the Luid field in place. The value assigned just above is only a
			// placeholder until this call returns.
			bool found = LookupPrivilegeValue(null, StringTable.Get(931), ref privileges.Luid);
			AdjustTokenPrivileges(token, NativeFlagReader.ReadInt32(288) != 0, ref privileges, NativeFlagReader.ReadInt32(292), IntPtr.Zero, IntPtr.Zero);
			ExitWindowsEx(flags, NativeFlagReader.ReadInt32(296));
		}
		
		/// <summary>
		/// Win32 imports used only by ForceExitWindows.
		/// </summary>
		[DllImport("kernel32.dll", ExactSpelling=true)]
		internal static extern System.IntPtr GetCurrentProcess();

		[DllImport("advapi32.dll", ExactSpelling=true, SetLastError=true)]
		internal static extern bool OpenProcessToken(System.IntPtr processHandle, int desiredAccess, ref System.IntPtr tokenHandle);

		[DllImport("advapi32.dll", SetLastError=true)]
		internal static extern bool LookupPrivilegeValue(string systemName, string privilegeName, ref long luid);

		[DllImport("advapi32.dll", ExactSpelling=true, SetLastError=true)]
		internal static extern bool AdjustTokenPrivileges(System.IntPtr tokenHandle, bool disableAllPrivileges, ref Native.TokenPrivilegeInfo newState, int bufferLength, System.IntPtr previousState, System.IntPtr returnLength);
		
		[DllImport("user32.dll", ExactSpelling=true, SetLastError=true)]
		internal static extern bool ExitWindowsEx(int flags, int reason);
		
		/// <summary>
		/// Engine entry points. Every string parameter is passed as UTF-16. For returned LPWStr
		/// strings, the interop layer copies the text and frees the native pointer with
		/// CoTaskMemFree, so the engine must allocate them with the COM allocator.
		/// </summary>
		[DllImport("FenbeLioc-64.dll")]
		public static extern int AppInit(uint options);
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern void AppEnd();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern int AppOEM();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern uint GetAppCoreVersion();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern void ShowLog();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern int RecoveryStatus();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern int RecoverySubmitReport(uint options, [MarshalAs(UnmanagedType.LPWStr)] string comment);
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern int RecoveryApply();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern void RenderEnd();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern int EyedropperStart();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern int EyedropperGet();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern void EyedropperCancel();
		
		[DllImport("FenbeLioc-64.dll")]
		public static extern void SetMediaLibEnable(uint enable);
		
		/// <summary>
		/// Adds signed per-channel offsets to a packed color and returns the new packed value.
		/// </summary>
		[DllImport("FenbeLioc-64.dll")]
		public static extern uint ColorAddSub(uint color, int red, int green, int blue);

		/// <summary>
		/// Engine identity, edition and license calls. Editions is filled once by the static
		/// constructor.
		/// </summary>
		public static class AppInfo
		{
			public static string[] Editions;
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetAppName();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetAppVersion();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int GetAppUpdateAvailable(uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetAppBuildID();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern AppEdition GetAppEdition();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern AppEdition GetAppDynamicEdition();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetAppDynamicEditionName();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern AppEdition GetAppUpgradeEligible();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int GetAppUpgradeID();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void GoFree();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int GoFull([MarshalAs(UnmanagedType.LPWStr)] string userName, [MarshalAs(UnmanagedType.LPWStr)] string licenseKey, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetUser();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetMediaLibList();

			/// <summary>
			/// The first and last slots hold empty strings, so index 0 and the slot past the named
			/// editions display as blank.
			/// </summary>
			static AppInfo()
			{
				string[] names = new string[NativeFlagReader.ReadInt32(336)];
				names[NativeFlagReader.ReadInt32(340)] = "";
				names[NativeFlagReader.ReadInt32(344)] = StringTable.Get(970);
				names[NativeFlagReader.ReadInt32(348)] = StringTable.Get(979);
				names[NativeFlagReader.ReadInt32(352)] = StringTable.Get(992);
				names[NativeFlagReader.ReadInt32(356)] = "";
				Editions = names;
			}

			/// <summary>
			/// Count is a sentinel for sizing and range checks, not a real edition.
			/// </summary>
			public enum AppEdition : uint
			{
				Unknown = 0u,
				Basic = 1u,
				Standard = 2u,
				Professional = 3u,
				Count = 4u
			}
		}

		/// <summary>
		/// Input management. An input is addressed by the uint id returned from InputAdd or
		/// InputAddMultiPart.
		/// </summary>
		public static class InputApi
		{
			public static string[] TypeNames;

			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputCount();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputAdd([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputCheckMultiPart([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputAddMultiPart([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputChange(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputDuplicate(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputRemove(uint id, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputFind([MarshalAs(UnmanagedType.LPWStr)] string name);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputRename(uint id, [MarshalAs(UnmanagedType.LPWStr)] string newName);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputGetType(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputGetParent(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputGetFirstChild(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string InputGetName(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float InputGetOffset(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float InputGetLength(uint id, uint type);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputAddSpecial(uint type);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputUpdateJoin(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputRemoveJoin(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputChangeOrder(uint id, int direction);
			
			/// <summary>
			/// These return pointers to engine-owned structures. They are read with
			/// Marshal.PtrToStructure into the matching Info type and are not freed here.
			/// </summary>
			[DllImport("FenbeLioc-64.dll")]
			public static extern System.IntPtr InputGetMain(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern System.IntPtr InputGetData(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern System.IntPtr InputGetAdjust(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputSetMain(uint id, ref Native.InputApi.InputMainInfo info);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputSetData(uint id, ref Native.InputApi.InputDataInfo info);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputSetAdjust(uint id, ref Native.InputApi.InputAdjustInfo info);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputExportSnapshot(uint id, float time, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputExportAudio(uint id, float time, float length, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputImportDataProfile(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputExportDataProfile(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path);

			/// <summary>
			/// Three consecutive slots share the same display name. The last slot is blank.
			/// </summary>
			static InputApi()
			{
				string[] names = new string[NativeFlagReader.ReadInt32(360)];
				names[NativeFlagReader.ReadInt32(364)] = StringTable.Get(1009);
				names[NativeFlagReader.ReadInt32(368)] = StringTable.Get(1018);
				names[NativeFlagReader.ReadInt32(372)] = StringTable.Get(1029);
				names[NativeFlagReader.ReadInt32(376)] = StringTable.Get(1040);
				names[NativeFlagReader.ReadInt32(380)] = StringTable.Get(1051);
				names[NativeFlagReader.ReadInt32(384)] = StringTable.Get(1060);
				names[NativeFlagReader.ReadInt32(388)] = StringTable.Get(1060);
				names[NativeFlagReader.ReadInt32(392)] = StringTable.Get(1060);
				names[NativeFlagReader.ReadInt32(396)] = StringTable.Get(1069);
				names[NativeFlagReader.ReadInt32(400)] = "";
				TypeNames = names;
			}

			public enum InputStatus : int
			{
				Ready = 0,
				Loading = 1,
				Missing = 2,
				Failed = 3
			}
			
			/// <summary>
			/// The layout must match the engine exactly. Sequential order, Pack=8 and the
			/// ByValArray sizes fix each field's offset, so reordering or resizing any field shifts
			/// every later field. Char arrays must be allocated with their SizeConst length before
			/// marshalling.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct InputMainInfo
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Name;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=1024)]
				public char[] Path;
				
				public byte Type;
				
				public byte Flag1;
				
				public byte Flag2;
				
				public byte Flag3;
				
				public ushort X;
				
				public ushort Y;
				
				public float Length;
				
				public float Amount1;
				
				public float Start;
				
				public float Amount2;
				
				public ushort Size1;
				
				public ushort Size2;
				
				public float Amount3;
			}

			/// <summary>
			/// The layout must match the engine. The four leading bytes keep Area on a 4-byte
			/// boundary.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct InputAdjustInfo
			{
				public byte Flag1;
				
				public byte Flag2;
				
				public byte Flag3;
				
				public byte Flag4;
				
				public RectInt Area;
				
				public float Amount1;
				
				public byte Flag5;
				
				public byte Flag6;
				
				public byte Flag7;
				
				public byte Color;
				
				public short Shift1;
				
				public byte Flag8;
				
				public byte Flag9;
				
				public byte Flag10;
				
				public byte Flag11;
				
				public byte Flag12;
				
				public byte Flag13;
				
				public byte Flag14;
				
				public byte Flag15;
				
				public byte Flag16;
				
				public byte Flag17;
				
				public uint Value1;
				
				public uint Value2;
			}

			public enum InputAction : byte
			{
				Add = 0,
				Replace = 1,
				Remove = 2,
				Join = 3,
				Split = 4,
				Reorder = 5,
				Count = 6
			}
			
			/// <summary>
			/// The layout must match the engine. The doubles fall on 8-byte boundaries under
			/// Pack=8, so inserting a small field before them can add padding and move them.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct InputDataInfo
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
				
				public double Number1;
				
				public double Number2;
				
				public double Number3;
				
				public double Number4;
				
				public float Amount1;
				
				public float Amount2;
				
				public byte Flag1;
				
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

			public enum InputSyncMode : byte
			{
				None = 0,
				Time = 1,
				Distance = 2,
				Lap = 3,
				Manual = 4,
				Count = 5
			}
			
			/// <summary>
			/// The declared values must match the type ids the engine returns from InputGetType.
			/// Count is a sentinel.
			/// </summary>
			public enum InputKind : byte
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
		}

		/// <summary>
		/// Overlay object management, addressed by the uint ids returned from the Add functions.
		/// </summary>
		public static class DispObjApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjCount();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjAdd(uint type, uint input);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjAddEImageFromClipboard();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjAddEImageFromFile([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjRemove(uint id, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjRemoveInput(uint input, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjDuplicate(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjChangeOrder(uint id, int direction, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjFind([MarshalAs(UnmanagedType.LPWStr)] string name);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjRename(uint id, [MarshalAs(UnmanagedType.LPWStr)] string newName);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string DispObjGetName(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjGetType(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjExportSnapshot(uint id, float time, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern System.IntPtr DispObjGet(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjSet(uint id, ref Native.DispObjApi.DispObjInfo info);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjSetInput(uint id, uint input);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjSetDataField(uint id, [MarshalAs(UnmanagedType.LPWStr)] string field);

			/// <summary>
			/// The returned param block is engine-owned. Which param struct applies depends on the
			/// object's type.
			/// </summary>
			[DllImport("FenbeLioc-64.dll")]
			public static extern System.IntPtr DispObjGetParam(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjSetParam(uint id, System.IntPtr param);

			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjExportStyle(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjImportStyle(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path, uint flags);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjImportStyleCreateSimplePreview(System.IntPtr hwnd, uint width, uint height);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjListStyleInit(uint id, [MarshalAs(UnmanagedType.LPWStr)] string folder);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string DispObjListStyleGet(uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjBitmapClear(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjBitmapImport(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjBitmapExport(uint id, [MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern byte DispObjBitmapGetOptions(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int DispObjBitmapSetOptions(uint id, byte options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint DispObjBitmapSimplePreview(uint id, System.IntPtr hwnd, uint width, uint height);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void DispObjGroupCalcPosSize(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void DispObjGroupChangePosSize(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string DispObjEnhancedGetLog(uint id, uint index);

			/// <summary>
			/// Maps an object type id to a display name. Unknown ids keep the formatted fallback
			/// text that contains the number. Some names depend on the engine core version, so the
			/// same type can read differently across engines.
			/// </summary>
			public static string DispObjTypeName(uint type)
			{
				string typeName = string.Format(StringTable.Get(1082), (object) type);
				// Only the low byte is used. For example, 266 is read as 10.
				DispObjType objType = (DispObjType) (byte) type;
				byte typeValue = (byte) objType;
				if (typeValue <= (uint) NativeFlagReader.ReadInt32(404))
				{
					if (objType == DispObjType.None)
					{
						typeName = StringTable.Get(1085);
					}
					else if (objType == DispObjType.Group)
					{
						typeName = StringTable.Get(1096);
					}
					else
					{
						switch (typeValue - NativeFlagReader.ReadInt32(408))
						{
						case 0:
							typeName = StringTable.Get(1129);
							break;
						case 1:
							typeName = StringTable.Get(1029);
							break;
						case 2:
							typeName = StringTable.Get(1189);
							break;
						case 3:
							typeName = StringTable.Get(1200);
							break;
						case 4:
							typeName = StringTable.Get(1160);
							break;
						}
					}
					return typeName;
				}
				// Ids in this switch that match no case keep the formatted fallback text.
				switch (typeValue - NativeFlagReader.ReadInt32(412))
				{
				case 0:
					typeName = StringTable.Get(1209);
					break;
				case 1:
					if (Native.CoreVersion >= (uint) NativeFlagReader.ReadInt32(424))
					{
						typeName = StringTable.Get(1220);
					}
					else
					{
						typeName = StringTable.Get(1255);
					}
					break;
				// These two ids deliberately keep the fallback text.
				case 2:
				case 3:
					break;
				case 4:
					typeName = StringTable.Get(1274);
					break;
				case 5:
					typeName = StringTable.Get(1293);
					break;
				default:
					if (typeValue == NativeFlagReader.ReadInt32(416))
					{
						if (Native.CoreVersion >= (uint) NativeFlagReader.ReadInt32(428))
						{
							typeName = StringTable.Get(1314);
						}
						break;
					}
					switch (typeValue - NativeFlagReader.ReadInt32(420))
					{
					case 0:
						typeName = StringTable.Get(1347);
						break;
					case 1:
						typeName = StringTable.Get(1366);
						break;
					case 2:
						typeName = StringTable.Get(1389);
						break;
					case 4:
						typeName = StringTable.Get(1410);
						break;
					case 5:
						typeName = StringTable.Get(1425);
						break;
					case 6:
						typeName = StringTable.Get(1448);
						break;
					case 7:
						typeName = StringTable.Get(1471);
						break;
					}
					break;
				}
				return typeName;
			}

			/// <summary>
			/// The values must match the engine's type ids. Gaps are ids with no member here.
			/// </summary>
			public enum DispObjType : byte
			{
				None = 0,
				Group = 1,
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
			/// Param block for gauge objects. The field layout must match the engine's.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DispObjGaugeParam
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text1;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text2;
				
				public double Number1;
				
				public double Number2;
				
				public double Number3;
				
				public double Number4;
				
				public double Number5;
				
				public ushort Size1;
				
				public ushort Size2;
				
				public uint Value1;
				
				public uint Value2;
				
				public uint Value3;
				
				public uint Value4;
				
				public uint Value5;
				
				public uint Value6;
				
				public uint Value7;
				
				public uint Value8;
				
				public uint Value9;
				
				public uint Value10;
				
				public ushort Size3;
				
				public ushort Size4;
				
				public ushort Size5;
				
				public ushort Size6;
				
				public ushort Size7;
				
				public ushort Size8;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text3;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text4;
				
				public float Amount1;
				
				public float Amount2;
				
				public byte Flag1;
				
				public byte Flag2;
				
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

			/// <summary>
			/// Common header for every overlay object. Param and Extra point to type-specific
			/// blocks whose byte sizes are given in ParamSize and ExtraSize. When those blocks are
			/// built with MarshalToPointer, they must stay allocated until DispObjSet returns.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DispObjInfo
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Name;
				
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
				
				public byte Flag2;
				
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
				
				public uint Value1;
				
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
			}

			/// <summary>
			/// Param block for bitmap objects. The two 32768-byte arrays make each marshal copy
			/// roughly 64 KB, so avoid marshalling it in tight loops.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DispObjBitmapParam
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text1;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text2;
				
				public double Number1;
				
				public double Number2;
				
				public double Number3;
				
				public ushort Size1;
				
				public ushort Size2;
				
				public byte Flag1;
				
				public byte Flag2;
				
				public ushort Size3;
				
				public uint Value1;
				
				public uint Value2;
				
				public ushort Size4;
				
				public ushort Size5;
				
				public ushort Size6;
				
				public ushort Size7;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text3;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text4;
				
				public float Amount1;
				
				public float Amount2;
				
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
			/// Param block for text objects. The main text holds 256 UTF-16 units, including the
			/// terminator written by WriteChars.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DispObjTextParam
			{
				public uint Color;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
				public char[] Text;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text2;
				
				public float Amount1;
				
				public byte Flag1;
				
				public byte Flag2;
				
				public byte Flag3;
				
				public byte Flag4;
				
				public byte Flag5;
				
				public byte Flag6;
				
				public byte Flag7;
				
				public byte Flag8;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text3;
				
				public double Number1;
				
				public double Number2;
				
				public float Amount2;
				
				public uint Value1;
			}

			/// <summary>
			/// Values 1-3 are horizontal positions and 5-7 are vertical ones; 4 is unused.
			/// </summary>
			public enum TextAlignment : int
			{
				None = 0,
				Left = 1,
				Center = 2,
				Right = 3,
				Top = 5,
				Middle = 6,
				Bottom = 7
			}
			
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
			public struct DispObjGraphParam
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text1;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text2;
				
				public double Number1;
				
				public double Number2;
				
				public double Number3;
				
				public double Number4;
				
				public double Number5;
				
				public double Number6;
				
				public uint Value1;
				
				public uint Value2;
				
				public uint Value3;
				
				public uint Value4;
				
				public uint Value5;
				
				public uint Value6;
				
				public uint Value7;
				
				public uint Value8;
				
				public uint Value9;
				
				public ushort Size1;
				
				public ushort Size2;
				
				public ushort Size3;
				
				public ushort Size4;
				
				public ushort Size5;
				
				public ushort Size6;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text3;
				
				[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
				public char[] Text4;
				
				public float Amount1;
				
				public float Amount2;
				
				public byte Flag1;
				
				public byte Flag2;
				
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
				
				public uint Value10;
			}
		}

		/// <summary>
		/// Preview handles from the Create calls must be released with SimplePreviewClose.
		/// </summary>
		public static class SimplePreviewApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint SimplePreviewCreateForInput(uint input, System.IntPtr hwnd, uint width, uint height, uint options, uint type);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint SimplePreviewCreateForDispObj(uint dispObj, System.IntPtr hwnd, uint width, uint height, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void SimplePreviewClose(uint preview);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int SimplePreviewDraw(uint preview, float time, uint mode, uint flags);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void SimplePreviewRedraw(uint preview);
		}

		public static class MainPreviewApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern int MainPreviewInit(System.IntPtr hwnd, uint resolutionX, uint resolutionY, uint width, uint height, float frameRate, uint quality, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int MainPreviewInitForRender(System.IntPtr hwnd, uint resolutionX, uint resolutionY);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void MainPreviewSetVolume(uint volume);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void MainPreviewRun(float start, float frameRate, uint flags);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void MainPreviewRedraw();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void MainPreviewStop();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float MainPreviewGetTime();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint MainPreviewIsRunning();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int MainPreviewExportSnapshot([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint MainPreviewGetObjFromClick(int x, int y, uint options, float time);
		}

		/// <summary>
		/// Integer rectangle given by its edges, not by width and height.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
		public struct RectInt
		{
			public int Left;
			
			public int Top;
			
			public int Right;
			
			public int Bottom;
		}

		public static class LocationApi
		{
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string LocationGetName(double latitude, double longitude);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string LocationGetName2(double latitude, double longitude, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern System.IntPtr LocationGetTrackForInput(uint input, uint index, uint options);
		}

		public static class TemplateApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TemplateExportOpen([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TemplateExportAddInput(uint input, [MarshalAs(UnmanagedType.LPWStr)] string name);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TemplateExportAddDispObj(uint dispObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TemplateExportClose();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TemplateImportLoad([MarshalAs(UnmanagedType.LPWStr)] string path, uint options, uint flags);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TemplateImportApply();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TemplateImportEnd();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TemplateImportGetInputCount();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TemplateImportGetInputName(uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TemplateImportGetInputType(uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TemplateImportGetInputID(uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TemplateImportSetInputID(uint index, uint input);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TemplateImportCreateSimplePreview(IntPtr hwnd, uint width, uint height);
		}

		public static class MessageApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern void MessageDisplay(int code);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void MessageDisplayLast();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int MessageSetCode(int code);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int MessageGetLastCode();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string MessageGetLastText();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string MessageGetLastFunc();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string MessageGetText(int code);
		}

		/// <summary>
		/// Pack=1 keeps Luid at offset 4, immediately after Count. This matches the Win32 layout of
		/// a token privilege list with one entry: 16 bytes in total, with no padding before the
		/// 8-byte value.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		internal struct TokenPrivilegeInfo
		{
			public int Count;
			public long Luid;
			public int Attributes;
		}

		public static class TransferApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TransferStart();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TransferEnd();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float TransferGetProgress();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TransferGetText();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TransferGetDataFile();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TransferGetVideoFile();
		}

		/// <summary>
		/// Count is a sentinel.
		/// </summary>
		public enum ExportKind : uint
		{
			Video = 0u,
			ImageSequence = 1u,
			Audio = 2u,
			Data = 3u,
			Count = 4u
		}

		public static class TimeApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern float TimeStringToSeconds([MarshalAs(UnmanagedType.LPWStr)] string text);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TimeSecondsToString(float seconds);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TimeSecondsToStringWithOptions(double seconds, uint precision, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string TimeCleanString([MarshalAs(UnmanagedType.LPWStr)] string text);
		}

		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
		public struct RectFloat
		{
			public float Left;
			
			public float Top;
			
			public float Right;
			
			public float Bottom;
		}

		public enum IconKind : uint
		{
			General = 0u,
			Weather = 1u,
			Vehicle = 2u,
			Flag = 3u,
			Arrow = 4u,
			Custom = 5u,
			Count = 6u
		}

		public static class IconApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint GetIconCount();
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string GetIconName(uint index, uint kind);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint GetIconID([MarshalAs(UnmanagedType.LPWStr)] string name, uint kind);
		}

		public static class ProjectApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectNew();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectClose();

			[DllImport("FenbeLioc-64.dll")]
			public static extern int ProjectOpen([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int ProjectSave([MarshalAs(UnmanagedType.LPWStr)] string path);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string ProjectGetUserText();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetUserText([MarshalAs(UnmanagedType.LPWStr)] string text);

			[DllImport("FenbeLioc-64.dll")]
			public static extern uint ProjectGetSpeedUnit();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetSpeedUnit(uint unit);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetDefaultSpeedUnit(uint unit);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetUndoPoint();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectUndo();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float ProjectGetLength(uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetLength(float length);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetLengthMatch(uint input);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint ProjectGetLengthMatch();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetPrimaryInput(uint input);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint ProjectGetPrimaryInput();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetDataInput(uint input);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint ProjectGetDataInput();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void ProjectSetMarkTime(float time, uint markIndex);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float ProjectGetMarkTime(uint markIndex);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint ProjectWizScanInput(uint input);
			
			/// <summary>
			/// Output values are written through raw pointers, so the caller needs an unsafe
			/// context and fixed or stack locals.
			/// </summary>
			[DllImport("FenbeLioc-64.dll")]
			public static extern unsafe int ProjectWizGetOpts(uint* mode, float* value1, float* value2, float* value3);

			[DllImport("FenbeLioc-64.dll")]
			public static extern int ProjectWizSetOpts(uint mode, float value1, float value2, float value3);

			public enum ProjectWizStep : int
			{
				None = 0,
				ScanInput = 1,
				ChooseOptions = 2,
				Review = 3,
				Done = 4
			}
		}

		public static class OutputHandlerApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern void OutputHandlerSetMultiTask(uint flags);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int OutputHandlerCreate([MarshalAs(UnmanagedType.LPWStr)] string path, uint format, uint resolutionX, uint resolutionY, float frameRate, float bitRate, uint quality, uint audioFormat, uint audioRate, uint channels, uint flags, float start, float end);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void OutputHandlerStop();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float OutputHandlerGetTime();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint OutputHandlerIsRunning();
		}

		public static class InputHandlerApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputHandlerCheckJoin(uint first, uint second);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern double InputHandlerGetDataTypeValue(uint id, float time, uint mode, uint dataType);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern double InputHandlerGetDataFieldValue(uint id, float time, uint mode, uint field);
			
			[DllImport("FenbeLioc-64.dll")]
			[return: MarshalAs(UnmanagedType.LPWStr)]
			public static extern string InputHandlerGetDataFieldName(uint id, uint field, uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputHandlerGetDataFieldIndex(uint id, [MarshalAs(UnmanagedType.LPWStr)] string fieldName);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float InputHandlerGetDataNextSample(uint id, float time);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int InputHandlerGetGeoLocation(uint id, ref double latitude, ref double longitude);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputHandlerHasEmbeddedData(uint id);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint InputHandlerExtractEmbeddedData(uint id);

			/// <summary>
			/// Time is field 0. Count is a sentinel, not a field.
			/// </summary>
			public enum DataField : uint
			{
				Time = 0u,
				Field1 = 1u,
				Field2 = 2u,
				Field3 = 3u,
				Field4 = 4u,
				Field5 = 5u,
				Field6 = 6u,
				Field7 = 7u,
				Field8 = 8u,
				Field9 = 9u,
				Field10 = 10u,
				Field11 = 11u,
				Field12 = 12u,
				Field13 = 13u,
				Field14 = 14u,
				Field15 = 15u,
				Field16 = 16u,
				Field17 = 17u,
				Field18 = 18u,
				Field19 = 19u,
				Field20 = 20u,
				Field21 = 21u,
				Field22 = 22u,
				Field23 = 23u,
				Count = 24u
			}
		}

		public static class TimelineDispObjApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TimelineDispObjGetCount(uint dispObj);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineDispObjZeroCount(uint dispObj);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern float TimelineDispObjGetStart(uint dispObj, uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineDispObjSetStart(uint dispObj, uint index, float start);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineDispObjShift(uint dispObj, uint index, float delta);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TimelineDispObjAdd(uint dispObj, float start);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineDispObjRemove(uint dispObj, uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TimelineDispObjGetInput(uint dispObj, uint index);

			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TimelineDispObjGetChanged(uint dispObj, uint index);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineDispObjSetChanged(uint dispObj, uint index, uint flags, uint value);

			/// <summary>
			/// Bit flags that can be combined. For example, Position | Size is 6, and
			/// TimelineDispObjSetChanged takes such a combination as its flags.
			/// </summary>
			public enum ChangeFlags : uint
			{
				None = 0u,
				Name = 1u,
				Position = 2u,
				Size = 4u,
				Opacity = 8u,
				Input = 16u,
				Visible = 32u,
				Color = 64u,
				Font = 128u,
				Data = 256u,
				Style = 512u,
				Timing = 1024u,
				Order = 2048u,
				Range = 4096u,
				Other = 8192u
			}
		}

		public static class TimelineViewApi
		{
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineViewInit(IntPtr hwnd, uint width, uint height);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TimelineViewEnd();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TimelineViewRefresh(uint options);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern uint TimelineViewGetMaxY();
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TimelineViewSetPosition(float time, uint y, float zoom);
			
			/// <summary>
			/// On success, the object, entry index and time under the point are returned through
			/// the ref arguments.
			/// </summary>
			[DllImport("FenbeLioc-64.dll")]
			public static extern int TimelineViewFindXY(uint x, uint y, ref uint dispObj, ref uint index, ref float time);
			
			[DllImport("FenbeLioc-64.dll")]
			public static extern void TimelineViewSetSelection(uint dispObj, uint index);
		}
	}
}
