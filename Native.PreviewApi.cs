using System;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Small previews (SimplePreviewApi) under the names the forms use. Ids returned by the
		/// Create/Start calls are released by Destroy, Release, DetachOverlay or StopPreview.
		/// </summary>
		public static class PreviewApi
		{
			public static uint Create(uint dispObj, IntPtr hwnd, uint width, uint height, uint options)
			{
				return SimplePreviewApi.SimplePreviewCreateForDispObj(dispObj, hwnd, width, height, options);
			}

			public static uint StartPreview(uint input, IntPtr hwnd, uint width, uint height, uint options, uint type)
			{
				return SimplePreviewApi.SimplePreviewCreateForInput(input, hwnd, width, height, options, type);
			}

			public static uint CreateOverlay(uint input, IntPtr hwnd, uint width, uint height, uint options, uint type)
			{
				return SimplePreviewApi.SimplePreviewCreateForInput(input, hwnd, width, height, options, type);
			}

			public static int Render(uint preview, float time, uint mode, uint flags)
			{
				return SimplePreviewApi.SimplePreviewDraw(preview, time, mode, flags);
			}

			public static int Draw(uint preview, float time, uint mode, uint flags)
			{
				return SimplePreviewApi.SimplePreviewDraw(preview, time, mode, flags);
			}

			public static int RenderPreview(uint preview, float time, uint mode, uint flags)
			{
				return SimplePreviewApi.SimplePreviewDraw(preview, time, mode, flags);
			}

			public static int UpdatePreview(uint preview, float time, uint mode, uint flags)
			{
				return SimplePreviewApi.SimplePreviewDraw(preview, time, mode, flags);
			}

			public static int SetOverlayValue(uint preview, float time, uint mode, uint flags)
			{
				return SimplePreviewApi.SimplePreviewDraw(preview, time, mode, flags);
			}

			public static void Paint(uint preview)
			{
				SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void Redraw(uint preview)
			{
				SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void RepaintPreview(uint preview)
			{
				SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void DestroyOverlay(uint preview)
			{
				SimplePreviewApi.SimplePreviewRedraw(preview);
			}

			public static void Destroy(uint preview)
			{
				SimplePreviewApi.SimplePreviewClose(preview);
			}

			public static void Release(uint preview)
			{
				SimplePreviewApi.SimplePreviewClose(preview);
			}

			public static void StopPreview(uint preview)
			{
				SimplePreviewApi.SimplePreviewClose(preview);
			}

			public static void DetachOverlay(uint preview)
			{
				SimplePreviewApi.SimplePreviewClose(preview);
			}
		}
	}
}
