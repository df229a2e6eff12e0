using System;
using System.Windows.Forms;

namespace App {
	/// <summary>
	/// A dialog which edits the value and range settings of an effect.
	/// </summary>
	public partial class OptionsForm2 : Form {
		/// <summary>
		/// Triggered when the automatic scaling option is toggled.
		/// </summary>
		private void OnAutoScaleChanged(object sender, EventArgs e) {
			if (suppressEvents) {
				return;
			}
			// Computed before the branch because both paths use it, one as the fallback value and
			// one for the display.
			double middle = (settings.RangeMax - settings.RangeMin) / ConstantTable.GetDouble(33840) +
				settings.RangeMin;
			if (autoScaleCheck.Checked) {
				settings.CurrentValue = (double)valueInput.Value;
				// Out-of-range values are moved to the middle of the range
				if (settings.CurrentValue <= settings.RangeMin || settings.CurrentValue >= settings.RangeMax) {
					settings.CurrentValue = middle;
				}
				// The change handlers return early while this flag is set, so setting the entry
				// here does not feed back through OnValueInputChanged.
				suppressEvents = ConstantTable.GetInt(33848) != 0;
				NativeMethods.SetNumericValue(valueInput, (decimal)settings.CurrentValue);
				suppressEvents = ConstantTable.GetInt(33852) != 0;
			} else {
				// Without automatic scaling, the stored value and the displayed entry differ: the
				// entry shows the middle while CurrentValue takes the table value.
				settings.CurrentValue = ConstantTable.GetDouble(33856);
				suppressEvents = ConstantTable.GetInt(33864) != 0;
				NativeMethods.SetNumericValue(valueInput, (decimal)middle);
				suppressEvents = ConstantTable.GetInt(33868) != 0;
			}
			CommitSettings2();
		}

		/// <summary>
		/// Triggered when the value entry changes.
		/// </summary>
		private void OnValueInputChanged(object sender, EventArgs e) {
			if (suppressEvents) {
				return;
			}
			settings.CurrentValue = (double)valueInput.Value;
			CommitSettings2();
		}

		/// <summary>
		/// Triggered when the minimum entry changes.
		/// </summary>
		private void OnMinimumInputChanged(object sender, EventArgs e) {
			if (suppressEvents) {
				return;
			}
			settings.Minimum = (ushort)minimumInput.Value;
			CommitSettings2();
		}

		/// <summary>
		/// Releases the resources used by this form.
		/// </summary>
		/// <param name="disposing">true to release managed resources as well.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
