/*
 * Fills the configuration form's controls from table defaults, device marker times, saved per-user
 * settings and native session state, then calls UpdateControls. LoadSettings first seeds the text
 * boxes and checkboxes with defaults, and overrides them with marker times when the native level
 * is high enough and each marker lies inside the recording's valid window. It then reads a run of
 * fields through Program.GetUserInt, each with a table fallback, and rebuilds the item lists of
 * several combo boxes. Finally it looks for the first native item of one kind whose sample passes
 * a threshold, and lists that item's segments, with their durations, in the segment start and end
 * boxes. suppressEvents is assigned at the start and again at the end, around all these control
 * changes.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Touches many controls and the native session objects, so call it only once the form's
        /// controls exist; it ends with UpdateControls so that dependent controls follow the loaded
        /// values.
        /// </summary>
        public void LoadSettings()
        {
            // Assigned before any Text or Checked change below, so it is already in place when
            // those assignments raise their change events.
            suppressEvents = ConstantTable.GetInt(25360) != 0;
            textBoxFrom.Text = StringTable.GetText(11240);
            checkBoxAverage.Checked = ConstantTable.GetInt(25364) != 0;
            textBoxFiltered.Text = StringTable.GetText(43543);
            checkBoxLive.Checked = ConstantTable.GetInt(25368) != 0;
            // This local default may be overwritten by either marker branch below, and it later
            // decides whether allPagesRadio or rangeRadio gets set.
            bool on_splits_only = ConstantTable.GetInt(25372) != 0;
            // Marker overrides apply only at or above a table level; below it, this method sets
            // the visibility of the orientation radios instead.
            if (Native.Level >= (uint)ConstantTable.GetInt(25376))
            {
                double dFrom, dTo, dLimit;
                dFrom = Native.DeviceSession.GetMarkerTime((uint)ConstantTable.GetInt(25380));
                dTo = Native.DeviceSession.GetMarkerTime((uint)ConstantTable.GetInt(25384));
                // dLimit is the recording duration minus a table margin, and a marker counts only
                // when it lies strictly inside the window. If the duration were 100 and the margin
                // 1, the limit would be 99, and a marker at 99.5 would be ignored.
                dLimit = Native.DeviceSession.GetDuration((uint)ConstantTable.GetInt(25388)) - ConstantTable.GetDouble(25392);
                if (dFrom > ConstantTable.GetDouble(25400) && dFrom < dLimit)
                {
                    // The double marker time is narrowed to float, because FormatTime takes a
                    // float.
                    textBoxFrom.Text = Native.FloatText.FormatTime((float)dFrom);
                    checkBoxAverage.Checked = ConstantTable.GetInt(25408) != 0;
                    on_splits_only = ConstantTable.GetInt(25412) != 0;
                }

                if (dTo > ConstantTable.GetDouble(25416) && dTo < dLimit)
                {
                    // The end marker is accepted only when it lies at least a table offset past
                    // dFrom. dFrom is used here even when the from-marker was rejected above, so
                    // an out-of-window dFrom still gates this check.
                    if (dTo >= dFrom + ConstantTable.GetDouble(25424))
                    {
                        textBoxFiltered.Text = Native.FloatText.FormatTime((float)dTo);
                        checkBoxLive.Checked = ConstantTable.GetInt(25432) != 0;
                        on_splits_only = ConstantTable.GetInt(25436) != 0;
                    }
                }
            }
            else
            {
                portraitRadio.Visible = ConstantTable.GetInt(25440) != 0;
                landscapeRadio.Visible = ConstantTable.GetInt(25444) != 0;
            }
            // When both markers are accepted, the end-marker branch runs last, so its value of
            // on_splits_only wins.
            if (on_splits_only)
            {
                allPagesRadio.Checked = ConstantTable.GetInt(25448) != 0;
            }
            else
            {
                rangeRadio.Checked = ConstantTable.GetInt(25452) != 0;
            }
            // The platform check only picks the fallback passed to GetUserInt below, so a saved
            // value still overrides it.
            if (Program.IsWindowsXpOrLater)
            {
                fileFormat = (uint)ConstantTable.GetInt(25456);
            }
            else
            {
                fileFormat = (uint)ConstantTable.GetInt(25460);
            }
            // Each GetUserInt call takes a setting key from StringTable and a default, and the
            // result is cast to the field's type.
            fileFormat = (uint)Program.GetUserInt(StringTable.GetText(43566), (int)fileFormat);
            // The saved integer is cast straight to the Native.PageLayout enum, the same way
            // activeTheme is cast to Native.PaperSize below.
            currentProfile = (Native.PageLayout)Program.GetUserInt(StringTable.GetText(43589), ConstantTable.GetInt(25464));
            colorDepth = (uint)Program.GetUserInt(StringTable.GetText(43614), ConstantTable.GetInt(25468));
            compressionLevel = (uint)Program.GetUserInt(StringTable.GetText(43637), ConstantTable.GetInt(25472));
            depthValue = (uint)Program.GetUserInt(StringTable.GetText(43656), ConstantTable.GetInt(25476));
            // int divided by float gives float division, so the saved integer acts as a scaled
            // value. A saved 150 divided by 100 would give 1.5, not 1.
            ratio = Program.GetUserInt(StringTable.GetText(43685), ConstantTable.GetInt(25480)) / ConstantTable.GetFloat(25484);
            columnGap = (uint)Program.GetUserInt(StringTable.GetText(43712), ConstantTable.GetInt(25488));
            activeTheme = (Native.PaperSize)Program.GetUserInt(StringTable.GetText(43741), ConstantTable.GetInt(25492));
            footerHeight = (uint)Program.GetUserInt(StringTable.GetText(43770), ConstantTable.GetInt(25496));
            lineSpacing = (uint)Program.GetUserInt(StringTable.GetText(43789), ConstantTable.GetInt(25500));
            // With showOnStart set, the saved hardware level is ignored and a fixed value is used.
            if (showOnStart)
            {
                previewMode = (uint)ConstantTable.GetInt(25504);
            }
            else
            {
                previewMode = (uint)Program.GetUserInt(StringTable.GetText(43808), ConstantTable.GetInt(25508));
            }
            // Only whether previewMode lies above the table threshold matters here. It picks which
            // table flag sets checkBoxHardware.
            if (previewMode > (uint)ConstantTable.GetInt(25512))
            {
                checkBoxHardware.Checked = ConstantTable.GetInt(25516) != 0;
            }
            else
            {
                checkBoxHardware.Checked = ConstantTable.GetInt(25520) != 0;
            }
            // The status is compared as unsigned. At or below the threshold the label shows the
            // session description plus a suffix when any session is active, and fixed text
            // otherwise.
            if ((uint)Native.Session.GetStatus() <= (uint)ConstantTable.GetInt(25524))
            {
                if ((uint)Native.Session.GetActiveCount() != 0u)
                {
                    labelDeviceStatus.Text = string.Concat(Native.Session.GetDescription(), StringTable.GetText(43831));
                }
                else
                {
                    labelDeviceStatus.Text = StringTable.GetText(44189);
                }
                labelDeviceStatus.Visible = ConstantTable.GetInt(25528) != 0;
            }
            else
            {
                labelDeviceStatus.Visible = ConstantTable.GetInt(25532) != 0;
            }

            // Each list is cleared before it is filled, so calling LoadSettings again does not
            // duplicate entries.
            comboBoxFrom.Items.Clear();
            comboBoxFrom.Items.Add(StringTable.GetText(44585));
            comboBoxFrom.Items.Add(StringTable.GetText(44598));
            comboBoxFrom.Items.Add(StringTable.GetText(44645));
            comboBoxFrom.Items.Add(StringTable.GetText(44694));
            comboBoxFrom.Items.Add(StringTable.GetText(44747));
            comboBoxFrom.Items.Add(StringTable.GetText(44800));
            comboBoxFrom.Items.Add(StringTable.GetText(44853));
            comboBoxFrom.Items.Add(StringTable.GetText(44908));
            comboBoxFrom.Items.Add(StringTable.GetText(44985));
            comboBoxFrom.Items.Add(StringTable.GetText(45046));
            comboBoxFrom.Items.Add(StringTable.GetText(45109));
            comboBoxFrom.Items.Add(StringTable.GetText(45176));
            comboBoxFrom.Items.Add(StringTable.GetText(45243));
            comboBoxFrom.Items.Add(StringTable.GetText(45310));
            comboBoxFrom.Items.Add(StringTable.GetText(45379));
            comboBoxFrom.Items.Add(StringTable.GetText(45456));
            comboBoxFrom.Items.Add(StringTable.GetText(45533));
            comboBoxFrom.Items.Add(StringTable.GetText(45612));

            comboBoxFiltered.Items.Clear();
            comboBoxFiltered.Items.Add(StringTable.GetText(45679));
            comboBoxFiltered.Items.Add(StringTable.GetText(45704));
            comboBoxFiltered.Items.Add(StringTable.GetText(45729));

            comboBoxTo.Items.Clear();
            comboBoxTo.Items.Add(StringTable.GetText(45762));
            comboBoxTo.Items.Add(StringTable.GetText(45769));
            comboBoxTo.Items.Add(StringTable.GetText(45776));
            comboBoxTo.Items.Add(StringTable.GetText(45783));
            comboBoxTo.Items.Add(StringTable.GetText(45790));
            comboBoxTo.Items.Add(StringTable.GetText(45797));
            comboBoxTo.Items.Add(StringTable.GetText(45804));
            comboBoxTo.Items.Add(StringTable.GetText(45811));
            comboBoxTo.Items.Add(StringTable.GetText(45818));
            comboBoxTo.Items.Add(StringTable.GetText(45825));

            comboBoxScale.Items.Clear();
            comboBoxScale.Items.Add(StringTable.GetText(45834));
            comboBoxScale.Items.Add(StringTable.GetText(45845));
            comboBoxScale.Items.Add(StringTable.GetText(45858));
            comboBoxScale.Items.Add(StringTable.GetText(45871));
            comboBoxScale.Items.Add(StringTable.GetText(45884));
            comboBoxScale.Items.Add(StringTable.GetText(45897));
            comboBoxScale.Items.Add(StringTable.GetText(45910));
            double dTime = ConstantTable.GetDouble(25536);
            // This entry is built at run time by formatting a table double with a table format
            // string and then appending a suffix. The second built entry below uses the same
            // format and suffix.
            comboBoxScale.Items.Add(string.Concat(dTime.ToString(StringTable.GetText(45923)), StringTable.GetText(45932)));
            comboBoxScale.Items.Add(StringTable.GetText(45941));
            comboBoxScale.Items.Add(StringTable.GetText(45954));
            comboBoxScale.Items.Add(StringTable.GetText(45967));
            comboBoxScale.Items.Add(StringTable.GetText(45980));
            dTime = ConstantTable.GetDouble(25544);
            comboBoxScale.Items.Add(string.Concat(dTime.ToString(StringTable.GetText(45923)), StringTable.GetText(45932)));
            comboBoxScale.Items.Add(StringTable.GetText(45993));
            comboBoxScale.Items.Add(StringTable.GetText(46006));

            comboBoxMode.Items.Clear();
            comboBoxMode.Items.Add(StringTable.GetText(46021));
            comboBoxMode.Items.Add(StringTable.GetText(46042));
            comboBoxMode.Items.Add(StringTable.GetText(46067));
            comboBoxMode.Items.Add(StringTable.GetText(46090));

            comboBoxQuality.Items.Clear();
            comboBoxQuality.Items.Add(StringTable.GetText(46117));
            comboBoxQuality.Items.Add(StringTable.GetText(46132));
            comboBoxQuality.Items.Add(StringTable.GetText(46149));
            comboBoxQuality.Items.Add(StringTable.GetText(46166));
            comboBoxQuality.Items.Add(StringTable.GetText(46183));

            // The array is sized from the table, and two of its slots are assigned. Each loop
            // below walks the slots from a start index with a table stride.
            ComboBox[] rgcbFilter = new ComboBox[ConstantTable.GetInt(25552)];
            rgcbFilter[ConstantTable.GetInt(25556)] = comboBoxSegmentStart;
            rgcbFilter[ConstantTable.GetInt(25560)] = comboBoxSegmentEnd;
            for (int boxIndex = ConstantTable.GetInt(25564); boxIndex < (int)rgcbFilter.Length; boxIndex += ConstantTable.GetInt(25568))
            {
                ComboBox cb = rgcbFilter[boxIndex];
                cb.Items.Clear();
                // After clearing, the selection is set to an empty string so that no earlier
                // choice stays shown.
                cb.SelectedItem = "";
            }

            // iCurrentStart starts at a table value that is compared again after the search, to
            // tell whether any item matched.
            iCurrentStart = (uint)ConstantTable.GetInt(25572);
            iCurrentEnd = ConstantTable.GetInt(25576);
            int count = (int)Native.NativeMethods.GetCount();
            int i = ConstantTable.GetInt(25580);
            // Scans indexes below GetCount. For items of the wanted kind, it samples with fixed
            // arguments, and the first sample above the threshold becomes iCurrentStart. The break
            // leaves i equal to that index.
            for (; i < count; i += ConstantTable.GetInt(25604))
            {
                if ((int)Native.NativeMethods.GetKind((uint)i) == ConstantTable.GetInt(25584))
                {
                    if ((int)Native.Buffers.Sample((uint)i, ConstantTable.GetFloat(25588), (uint)ConstantTable.GetInt(25592), (uint)ConstantTable.GetInt(25596)) > ConstantTable.GetInt(25600))
                    {
                        iCurrentStart = (uint)i;
                        break;
                    }
                }
            }
            if ((int)iCurrentStart != ConstantTable.GetInt(25608))
            {
                // i still equals iCurrentStart here, and the sampled value becomes the segment
                // count that bounds the listing loop.
                iCurrentEnd = (int)Native.Buffers.Sample((uint)i, ConstantTable.GetFloat(25612), (uint)ConstantTable.GetInt(25616), (uint)ConstantTable.GetInt(25620));
                i = ConstantTable.GetInt(25624);
                float fStart = ConstantTable.GetFloat(25628);

                // Each pass adds the same label to every segment box. The pass that reaches
                // iCurrentEnd adds a closing label without a duration and leaves the loop.
                for (; i <= iCurrentEnd + ConstantTable.GetInt(25664); i += ConstantTable.GetInt(25660))
                {
                    string fDisplay = Convert.ToString(i);
                    int boxIndex;
                    if (i >= iCurrentEnd)
                    {
                        // The closing label wraps the index in the same prefix as the other
                        // entries but uses a different suffix, because there is no split time
                        // after it.
                        fDisplay = string.Concat(StringTable.GetText(21005), fDisplay, StringTable.GetText(46200));
                        for (boxIndex = ConstantTable.GetInt(25632); boxIndex < (int)rgcbFilter.Length; boxIndex += ConstantTable.GetInt(25636))
                        {
                            ComboBox segmentBox = rgcbFilter[boxIndex];
                            segmentBox.Items.Add(fDisplay);
                        }
                        break;
                    }
                    // Reads the split time for segment i from the matching item, using an offset
                    // index. The split is cast from the sample's return value to float.
                    float fSplit = (float)Native.Buffers.Sample(iCurrentStart, i + ConstantTable.GetInt(25640), (uint)ConstantTable.GetInt(25644), (uint)ConstantTable.GetInt(25648));
                    // The label shows the time since the previous split, not the absolute time.
                    // With splits at 12.0 and 30.5, the second entry shows FormatTime(18.5).
                    fDisplay = string.Concat(StringTable.GetText(21005), fDisplay, StringTable.GetText(46229), Native.FloatText.FormatTime(fSplit - fStart));
                    for (boxIndex = ConstantTable.GetInt(25652); boxIndex < (int)rgcbFilter.Length; boxIndex += ConstantTable.GetInt(25656))
                    {
                        ComboBox segmentBox = rgcbFilter[boxIndex];
                        segmentBox.Items.Add(fDisplay);
                    }
                    // The current split becomes the base for the next segment's duration.
                    fStart = fSplit;
                }
            }
            // suppressEvents is set again only after all controls are filled, so it gets its final
            // value last.
            suppressEvents = ConstantTable.GetInt(25668) != 0;
            // Runs after suppressEvents has its final value, so the control refresh works against
            // the fully loaded values.
            UpdateControls();
        }
    }
}
