using System;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// The main preview (MainPreviewApi) and the edition queries of AppInfo under the names
		/// the forms use.
		/// </summary>
		public static class Session
		{
			public static string[] LevelNames
			{
				get { return AppInfo.Editions; }
			}

			public static void Render(float start, float frameRate, uint flags)
			{
				MainPreviewApi.MainPreviewRun(start, frameRate, flags);
			}

			public static void Refresh()
			{
				MainPreviewApi.MainPreviewRedraw();
			}

			public static void Reset()
			{
				MainPreviewApi.MainPreviewStop();
			}

			public static void BeginChange()
			{
				MainPreviewApi.MainPreviewStop();
			}

			public static void Prepare()
			{
				MainPreviewApi.MainPreviewStop();
			}

			public static int SetTarget(IntPtr hwnd, uint resolutionX, uint resolutionY)
			{
				return MainPreviewApi.MainPreviewInitForRender(hwnd, resolutionX, resolutionY);
			}

			public static uint GetState()
			{
				return MainPreviewApi.MainPreviewIsRunning();
			}

			public static uint GetChangeCount()
			{
				return MainPreviewApi.MainPreviewIsRunning();
			}

			public static uint GetItemCount()
			{
				return MainPreviewApi.MainPreviewIsRunning();
			}

			public static uint GetActiveCount()
			{
				return MainPreviewApi.MainPreviewIsRunning();
			}

			public static float GetCurrent()
			{
				return MainPreviewApi.MainPreviewGetTime();
			}

			public static float GetCurrentValue()
			{
				return MainPreviewApi.MainPreviewGetTime();
			}

			public static uint GetObjectAt(int x, int y, uint options, float time)
			{
				return MainPreviewApi.MainPreviewGetObjFromClick(x, y, options, time);
			}

			public static uint GetEdition()
			{
				return (uint)AppInfo.GetAppEdition();
			}

			public static uint GetCount()
			{
				return (uint)AppInfo.GetAppEdition();
			}

			public static uint GetLevel()
			{
				return (uint)AppInfo.GetAppEdition();
			}

			public static DeviceInfo Uptime()
			{
				return (DeviceInfo)AppInfo.GetAppUpgradeEligible();
			}

			public static string GetVersionString()
			{
				return AppInfo.GetAppBuildID();
			}

			public static int GetStatus()
			{
				return AppInfo.GetAppUpdateAvailable(0u);
			}

			public static string GetDescription()
			{
				return AppInfo.GetAppDynamicEditionName();
			}

			/// <summary>
			/// The edition an upgrade would give, with the values of AppInfo.AppEdition.
			/// </summary>
			public enum DeviceInfo : uint
			{
				Unknown = 0u,
				Basic = 1u,
				Standard = 2u,
				Professional = 3u,
				Count = 4u
			}
		}
	}
}
