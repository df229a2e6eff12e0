using System;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// The open project (ProjectApi) under the names the forms use. Every edit entry point
		/// (SaveUndo, Prepare, BeginChange ...) sets an undo point before the project changes.
		/// </summary>
		public static class DeviceSession
		{
			public static int Open(string path)
			{
				return ProjectApi.ProjectOpen(path);
			}

			/// <summary>
			/// Called right after a project is opened (MainForm start-up, where FileBrowserForm calls
			/// Refresh): it sets the opened project as the undo baseline, it does not empty it.
			/// </summary>
			public static void Close()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Reset()
			{
				ProjectApi.ProjectNew();
			}

			public static int Save(string path)
			{
				return ProjectApi.ProjectSave(path);
			}

			public static void SaveUndo()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Prepare()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void BeginChange()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void BeginUpdate()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Initialize()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void MarkChanged()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void MarkDirty()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Update()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Synchronize()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void ReadState()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Commit()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			public static void Refresh()
			{
				ProjectApi.ProjectSetUndoPoint();
			}

			/// <summary>
			/// Sets the time of one marker.
			/// </summary>
			public static void SetValue(float time, uint markIndex)
			{
				ProjectApi.ProjectSetMarkTime(time, markIndex);
			}

			public static float GetMarkerPosition(uint markIndex)
			{
				return ProjectApi.ProjectGetMarkTime(markIndex);
			}

			public static float GetMarkerTime(uint markIndex)
			{
				return ProjectApi.ProjectGetMarkTime(markIndex);
			}

			public static float GetLimit(uint options)
			{
				return ProjectApi.ProjectGetLength(options);
			}

			public static float GetDuration(uint options)
			{
				return ProjectApi.ProjectGetLength(options);
			}

			public static float GetMaxSize(uint options)
			{
				return ProjectApi.ProjectGetLength(options);
			}

			public static float GetValue(uint options)
			{
				return ProjectApi.ProjectGetLength(options);
			}

			public static double GetMaxValue(uint options)
			{
				return ProjectApi.ProjectGetLength(options);
			}

			public static void SetLimit(float length)
			{
				ProjectApi.ProjectSetLength(length);
			}

			public static void SetMemorySize(float length)
			{
				ProjectApi.ProjectSetLength(length);
			}

			public static uint GetState()
			{
				return ProjectApi.ProjectGetLengthMatch();
			}

			public static uint GetUpgradeSourceId()
			{
				return ProjectApi.ProjectGetLengthMatch();
			}

			public static void SetUpgrades(uint input)
			{
				ProjectApi.ProjectSetLengthMatch(input);
			}

			public static void SetLanguage(uint unit)
			{
				ProjectApi.ProjectSetSpeedUnit(unit);
			}

			public static void SetTextLanguage(uint unit)
			{
				ProjectApi.ProjectSetDefaultSpeedUnit(unit);
			}

			public static void SetFpsMode(uint unit)
			{
				ProjectApi.ProjectSetSpeedUnit(unit);
			}

			public static void ApplyFpsMode(uint unit)
			{
				ProjectApi.ProjectSetDefaultSpeedUnit(unit);
			}

			public static void SetTextureSource(uint unit)
			{
				ProjectApi.ProjectSetSpeedUnit(unit);
			}

			public static void SetTextureSelection(uint unit)
			{
				ProjectApi.ProjectSetDefaultSpeedUnit(unit);
			}

			public static uint GetFpsMode()
			{
				return ProjectApi.ProjectGetSpeedUnit();
			}

			public static uint GetTextureSelection()
			{
				return ProjectApi.ProjectGetSpeedUnit();
			}

			public static string GetDeviceName()
			{
				return ProjectApi.ProjectGetUserText();
			}

			public static void SetDeviceName(string text)
			{
				ProjectApi.ProjectSetUserText(text);
			}

			public static uint GetDeviceId()
			{
				return ProjectApi.ProjectGetDataInput();
			}

			public static void SetDeviceId(uint input)
			{
				ProjectApi.ProjectSetDataInput(input);
			}

			public static uint GetPlayerId()
			{
				return ProjectApi.ProjectGetPrimaryInput();
			}

			public static void SetPlayerId(uint input)
			{
				ProjectApi.ProjectSetPrimaryInput(input);
			}

			public static uint GetPlayer2Id()
			{
				return ProjectApi.ProjectGetDataInput();
			}

			public static void SetPlayer2Id(uint input)
			{
				ProjectApi.ProjectSetDataInput(input);
			}

			public static uint GetDefaultPage()
			{
				return ProjectApi.ProjectGetPrimaryInput();
			}

			/// <summary>
			/// The project's unit choice as ProjectGetSpeedUnit returns it.
			/// </summary>
			public enum FpsMode : uint
			{
				Default = 0u,
				Low = 1u,
				Medium = 2u,
				High = 3u
			}
		}
	}
}
