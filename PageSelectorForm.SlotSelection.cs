/*
 * Maps clicks on numbered slots and paints of numbered panels to slot indexes, each index read
 * from ConstantTable. Paint handlers call ActivateSlot, which checks the index against pageCount
 * and draws the stored preview handle through PreviewApi. Click handlers call CompleteSelection,
 * which sends the item name, the Kind and, for some item kinds, the combo box page name into the
 * session options, then sets accepted and closes the form. ReleaseAll frees stored handles and
 * resets pageCount. A poll timer refreshes thumbnails while the form is shown. All of these share
 * handles, itemNames, pageCount, SessionId, Kind, Status, accepted and busy.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public partial class PageSelectorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws one slot's preview. The pageCount check keeps the read of handles within the pages
        /// currently loaded, so panels past that count paint nothing.
        /// </summary>
        void ActivateSlot(uint slot)
        {
            if (slot >= pageCount)
            {
                return;
            }
            // The handle is compared as an int against a table constant. Only handles that differ
            // from it reach PreviewApi.Draw; handles equal to it are skipped.
            if ((int)handles[slot] != ConstantTable.GetInt(74616))
            {
                NativeMethods.PreviewApi.Draw(handles[slot]);
            }
        }

        /// <summary>
        /// Frees the stored preview handles and resets the page count.
        /// </summary>
        void ReleaseAll()
        {
            // Processing queued window messages first lets pending paint and click handlers run
            // while the handles are still in place, before any are released.
            System.Windows.Forms.Application.DoEvents();
            // The start index and the step come from the constant table. The bound is pageCount,
            // read again on each pass.
            for (uint i = (uint)ConstantTable.GetInt(74620); i < pageCount; i += (uint)ConstantTable.GetInt(74632))
            {
                // Handles equal to this constant are not passed to Release.
                if ((int)handles[i] != ConstantTable.GetInt(74624))
                {
                    NativeMethods.PreviewApi.Release(handles[i]);
                    // After Release, the slot is overwritten with a table constant, so the freed
                    // handle value does not stay in the array.
                    handles[i] = (uint)ConstantTable.GetInt(74628);
                }
            }
            // Later ActivateSlot and CompleteSelection calls check their index against this new
            // count.
            pageCount = (uint)ConstantTable.GetInt(74636);
        }

        /// <summary>
        /// Applies the user's choice to the session and closes the form. An index at or past
        /// pageCount skips only the item step; SetKind, the page step, accepted and Close still
        /// run.
        /// </summary>
        void CompleteSelection(uint index)
        {
            if (index < pageCount)
            {
                // Default flags for SetItem. They are replaced below when Status matches either of
                // two table constants.
                uint flags = (uint)ConstantTable.GetInt(74640);
                if ((int)Status == ConstantTable.GetInt(74644) || (int)Status == ConstantTable.GetInt(74648))
                {
                    flags = (uint)ConstantTable.GetInt(74652);
                }
                string name = itemNames[index];
                // A null name skips SetItem, so a slot without a stored name sends no item.
                if (name != null)
                {
                    int itemResult = NativeMethods.Options.SetItem(SessionId, name, flags);
                }
            }
            // Runs on every call, whether or not the index was in range.
            int kindResult = NativeMethods.Options.SetKind(SessionId, Kind);
            if ((int)Kind != ConstantTable.GetInt(74656))
            {
                // GetItemKind's result is narrowed to a byte before the enum cast, and both
                // comparisons below are made on that byte value.
                NativeMethods.Codec.ItemKind itemKind = (NativeMethods.Codec.ItemKind)(byte)NativeMethods.Codec.GetItemKind(Kind);
                if ((byte)itemKind == ConstantTable.GetInt(74660) || (byte)itemKind == ConstantTable.GetInt(74664))
                {
                    string pageName = "";
                    // With no selection, pageName keeps its initial value; otherwise the item's
                    // ToString text is used.
                    if (pageComboBox.SelectedItem != null)
                    {
                        pageName = pageComboBox.SelectedItem.ToString();
                    }
                    if (pageName != null)
                    {
                        // A page name is sent only if it is longer than a table constant and
                        // differs from a string-table text; otherwise the session page is left
                        // unchanged.
                        if (pageName.Length > ConstantTable.GetInt(74668))
                        {
                            if (pageName != StringTable.GetText(1505))
                            {
                                int pageResult = NativeMethods.Options.SetPage(SessionId, pageName);
                            }
                        }
                    }
                }
            }
            // accepted is set from whether the table constant is nonzero.
            accepted = ConstantTable.GetInt(74672) != 0;
            // Close runs only while the form is shown, so a call on a hidden form leaves it open.
            if (Visible) Close();
        }

        /// <summary>
        /// Each slot click handler passes its own table-given index to CompleteSelection. Every
        /// click completes the selection and closes the form, even when the index is out of range.
        /// </summary>
        void OnSlot1Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74676));
        }

        void OnSlot2Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74680));
        }

        void OnSlot3Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74684));
        }

        void OnSlot4Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74688));
        }

        void OnSlot5Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74692));
        }

        void OnSlot6Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74696));
        }

        void OnSlot7Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74700));
        }

        void OnSlot8Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74704));
        }

        void OnSlot9Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74708));
        }

        void OnSlot10Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74712));
        }

        void OnSlot11Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74716));
        }

        void OnSlot12Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74720));
        }

        void OnSlot13Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74724));
        }

        void OnSlot14Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74728));
        }

        void OnSlot15Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74732));
        }

        void OnSlot16Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74736));
        }

        void OnSlot17Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74740));
        }

        void OnSlot18Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74744));
        }

        void OnSlot19Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74748));
        }

        void OnSlot20Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74752));
        }

        void OnSlot21Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74756));
        }

        void OnSlot22Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74760));
        }

        void OnSlot23Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74764));
        }

        void OnSlot24Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74768));
        }

        void OnSlot25Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74772));
        }

        void OnSlot26Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74776));
        }

        void OnSlot27Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74780));
        }

        void OnSlot28Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74784));
        }

        void OnSlot29Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74788));
        }

        void OnSlot30Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74792));
        }

        void OnSlot31Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74796));
        }

        void OnSlot32Click(object sender, System.EventArgs e)
        {
            CompleteSelection((uint)ConstantTable.GetInt(74800));
        }

        /// <summary>
        /// Each panel paint handler passes its own table-given index to ActivateSlot. Any repaint
        /// of the panel draws that slot's preview again.
        /// </summary>
        void OnPanel1Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74804));
        }

        void OnPanel2Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74808));
        }

        void OnPanel3Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74812));
        }

        void OnPanel4Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74816));
        }

        void OnPanel5Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74820));
        }

        void OnPanel6Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74824));
        }

        void OnPanel7Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74828));
        }

        void OnPanel8Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74832));
        }

        void OnPanel9Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74836));
        }

        void OnPanel10Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74840));
        }

        void OnPanel11Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74844));
        }

        void OnPanel12Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74848));
        }

        void OnPanel13Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74852));
        }

        void OnPanel14Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74856));
        }

        void OnPanel15Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74860));
        }

        void OnPanel16Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ActivateSlot((uint)ConstantTable.GetInt(74864));
        }

        /// <summary>
        /// Refreshes the thumbnails only while the form is visible.
        /// </summary>
        void OnPollTick(object sender, System.EventArgs e)
        {
            if (this.Visible == true)
            {
                // On the busy path, busy and the timer interval are reassigned from table
                // constants before the refresh. Later ticks take the same path only if busy stays
                // true.
                if (busy == true)
                {
                    busy = ConstantTable.GetInt(74868) != 0;
                    pollTimer.Interval = ConstantTable.GetInt(74872);
                    UpdateVisibleThumbnails();
                }
                else
                {
                    // The refresh runs on every tick of either path.
                    UpdateVisibleThumbnails();
                }
            }
        }

        /// <summary>
        /// Standard WinForms disposal: components are disposed only when called with disposing
        /// true, and the base Form always disposes afterward.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
