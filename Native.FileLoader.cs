using System;

namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Template import (TemplateApi): load a file, preview it, then end the import.
		/// </summary>
		public static class FileLoader
		{
			public static int LoadFile(string path, uint options, uint flags)
			{
				return TemplateApi.TemplateImportLoad(path, options, flags);
			}

			public static int Load(string path, uint options, uint flags)
			{
				return TemplateApi.TemplateImportLoad(path, options, flags);
			}

			public static uint CreatePreview(IntPtr hwnd, uint width, uint height)
			{
				return TemplateApi.TemplateImportCreateSimplePreview(hwnd, width, height);
			}

			public static int Apply()
			{
				return TemplateApi.TemplateImportApply();
			}

			public static void FinishLoading()
			{
				TemplateApi.TemplateImportEnd();
			}

			public static void Finish()
			{
				TemplateApi.TemplateImportEnd();
			}
		}
	}
}
