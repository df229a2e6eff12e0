using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The render/export dialogs (ConfigurationForm, ProgressForm, AboutForm) and the input
	/// properties dialogs (ConverterForm, CaptureSettingsForm, ScaleDialog, LayerDialog) against
	/// the engine stand-in.
	/// </summary>
	public class RenderAndInputDialogTests
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		private static uint AddInput()
		{
			string path = Path.Combine(Path.GetTempPath(), "dialog-test-input.mp4");
			File.WriteAllText(path, "x");
			uint id = Native.InputApi.InputAdd(path);
			Assert.NotEqual(uint.MaxValue, id);
			return id;
		}

		private static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, Private).GetValue(form);
		}

		private static void Call(object form, string name)
		{
			form.GetType().GetMethod(name, Private).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		private static NativeMethods.Codec.RecordStatus Adjust(uint id)
		{
			return (NativeMethods.Codec.RecordStatus)Marshal.PtrToStructure(NativeMethods.Codec.GetRecordStatus(id), typeof(NativeMethods.Codec.RecordStatus));
		}

		[Fact]
		public void InputPropertiesOkKeepsAndCancelDrops()
		{
			uint id = AddInput();
			ConverterForm form = new ConverterForm();
			form.HandleStateChange(id, 0f);
			Field<NumericUpDown>(form, "levelUpDown").Value = 77;
			Call(form, "HandleOkClick");
			Assert.Equal(77, Adjust(id).Level);

			ConverterForm again = new ConverterForm();
			again.HandleStateChange(id, 0f);
			Assert.Equal(77m, Field<NumericUpDown>(again, "levelUpDown").Value);
			Field<NumericUpDown>(again, "levelUpDown").Value = 99;
			Assert.Equal(99, Adjust(id).Level);
			Call(again, "HandleCancelClick");
			Assert.Equal(77, Adjust(id).Level);
		}

		[Fact]
		public void ScaleAndLayerDialogsWriteTheirRecordAndReturnOk()
		{
			uint id = AddInput();
			ScaleDialog scale = new ScaleDialog();
			scale.Initialize(id, 1f);
			Field<NumericUpDown>(scale, "scaleUpDown").Value = 2.5m;
			Call(scale, "OkButton_Click");
			Assert.Equal(DialogResult.OK, scale.DialogResult);
			Assert.Equal(2.5f, Adjust(id).Scale);

			LayerDialog layer = new LayerDialog();
			layer.Initialize(id);
			Field<NumericUpDown>(layer, "offsetUpDown").Value = 1.5m;
			Call(layer, "OkButton_Click");
			Assert.Equal(DialogResult.OK, layer.DialogResult);
			NativeMethods.Codec.DeviceRecord main = (NativeMethods.Codec.DeviceRecord)Marshal.PtrToStructure(NativeMethods.Codec.GetDeviceRecord(id), typeof(NativeMethods.Codec.DeviceRecord));
			Assert.Equal(1.5f, main.Offset);
		}

		[Fact]
		public void ViewDialogCancelAfterAFailedLoadDoesNotThrow()
		{
			CaptureSettingsForm form = new CaptureSettingsForm();
			form.LoadWindow(12345);
			Call(form, "btnCancelB_Click");
			Assert.Equal(DialogResult.Cancel, form.DialogResult);
		}

		[Fact]
		public void ProgressWithAnEmptyRangeFinishesWithoutCrashing()
		{
			MainForm owner = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			ProgressForm form = new ProgressForm(owner);
			form.SetProgress(1f, 1f);
			for (int i = 0; i < 12; i++)
			{
				Call(form, "Timer_Tick");
			}
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}

		[Fact]
		public void ExportSettingsLoadIntoTheFieldsExportReads()
		{
			string width = StringTable.GetText(43614);
			int saved = Program.GetUserInt(width, 1280);
			Program.SetUserInt(width, 1920);
			try
			{
				ConfigurationForm form = new ConfigurationForm(null, false);
				form.LoadSettings();
				Assert.Equal(1920u, Field<uint>(form, "colorDepth"));
				Assert.Equal(1080u, Field<uint>(form, "compressionLevel"));
				Assert.False(Field<bool>(form, "suppressEvents"));
			}
			finally
			{
				Program.SetUserInt(width, saved);
			}
		}

		[Fact]
		public void DetailsDialogCarriesItsFields()
		{
			AboutForm form = new AboutForm("out.mp4", true);
			form.Field1 = "a";
			form.FieldFlag = true;
			form.ApplyFields();
			Call(form, "OkButton_Click");
			Assert.Equal("a", form.Field1);
			Assert.True(form.FieldFlag);
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}
	}
}
