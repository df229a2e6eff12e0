using System;
using System.Windows.Forms;

namespace App
{
    public partial class ConfigurationForm : Form
    {
        // Values behind the list entries LoadSettings fills (same order as the entries).
        private static readonly uint[] VideoWidths = { 640, 854, 1280, 1920, 3840 };
        private static readonly uint[] VideoHeights = { 360, 480, 720, 1080, 2160 };
        private static readonly uint[] FrameRates = { 500, 1000, 2000, 3000, 15000, 24000, 25000, 30000, 50000, 60000 };

        /// <summary>
        /// Shows the loaded settings (the fields) in the controls, then lets UpdateDisplay read
        /// them back and set the dependent controls.
        /// </summary>
        private void UpdateControls()
        {
            suppressEvents = true;
            SelectIndex(comboBoxFiltered, (int)fileFormat - 1);
            SelectIndex(comboBoxQuality, Array.IndexOf(VideoWidths, colorDepth));
            SelectIndex(comboBoxTo, Array.IndexOf(FrameRates, depthValue));
            amountUpDown.Value = Clamp(amountUpDown, (decimal)ratio);
            int quality = 3;
            if ((uint)activeTheme == 2000) quality = 0;
            else if ((uint)activeTheme == 5000) quality = 1;
            else if ((uint)activeTheme == 10000) quality = 2;
            SelectIndex(comboBoxMode, quality);
            for (int i = 0; i < comboBoxScale.Items.Count; i++)
            {
                if (comboBoxScale.Items[i].ToString().Replace(StringTable.GetText(46633), string.Empty) == columnGap.ToString())
                {
                    comboBoxScale.SelectedIndex = i;
                    break;
                }
            }
            bottomMarginUpDown.Value = Clamp(bottomMarginUpDown, footerHeight);
            marginLeftInput.Value = Clamp(marginLeftInput, lineSpacing);
            zoomTrackBar.Value = Math.Max(zoomTrackBar.Minimum, Math.Min(zoomTrackBar.Maximum, (int)currentProfile + 1));
            SelectIndex(comboBoxFrom, 0);
            SelectIndex(comboBoxSegmentStart, 0);
            SelectIndex(comboBoxSegmentEnd, comboBoxSegmentEnd.Items.Count - 1);
            suppressEvents = false;
            UpdateDisplay();
        }

        /// <summary>
        /// Reads the controls without a handler of their own into the export fields, fills the
        /// range texts from the chosen segments and enables the controls that apply.
        /// </summary>
        private void UpdateDisplay()
        {
            if (suppressEvents)
            {
                return;
            }
            if (comboBoxFiltered.SelectedIndex >= 0)
            {
                fileFormat = (uint)comboBoxFiltered.SelectedIndex + 1;
            }
            if (comboBoxQuality.SelectedIndex >= 0 && comboBoxQuality.SelectedIndex < VideoWidths.Length)
            {
                colorDepth = VideoWidths[comboBoxQuality.SelectedIndex];
                compressionLevel = VideoHeights[comboBoxQuality.SelectedIndex];
            }
            if (comboBoxTo.SelectedIndex >= 0 && comboBoxTo.SelectedIndex < FrameRates.Length)
            {
                depthValue = FrameRates[comboBoxTo.SelectedIndex];
            }
            ratio = (float)amountUpDown.Value;
            currentProfile = (Native.PageLayout)(zoomTrackBar.Value == 0 ? 1 : zoomTrackBar.Value - 1);
            trackValueLabel.Text = Convert.ToString((int)currentProfile);
            // A segment range becomes a from/to time range, which is what Export reads.
            if (grayscaleRadio.Checked && comboBoxSegmentStart.SelectedIndex >= 0 && comboBoxSegmentEnd.SelectedIndex >= comboBoxSegmentStart.SelectedIndex)
            {
                int first = ConstantTable.GetInt(25624) + comboBoxSegmentStart.SelectedIndex;
                int last = ConstantTable.GetInt(25624) + comboBoxSegmentEnd.SelectedIndex;
                float from = 0f;
                if (first > ConstantTable.GetInt(25624))
                {
                    from = (float)Native.Buffers.Sample(iCurrentStart, first - 1 + ConstantTable.GetInt(25640), (uint)ConstantTable.GetInt(25644), (uint)ConstantTable.GetInt(25648));
                }
                float to = (float)Native.Buffers.Sample(iCurrentStart, Math.Min(last, iCurrentEnd) + ConstantTable.GetInt(25640), (uint)ConstantTable.GetInt(25644), (uint)ConstantTable.GetInt(25648));
                suppressEvents = true;
                textBoxFrom.Text = Native.FloatText.FormatTime(from);
                textBoxFiltered.Text = Native.FloatText.FormatTime(to);
                checkBoxAverage.Checked = true;
                checkBoxLive.Checked = true;
                suppressEvents = false;
            }
            bool range = allPagesRadio.Checked || grayscaleRadio.Checked;
            checkBoxAverage.Enabled = checkBoxLive.Enabled = allPagesRadio.Checked;
            textBoxFrom.Enabled = range && checkBoxAverage.Checked;
            textBoxFiltered.Enabled = range && checkBoxLive.Checked;
            comboBoxSegmentStart.Enabled = comboBoxSegmentEnd.Enabled = grayscaleRadio.Checked;
            grayscaleRadio.Enabled = comboBoxSegmentStart.Items.Count > 0;
        }

        private static void SelectIndex(ComboBox box, int index)
        {
            if (index >= 0 && index < box.Items.Count)
            {
                box.SelectedIndex = index;
            }
        }

        private static decimal Clamp(NumericUpDown box, decimal value)
        {
            return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }
    }
}
