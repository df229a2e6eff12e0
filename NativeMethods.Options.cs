using System;
using System.Runtime.InteropServices;

namespace App
{
	public static partial class NativeMethods
	{
		/// <summary>
		/// A display object's record and param block (DispObj exports). The options panel and the
		/// full editor edit one param block under several names; every name is here once, as a
		/// field or as a property over the field that holds it.
		/// </summary>
		public static class Options
		{
			public static IntPtr GetEffectSettings(uint dispObj)
			{
				return Native.DispObjApi.DispObjGetParam(dispObj);
			}

			public static IntPtr GetDetailLayout(uint dispObj)
			{
				return Native.DispObjApi.DispObjGet(dispObj);
			}

			public static int SetOptions(uint dispObj, IntPtr param)
			{
				return Native.DispObjApi.DispObjSetParam(dispObj, param);
			}

			public static int Apply(uint dispObj, IntPtr param)
			{
				return Native.DispObjApi.DispObjSetParam(dispObj, param);
			}

			public static int Load(uint dispObj, string path, uint flags)
			{
				return Native.DispObjApi.DispObjImportStyle(dispObj, path, flags);
			}

			public static int SetItem(uint dispObj, string path, uint flags)
			{
				return Native.DispObjApi.DispObjImportStyle(dispObj, path, flags);
			}

			public static int Save(uint dispObj, string path)
			{
				return Native.DispObjApi.DispObjExportStyle(dispObj, path);
			}

			public static int SetKind(uint dispObj, uint input)
			{
				return Native.DispObjApi.DispObjSetInput(dispObj, input);
			}

			public static int SetPage(uint dispObj, string field)
			{
				return Native.DispObjApi.DispObjSetDataField(dispObj, field);
			}

			// = Native.DispObjApi.DispObjGaugeParam (same layout, field for field). One field per
			// engine slot; the other names the OptionsForm / OptionsForm2 pieces use are properties
			// over these fields. Fields passed by ref (nameChars, portChars,
			// ProfileName) must stay fields.
			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 8)]
			public struct EffectSettings
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
				public char[] nameChars;          // Text1: label text
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
				public char[] ProfileName;        // Text2: font name
				public double value;              // Number1
				public double rangeMinimum;       // Number2
				public double rangeMaximum;       // Number3
				public double interval;           // Number4
				public double rate;               // Number5
				public ushort limitWidth;         // Size1
				public ushort limitHeight;        // Size2
				public uint backgroundColor;      // Value1
				public uint textColor;            // Value2
				public uint lineColor;            // Value3
				public uint fillColor;            // Value4
				public uint markerColor;          // Value5
				public uint gridColor;            // Value6
				public uint tickColor;            // Value7
				public uint labelBackColor;       // Value8
				public uint accentColor;          // Value9
				public uint highlightColor;       // Value10
				public ushort labelWidth;         // Size3
				public ushort labelHeight;        // Size4
				public ushort precision;          // Size5
				public ushort scaleLimit;         // Size6
				public ushort minimumValue;       // Size7
				public ushort reserved1;          // Size8
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
				public char[] labelFontName;      // Text3
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
				public char[] portChars;          // Text4: data field name
				public float fontSize;            // Amount1
				public float labelFontSize;       // Amount2
				public byte displayFlags;         // Flag1
				public byte fontStyle;            // Flag2
				public byte Type;                 // Type
				public byte labelStyle;           // Flag3
				public byte mode;                 // Flag4
				public byte lineWidth;            // Flag5
				public byte markerSize;           // Flag6
				public byte gridWidth;            // Flag7
				public byte tickWidth;            // Flag8
				public sbyte tickOffset;          // Offset1
				public byte tickLength;           // Flag9
				public byte tickCount;            // Flag10
				public byte needleWidth;          // Flag11
				public byte outlineWidth;         // Flag12
				public byte shadowOpacity;        // Flag13
				public byte shadowSize;           // Flag14
				public byte optionFlags;          // Flag15
				public byte effectFlags;          // Flag16
				public byte reflectionOpacity;    // Flag17
				public byte presetFlags;          // Flag18
				public uint shadowColor;          // Value11
				public double tickInterval;       // Number6
				public double borderWidth;        // Number7
				public ushort reserved2;          // Size9
				public byte limit;                // Flag19
				public sbyte labelOffset;         // Offset2
				public uint borderColor;          // Value12
				public float labelSpacing;        // Amount3
				public byte threshold;            // Flag20
				public byte reserved3;            // Flag21
				public byte reserved4;            // Flag22
				public sbyte reflectionSize;      // Offset3
				public double glowSize;           // Number8
				public uint glowColor;            // Value13
				public uint reserved5;            // Value14

				// Other names for the same fields.
				public char[] labelText { get { return nameChars; } set { nameChars = value; } }
				public char[] fontName { get { return ProfileName; } set { ProfileName = value; } }
				public char[] deviceName { get { return portChars; } set { portChars = value; } }
				public char[] profileName { get { return portChars; } set { portChars = value; } }
				public double CurrentValue { get { return value; } set { this.value = value; } }
				public double currentValue { get { return value; } set { this.value = value; } }
				public double RangeMin { get { return rangeMinimum; } set { rangeMinimum = value; } }
				public double firstValue { get { return rangeMinimum; } set { rangeMinimum = value; } }
				public double firstFloatValue { get { return rangeMinimum; } set { rangeMinimum = value; } }
				public double RangeMax { get { return rangeMaximum; } set { rangeMaximum = value; } }
				public double secondValue { get { return rangeMaximum; } set { rangeMaximum = value; } }
				public double secondFloatValue { get { return rangeMaximum; } set { rangeMaximum = value; } }
				public double Interval { get { return interval; } set { interval = value; } }
				public double Rate { get { return rate; } set { rate = value; } }
				public double ScaleLimit { get { return tickInterval; } set { tickInterval = value; } }
				public double Gamma { get { return borderWidth; } set { borderWidth = value; } }
				public double doubleValue { get { return borderWidth; } set { borderWidth = value; } }
				public double Delay { get { return glowSize; } set { glowSize = value; } }
				public double secondDoubleValue { get { return glowSize; } set { glowSize = value; } }
				public ushort FirstValue { get { return limitWidth; } set { limitWidth = value; } }
				public ushort SecondValue { get { return limitHeight; } set { limitHeight = value; } }
				public ushort timeout { get { return precision; } set { precision = value; } }
				public ushort integerValue { get { return precision; } set { precision = value; } }
				public ushort shortValue { get { return scaleLimit; } set { scaleLimit = value; } }
				public ushort ushortValue { get { return scaleLimit; } set { scaleLimit = value; } }
				public ushort Minimum { get { return minimumValue; } set { minimumValue = value; } }
				// Colour words: the "...Flags"/flagWord names are the same colours (their alpha
				// byte is the enable bit).
				public uint flagWord1 { get { return glowColor; } set { glowColor = value; } }
				public uint PreviewFlags { get { return glowColor; } set { glowColor = value; } }
				public uint seventhColor { get { return glowColor; } set { glowColor = value; } }
				public uint flagWord2 { get { return textColor; } set { textColor = value; } }
				public uint BackupFlags { get { return textColor; } set { textColor = value; } }
				public uint flagWord3 { get { return backgroundColor; } set { backgroundColor = value; } }
				public uint BorderFlags { get { return backgroundColor; } set { backgroundColor = value; } }
				public uint flagWord4 { get { return lineColor; } set { lineColor = value; } }
				public uint SecureFlags { get { return lineColor; } set { lineColor = value; } }
				public uint PrimaryColor { get { return lineColor; } set { lineColor = value; } }
				public uint firstColor { get { return lineColor; } set { lineColor = value; } }
				public uint flagWord5 { get { return fillColor; } set { fillColor = value; } }
				public uint PruneFlags { get { return fillColor; } set { fillColor = value; } }
				public uint SecondaryColor { get { return fillColor; } set { fillColor = value; } }
				public uint secondColor { get { return fillColor; } set { fillColor = value; } }
				public uint flagWord6 { get { return markerColor; } set { markerColor = value; } }
				public uint CompactFlags { get { return markerColor; } set { markerColor = value; } }
				public uint TertiaryColor { get { return markerColor; } set { markerColor = value; } }
				public uint thirdColor { get { return markerColor; } set { markerColor = value; } }
				public uint flagWord7 { get { return highlightColor; } set { highlightColor = value; } }
				public uint SyncFlags { get { return highlightColor; } set { highlightColor = value; } }
				public uint HighlightColor { get { return highlightColor; } set { highlightColor = value; } }
				public uint flagWord8 { get { return shadowColor; } set { shadowColor = value; } }
				public uint IndexFlags { get { return shadowColor; } set { shadowColor = value; } }
				public uint ShadowColor { get { return shadowColor; } set { shadowColor = value; } }
				public uint AccentColor { get { return accentColor; } set { accentColor = value; } }
				public uint BorderColor { get { return borderColor; } set { borderColor = value; } }
				public uint fourthColor { get { return borderColor; } set { borderColor = value; } }
				public uint fifthColor { get { return tickColor; } set { tickColor = value; } }
				public uint sixthColor { get { return labelBackColor; } set { labelBackColor = value; } }
				public uint GridColor { get { return gridColor; } set { gridColor = value; } }
				public byte flagBits { get { return displayFlags; } set { displayFlags = value; } }
				public byte ExtraFlags { get { return displayFlags; } set { displayFlags = value; } }
				public byte flags { get { return displayFlags; } set { displayFlags = value; } }
				public byte ProfileIndex { get { return mode; } set { mode = value; } }
				public byte Width { get { return lineWidth; } set { lineWidth = value; } }
				public byte Opacity { get { return markerSize; } set { markerSize = value; } }
				public byte Size { get { return gridWidth; } set { gridWidth = value; } }
				public byte Padding { get { return tickWidth; } set { tickWidth = value; } }
				public byte Spacing { get { return tickLength; } set { tickLength = value; } }
				public byte Thickness { get { return tickCount; } set { tickCount = value; } }
				public byte Preset { get { return needleWidth; } set { needleWidth = value; } }
				public sbyte Margin { get { return tickOffset; } set { tickOffset = value; } }
				public sbyte Radius { get { return labelOffset; } set { labelOffset = value; } }
				public byte OutlineWidth { get { return outlineWidth; } set { outlineWidth = value; } }
				public byte ShadowOpacity { get { return shadowOpacity; } set { shadowOpacity = value; } }
				public byte ShadowSize { get { return shadowSize; } set { shadowSize = value; } }
				public byte OptionFlags { get { return optionFlags; } set { optionFlags = value; } }
				public byte Flags { get { return effectFlags; } set { effectFlags = value; } }
				public byte ReflectionOpacity { get { return reflectionOpacity; } set { reflectionOpacity = value; } }
				public sbyte ReflectionSize { get { return reflectionSize; } set { reflectionSize = value; } }
				public byte Position { get { return presetFlags; } set { presetFlags = value; } }
				public byte ModeFlags { get { return presetFlags; } set { presetFlags = value; } }
				public byte Limit { get { return limit; } set { limit = value; } }
				public byte Threshold { get { return threshold; } set { threshold = value; } }
			}

			// = Native.DispObjApi.DispObjInfo (same layout). Id / deviceId / categorySource are the
			// bound input (Input); versionBuffer is the object name.
			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 8)]
			public struct DetailLayout
			{
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
				public char[] versionBuffer;      // Name
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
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

				public uint Id { get { return Input; } }
				public uint deviceId { get { return Input; } }
				public uint categorySource { get { return Input; } }
			}
		}
	}
}
