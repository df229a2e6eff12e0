/*
 * Keeps a settings dialog in step with the native session and writes the user's changes back to
 * it. Each activation calls RefreshView, then RefreshControls. That rereads the player ids from
 * Native.DeviceSession, walks every native record to fill the two vehicle lists and the opponent
 * slots, and then resizes and restacks the groups and the form. Change handlers write selections
 * through Native.DeviceSession or Program user settings and set parentForm.IsModified, but return
 * at once while isLoading is raised. Button handlers pass playerCarId, player2CarId or a toCpuIds
 * entry to parentForm. The slot indices in RefreshControls and the click handlers must stay
 * paired.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace App
{
    /// <summary>
    /// Settings dialog for the player's vehicle, the optional second player's vehicle, the
    /// computer-opponent slots, upgrade copying, the texture set and the depth-map option. The form
    /// is reloaded from the native session every time it is activated.
    /// </summary>
    public class SettingsForm3 : System.Windows.Forms.Form
    {
        //##############################################################################
        // data members
        //##############################################################################
        private uint playerCarId;
        /// <summary>
        /// Id of the second player's car, reloaded from the session on every refresh and written
        /// back by VehicleToCpu2ComboBox_SelectedIndexChanged. Every button in the second-player
        /// group reads it.
        /// </summary>
        private uint player2CarId;
        /// <summary>
        /// While this is set, every change handler returns at once. Selections made in code then
        /// never write back to the session or mark the parent as modified.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Set only by the constructor. RefreshControls calls parentForm.ScaleToHeight, and most
        /// handlers call into it, so it must be non-null before the form is first activated.
        /// </summary>
        private MainForm parentForm;
        /// <summary>
        /// Owns the two image lists and the tooltip, which are created with it as their container
        /// in InitializeComponent. Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox toPlayerGroupBox;
        private System.Windows.Forms.Label toPlayerLabel;
        private System.Windows.Forms.ComboBox vehicleToPlayerComboBox;
        private System.Windows.Forms.Button addToPlayerButton;
        private System.Windows.Forms.CheckBox copyToPlayerUpgradesCheckBox;
        private System.Windows.Forms.Button blackToPlayerButton;
        private System.Windows.Forms.Button toPlayerButton;
        private System.Windows.Forms.GroupBox toCpuGroupBox;
        private System.Windows.Forms.Button toCpu1Button;
        private System.Windows.Forms.Button toCpu9Button;
        private System.Windows.Forms.Label dangerLabel;
        private System.Windows.Forms.Button toCpu12Button;
        private System.Windows.Forms.Button addToCpuButton;
        private System.Windows.Forms.Button toCpu13Button;
        private System.Windows.Forms.Button blackToCpuButton;
        private System.Windows.Forms.Button toCpu15Button;
        private System.Windows.Forms.Button toCpu11Button;
        private System.Windows.Forms.Button toCpu7Button;
        private System.Windows.Forms.Button toCpu5Button;
        private System.Windows.Forms.Button toCpu14Button;
        private System.Windows.Forms.Button toCpu6Button;
        private System.Windows.Forms.Button toCpu8Button;
        private System.Windows.Forms.Button toCpu3Button;
        private System.Windows.Forms.GroupBox toCpu2GroupBox;
        private System.Windows.Forms.Button toCpu2Button;
        private System.Windows.Forms.Button copyPlayerUpgradesButton;
        private System.Windows.Forms.ComboBox vehicleToCpu2ComboBox;
        private System.Windows.Forms.Label toCpu2Label;
        private System.Windows.Forms.Button blackToCpu2Button;
        private System.Windows.Forms.Button addToCpu2Button;
        private System.Windows.Forms.ComboBox texturePathComboBox;
        private System.Windows.Forms.Label texturePathLabel;
        private System.Windows.Forms.CheckBox makeDepthValueGrayCheckBox;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label carPoolLabel;
        /// <summary>
        /// Class icons for the class buttons, toPlayerButton and toCpu2Button. InitializeComponent
        /// registers the same four keys that GetClassImageKey can return, so every key it hands out
        /// names an image in this list.
        /// </summary>
        private System.Windows.Forms.ImageList toCpuImageList;
        /// <summary>
        /// Images for the name buttons and the action buttons. It is separate from toCpuImageList,
        /// so the class-icon keys and these image keys never mix.
        /// </summary>
        private System.Windows.Forms.ImageList playerAndToCpu2ImageList;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button copyToCpu2UpgradesButton;
        /// <summary>
        /// Holds one record id per computer-opponent slot. RefreshControls resets it and refills it
        /// on every refresh. The click handlers read fixed indices from it, so a slot index must
        /// stay paired with the same button in both button arrays.
        /// </summary>
        private uint[] toCpuIds = new uint[ConstantTable.GetInt(10144)];

        //##############################################################################
        // member functions
        //##############################################################################
        public SettingsForm3(MainForm parent)
        {
            // Creates and wires all controls first. parentForm is only assigned afterwards, which
            // works because no handler that uses it runs during construction.
            InitializeComponent();
            // Kept for the life of the form. It is the only route to scaling, commands, dialogs
            // and the modified flag.
            parentForm = parent;
        }
        // ############################################################
        private void SettingsForm3_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the help file. The event is not cancelled, so the default help handling still
            // runs afterwards.
            Program.OpenFile(StringTable.GetText(13408));
        }
        // ############################################################
        private void SettingsForm3_Load(object sender, System.EventArgs e)
        {
        }
        // ############################################################
        private void SettingsForm3_Activated(object sender, System.EventArgs e)
        {
            // update all dropdown boxes
            RefreshView();
        }
        // ############################################################
        private void SettingsForm3_Enter(object sender, System.EventArgs e)
        {
        }
        // ############################################################
        public void RefreshView() { RefreshControls(ConstantTable.GetInt(8132) != 0); }
        // ############################################################
        public void RefreshControls(bool copyUpgrades)
        {
            // Set before anything touches a combo box or check box, so the change events fired
            // below are ignored by their handlers.
            isLoading = ConstantTable.GetInt(8136) != 0;
            // Both ids are reread on each refresh, so changes made through other windows of the
            // session show up here too.
            playerCarId = Native.DeviceSession.GetPlayerId();
            player2CarId = Native.DeviceSession.GetPlayer2Id();
            // When true, upgrades are copied from the current player car before the lists are
            // rebuilt.
            if (copyUpgrades)
            {
                Native.DeviceSession.SetUpgrades(playerCarId);
            }
            // Clear every slot back to the empty marker first. Otherwise ids from the last refresh
            // would block the fill test below and leave stale opponents.
            for (int i = ConstantTable.GetInt(8140); i < ConstantTable.GetInt(8152); i += ConstantTable.GetInt(8148))
            {
                toCpuIds[i] = (uint)ConstantTable.GetInt(8144);
            }
            // nameButtons and classButtons are parallel. Slot n uses nameButtons[n] for the car
            // name and classButtons[n] for its class icon. The handler for each button reads the
            // same index from toCpuIds.
            System.Windows.Forms.Button[] nameButtons = new Button[ConstantTable.GetInt(8156)];
            nameButtons[ConstantTable.GetInt(8160)] = toCpu9Button;
            nameButtons[ConstantTable.GetInt(8164)] = toCpu3Button;
            nameButtons[ConstantTable.GetInt(8168)] = toCpu6Button;
            nameButtons[ConstantTable.GetInt(8172)] = toCpu5Button;
            nameButtons[ConstantTable.GetInt(8176)] = toCpu11Button;
            nameButtons[ConstantTable.GetInt(8180)] = blackToCpuButton;
            nameButtons[ConstantTable.GetInt(8184)] = addToCpuButton;
            // Sized from its own constant, like nameButtons. Both arrays and toCpuIds must cover
            // every slot index the loops and handlers use, or an IndexOutOfRangeException is
            // thrown.
            System.Windows.Forms.Button[] classButtons = new Button[ConstantTable.GetInt(8188)];
            classButtons[ConstantTable.GetInt(8192)] = toCpu1Button;
            classButtons[ConstantTable.GetInt(8196)] = toCpu8Button;
            classButtons[ConstantTable.GetInt(8200)] = toCpu14Button;
            classButtons[ConstantTable.GetInt(8204)] = toCpu7Button;
            classButtons[ConstantTable.GetInt(8208)] = toCpu15Button;
            classButtons[ConstantTable.GetInt(8212)] = toCpu13Button;
            classButtons[ConstantTable.GetInt(8216)] = toCpu12Button;
            // clear vehicle combo boxes (in case need to repopulate)
            vehicleToPlayerComboBox.Items.Clear();
            // Without clearing, each activation would append every car name again and duplicate
            // the lists.
            vehicleToCpu2ComboBox.Items.Clear();
            // Starts false. It only turns true below if at least one record of the second-player
            // kind is found.
            bool hasTwoPlayer = (byte)ConstantTable.GetInt(8220) != 0;
            // Used both as the next free slot index and, after the loop, as the count of filled
            // slots that drives the group height and the pool label.
            uint slotCount = (uint)ConstantTable.GetInt(8224);
            // Read once, so records added while the loop runs are not visited.
            uint recordCount = Native.NativeMethods.GetRecordCount();
            // The loop runs over every native record. The index itself is used as the car id, for
            // the slot ids and when compared with playerCarId.
            for (int index = ConstantTable.GetInt(8228); index < (long)recordCount; index += ConstantTable.GetInt(8280))
            {
                // The pointer is tested against a marker value before any read, because
                // Marshal.PtrToStructure would dereference it.
                IntPtr recordPtr = Native.NativeMethods.GetRecordPointer((uint)index);
                // if valid pointer
                if (!(recordPtr == new IntPtr(ConstantTable.GetInt(8232))))
                {
                    // PtrToStructure copies the native record into a new managed PageEntry. Kind,
                    // Name, Flags and Rating are read from that copy, not from live native memory.
                    Native.NativeMethods.PageEntry car = (Native.NativeMethods.PageEntry)System.Runtime.InteropServices.Marshal.PtrToStructure(recordPtr, typeof(Native.NativeMethods.PageEntry));
                    // ignore invalid cars
                    if (car.Kind != ConstantTable.GetInt(8236))
                    {
                        // The name is converted once and reused for both combo boxes and the slot
                        // button text. RefreshControls and the handlers later match cars by this
                        // text.
                        string carName = Native.GetString(car.Name);
                        if (car.Kind == ConstantTable.GetInt(8240) ||
                            car.Kind == ConstantTable.GetInt(8244) ||
                            car.Kind == ConstantTable.GetInt(8248))
                        {
                            // A car is listed if its Flags match, or if its Rating is not above
                            // the limit. The negated comparison also lets a NaN rating through.
                            if (car.Flags == ConstantTable.GetInt(8252) || !(car.Rating > ConstantTable.GetFloat(8256)))
                            {
                                // add car to comboBox
                                int itemIndex = vehicleToPlayerComboBox.Items.Add(carName);
                                // Only one of the listed kinds also feeds the second-player list.
                                // Finding such a car is also what makes the second-player group
                                // visible.
                                if (car.Kind == ConstantTable.GetInt(8260))
                                {
                                    // Only this list gets a name for this kind, so a car of the
                                    // other listed kinds can be chosen for the player but never
                                    // for player 2.
                                    vehicleToCpu2ComboBox.Items.Add(carName);
                                    hasTwoPlayer = (byte)ConstantTable.GetInt(8264) != 0;
                                }
                                // Fill the next opponent slot only if all three hold: the car is
                                // not the player's own car, the slot limit has not been reached,
                                // and the slot is still empty. Cars are taken in record order, so
                                // the first eligible records get the slots.
                                if (index != (long)playerCarId && slotCount < (uint)ConstantTable.GetInt(8268) && (int)toCpuIds[slotCount] == ConstantTable.GetInt(8272))
                                {
                                    // The record index itself is stored as the slot's car id. The
                                    // slot's name-button and class-button handlers later pass
                                    // exactly this value on.
                                    toCpuIds[slotCount] = (uint)index;
                                    // The button text is built from a fixed prefix followed by the
                                    // car name.
                                    nameButtons[slotCount].Text = string.Concat(StringTable.GetText(13459), carName);
                                    // car.Kind is passed where GetClassImageKey expects a class.
                                    // That works because the kinds accepted above fall into its
                                    // switch cases after the base is subtracted.
                                    classButtons[slotCount].ImageKey = GetClassImageKey(car.Kind);   // update car class icon
                                    // Advancing here keeps the filled slots contiguous from index
                                    // zero, which the visibility pass and the height formula both
                                    // assume.
                                    slotCount += (uint)ConstantTable.GetInt(8276);
                                }
                            }
                        }
                    }
                }
            }
            // set driver selections
            if ((int)playerCarId != ConstantTable.GetInt(8284))
            {
                // Selection is by text, so it only lands on an item when GetRecordName returns the
                // same string Native.GetString produced for that record in the loop.
                string playerCarName = Native.NativeMethods.GetRecordName(playerCarId);
                vehicleToPlayerComboBox.SelectedItem = playerCarName;
            }
            else
            {
                // just set selected item to none-option
                vehicleToPlayerComboBox.SelectedItem = StringTable.GetText(1476);
            }
            // update class icon for player car
            toPlayerButton.ImageKey = GetClassImageKey(Native.NativeMethods.GetRecordClass(playerCarId));
            // Mirrors the player branch for the second player, using the same none-option text.
            if ((int)player2CarId != ConstantTable.GetInt(8288))
            {
                string player2CarName = Native.NativeMethods.GetRecordName(player2CarId);
                vehicleToCpu2ComboBox.SelectedItem = player2CarName;
            }
            else
            {
                vehicleToCpu2ComboBox.SelectedItem = StringTable.GetText(1476);
            }
            // update class icon for player2 car
            toCpu2Button.ImageKey = GetClassImageKey(Native.NativeMethods.GetRecordClass(player2CarId));
            // Height in rows: a minimum count is used unless more slots were filled. The pixel
            // value passes through parentForm.ScaleToHeight, so it follows the form's display
            // scaling.
            int rowCount = ConstantTable.GetInt(8292);
            // set vertical size of toCpu group based on how many vehicles are listed
            if (slotCount > (uint)ConstantTable.GetInt(8296)) { rowCount = (int)slotCount; }
            // The height comes from rowCount rows plus two fixed extras, then display scaling.
            // With a row height of 20 and extras summing to 30, seven slots give 7*20+30 = 170
            // before ScaleToHeight.
            toCpuGroupBox.Height = parentForm.ScaleToHeight(rowCount * ConstantTable.GetInt(8300) + ConstantTable.GetInt(8304) + ConstantTable.GetInt(8308));
            // Buttons for empty slots get one visibility setting and filled slots get the other.
            // This keeps buttons without a car from opening anything.
            for (int i = ConstantTable.GetInt(8312); i < ConstantTable.GetInt(8340); i += ConstantTable.GetInt(8336))
            {
                // A slot counts as empty only if it still holds the marker written by the reset
                // loop at the top, that is, no car was assigned during this refresh.
                if ((int)toCpuIds[i] == ConstantTable.GetInt(8316))
                {
                    classButtons[i].Visible = ConstantTable.GetInt(8320) != 0;
                    nameButtons[i].Visible = ConstantTable.GetInt(8324) != 0;
                }
                else
                {
                    classButtons[i].Visible = ConstantTable.GetInt(8328) != 0;
                    nameButtons[i].Visible = ConstantTable.GetInt(8332) != 0;
                }
            }
            // set the car pool label visibility
            if (slotCount > (uint)ConstantTable.GetInt(8344))
            {
                // The label's visibility depends only on how many slots were filled, compared with
                // a threshold.
                carPoolLabel.Visible = ConstantTable.GetInt(8348) != 0;
            }
            else
            {
                carPoolLabel.Visible = ConstantTable.GetInt(8352) != 0;
            }
            // adjust group locations and sizes
            int nextTop = toCpuGroupBox.Top + toCpuGroupBox.Height + parentForm.ScaleToHeight(ConstantTable.GetInt(8356));
            // show 2-Player group box if it exists
            if (hasTwoPlayer)
            {
                // nextTop is chained, so each visible group pushes everything below it down by its
                // scaled height plus a gap.
                toCpu2GroupBox.Visible = ConstantTable.GetInt(8360) != 0;
                toCpu2GroupBox.Top = nextTop;
                nextTop = toCpu2GroupBox.Top + toCpu2GroupBox.Height + parentForm.ScaleToHeight(ConstantTable.GetInt(8364));
            }
            else
            {
                // A hidden second-player group leaves nextTop unchanged, so the controls below
                // move up into its space.
                toCpu2GroupBox.Visible = ConstantTable.GetInt(8368) != 0;
            }
            // The check box and the apply button are positioned after the groups, from the final
            // nextTop, so they follow both the opponent-group height and whether the second-player
            // group is shown.
            makeDepthValueGrayCheckBox.Top = nextTop + parentForm.ScaleToHeight(ConstantTable.GetInt(8372));
            applyButton.Top = nextTop + parentForm.ScaleToHeight(ConstantTable.GetInt(8376));
            int frameHeight;  // height difference from ClientArea and visible part of window (title bar and border)
            // Read the frame size (title bar and borders) before Height is changed. Later it is
            // added back, so the client area ends just below applyButton.
            frameHeight = this.Height - ClientSize.Height;
            // The form height is the apply button's bottom edge plus the frame size measured just
            // above and a scaled margin.
            this.Height = applyButton.Top + applyButton.Height + frameHeight + parentForm.ScaleToHeight(ConstantTable.GetInt(8380));
            // set player upgrades copy state
            uint upgradeSourceId = Native.DeviceSession.GetUpgradeSourceId();
            // The box is checked only when an upgrade source is set and it equals the player car's
            // upgrade group. A missing source always clears the box.
            if ((int)upgradeSourceId != ConstantTable.GetInt(8384) && upgradeSourceId == Native.NativeMethods.GetUpgradeGroup(playerCarId))
            {
                // This runs while isLoading is still raised, so
                // CopyToPlayerUpgradesCheckBox_CheckedChanged does not call SetUpgrades again.
                copyToPlayerUpgradesCheckBox.Checked = ConstantTable.GetInt(8388) != 0;
            }
            else
            {
                copyToPlayerUpgradesCheckBox.Checked = ConstantTable.GetInt(8392) != 0;
            }
            // init texture path comboBox
            texturePathComboBox.Items.Clear();
            // The items are rebuilt on every refresh in a fixed order. The switch below and
            // TexturePathComboBox_SelectedIndexChanged both match by these exact texts, so the
            // four strings must stay identical in all three places.
            int originalIndex = texturePathComboBox.Items.Add(StringTable.GetText(13466));
            texturePathComboBox.Items.Add(StringTable.GetText(13473));
            int secondSetIndex = texturePathComboBox.Items.Add(StringTable.GetText(13482));
            int thirdSetIndex = texturePathComboBox.Items.Add(StringTable.GetText(13493));
            // This reads back the value the texture handler stored with SetTextureSelection, so
            // the same encoding is used both ways.
            uint textureSelection = Native.DeviceSession.GetTextureSelection();
            // The stored selection is shifted by a base value, so cases 1 to 3 pick the other
            // three sets. Any other value, including unknown ones, falls back to the first item.
            switch ((int)textureSelection - ConstantTable.GetInt(8396))
            {
                case 1:
                    texturePathComboBox.SelectedItem = StringTable.GetText(13473);
                    break;
                case 2:
                    texturePathComboBox.SelectedItem = StringTable.GetText(13482);
                    break;
                case 3:
                    texturePathComboBox.SelectedItem = StringTable.GetText(13493);
                    break;
                default:
                    texturePathComboBox.SelectedItem = StringTable.GetText(13466);
                    break;
            }
            // The depth option is read from user settings. Values above the limit check the box,
            // so MakeDepthValueGrayCheckBox_CheckedChanged must write values on the matching sides
            // of that limit.
            if (Program.GetUserInt(StringTable.GetText(13500), ConstantTable.GetInt(8400)) > ConstantTable.GetInt(8404))
            {
                makeDepthValueGrayCheckBox.Checked = ConstantTable.GetInt(8408) != 0;
            }
            else
            {
                makeDepthValueGrayCheckBox.Checked = ConstantTable.GetInt(8412) != 0;
            }
            // Cleared last, so no selection made during the refresh reaches a handler.
            isLoading = ConstantTable.GetInt(8416) != 0;
        }
        // ############################################################
        private string GetClassImageKey(uint carClass)
        {
            // Starts empty, but every switch path assigns a key, so an empty key is never
            // returned.
            string imageKey = "";
            // The byte cast keeps only the low 8 bits before the base is subtracted. With a base
            // of 10, class 14 gives case 4 and shares the icon of class 10. Case 2 and any value
            // outside the listed cases get the default key.
            switch ((byte)carClass - ConstantTable.GetInt(8420))
            {
                case 0:
                case 4:
                    imageKey = StringTable.GetText(1012);
                    break;
                case 1:
                case 5:
                    imageKey = StringTable.GetText(1023);
                    break;
                case 3:
                case 6:
                    imageKey = StringTable.GetText(1045);
                    break;
                default:
                    imageKey = StringTable.GetText(13533);
                    break;
            }
            // The returned key is only set as an ImageKey on buttons whose ImageList is
            // toCpuImageList.
            return imageKey;
        }
        // ############################################################
        private void VehicleToPlayerComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reload the session state before writing, so the id set below is applied to current
            // data.
            if (isLoading) { return; } // return while refreshing
            Native.DeviceSession.ReadState();
            // The parent is marked as modified before the selection is examined, even when the
            // result is the none option.
            parentForm.IsModified = ConstantTable.GetInt(8424) != 0;
            // Starts from a shared text and is replaced by the selected item when one exists. A
            // null, empty or none-option value all mean no car.
            string selectedName = "";
            // get text directly
            if (vehicleToPlayerComboBox.SelectedItem != null)
            {
                // The item's display text is what FindRecordId looks up below.
                selectedName = vehicleToPlayerComboBox.SelectedItem.ToString();
            }
            // was a valid, non-empty string selected?
            if (selectedName == null || selectedName.Length == 0 || (selectedName == StringTable.GetText(1476)))
            {
                // The marker id means no car. SetPlayerId stores it, and the refresh then selects
                // the none option.
                playerCarId = (uint)ConstantTable.GetInt(8428);
                // The check box is set with isLoading raised, so
                // CopyToPlayerUpgradesCheckBox_CheckedChanged does not call SetUpgrades from here.
                isLoading = ConstantTable.GetInt(8432) != 0;
                // With no car there is no upgrade source to mirror, so the box is set from a
                // constant and not from the session.
                copyToPlayerUpgradesCheckBox.Checked = ConstantTable.GetInt(8436) != 0;
                isLoading = ConstantTable.GetInt(8440) != 0;
            }
            else
            {
                // get the car id corresponding to the item string
                playerCarId = Native.NativeMethods.FindRecordId(selectedName);
                // Raised around the check box update. Otherwise the CheckedChanged handler would
                // run and change the session's upgrades.
                isLoading = ConstantTable.GetInt(8444) != 0;
                // The box shows as checked only when the new car is itself the current upgrade
                // source.
                if ((int)playerCarId != ConstantTable.GetInt(8448) && Native.DeviceSession.GetUpgradeSourceId() == playerCarId)
                {
                    // Both conditions are needed. A marker id must never be treated as matching an
                    // upgrade source.
                    copyToPlayerUpgradesCheckBox.Checked = ConstantTable.GetInt(8452) != 0;
                }
                else { copyToPlayerUpgradesCheckBox.Checked = ConstantTable.GetInt(8456) != 0; }
                // Lowered again before SetPlayerId and RefreshView. RefreshView raises it again
                // itself while it refills the controls.
                isLoading = ConstantTable.GetInt(8460) != 0;
            }
            // The id must be stored in the session before the refresh, because RefreshControls
            // reads it back from there.
            Native.DeviceSession.SetPlayerId(playerCarId);
            // update class icon for player car
            RefreshView();
        }
        // ############################################################
        private void ToPlayerButton_Click(object sender, System.EventArgs e)
        {
            // parent form will do the rest
            parentForm.RunCommand(playerCarId);
        }
        /// <summary>
        /// Passes playerCarId straight to parentForm.OpenItem. Unlike OpenCarDialog, this handler
        /// does not test for the marker id first.
        /// </summary>
        private void BlackToPlayerButton_Click(object sender, System.EventArgs e)
        {
            // parent form will do the rest
            parentForm.OpenItem(playerCarId);
        }
        private void CopyToPlayerUpgradesCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking passes a fixed id to SetUpgrades instead of the player car.
            if (isLoading) { return; } // return while refreshing
            // The session is reread before SetUpgrades, so the upgrade change is made against
            // current data.
            Native.DeviceSession.ReadState();
            parentForm.IsModified = ConstantTable.GetInt(8464) != 0;
            if (copyToPlayerUpgradesCheckBox.Checked)
            {
                Native.DeviceSession.SetUpgrades(playerCarId);
            }
            else
            {
                // The fixed id passed here takes the place of a car id when the box is cleared.
                Native.DeviceSession.SetUpgrades((uint)ConstantTable.GetInt(8468));
            }
            // Runs after either branch, so the parent's display reflects the new upgrade setting.
            parentForm.UpdateDisplay(); // sync data structure
        }
        /// <summary>
        /// Routes to the same handler as the apply button, so both buttons call
        /// parentForm.ShowPreview.
        /// </summary>
        private void AddToPlayerButton_Click(object sender, System.EventArgs e)
        {
            // Does the same as the apply button.
            ApplyButton_Click(sender, e);
        }
        /// <summary>
        /// Each opponent handler reads a fixed slot index. It must match the index given to the
        /// same button in nameButtons or classButtons inside RefreshControls.
        /// </summary>
        private void ToCpu9Button_Click(object sender, System.EventArgs e)
        {
            // The name buttons go through OpenCarDialog, which skips the marker id. This handler
            // and the other name-button handlers therefore do nothing for an empty slot.
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8472)]);
        }
        /// <summary>
        /// The class-icon handlers pass the slot id straight to parentForm.RunCommand, with no
        /// marker check here. An empty slot's id reaches RunCommand unless the visibility pass in
        /// RefreshControls has made the button unclickable.
        /// </summary>
        private void ToCpu1Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8476)]);
        }
        private void ToCpu3Button_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8480)]);
        }
        private void ToCpu8Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8484)]);
        }
        private void ToCpu6Button_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8488)]);
        }
        private void ToCpu14Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8492)]);
        }
        private void ToCpu5Button_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8496)]);
        }
        private void ToCpu7Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8500)]);
        }
        private void ToCpu11Button_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8504)]);
        }
        private void ToCpu15Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8508)]);
        }
        private void BlackToCpuButton_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8512)]);
        }
        private void ToCpu13Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8516)]);
        }
        private void AddToCpuButton_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(toCpuIds[ConstantTable.GetInt(8520)]);
        }
        private void ToCpu12Button_Click(object sender, System.EventArgs e)
        {
            parentForm.RunCommand(toCpuIds[ConstantTable.GetInt(8524)]);
        }
        /// <summary>
        /// Uses the default popup mode. Overload for callers that choose popup or modal.
        /// </summary>
        private void OpenCarDialog(uint carId) { OpenCarDialog(carId, ConstantTable.GetInt(8528) != 0); }
        /// <summary>
        /// An empty or unset car returns before any dialog opens. Otherwise asPopup picks
        /// parentForm.ShowPopup or parentForm.ShowModal for the same id.
        /// </summary>
        private void OpenCarDialog(uint carId, bool asPopup)
        {
            // An empty slot or unset car holds the marker id, and nothing is opened for it.
            if ((int)carId == ConstantTable.GetInt(8532)) { return; }
            if (asPopup)
            {
                // The same car id goes to either display mode. Only the choice of parent method
                // differs.
                parentForm.ShowPopup(carId);
            }
            else
            {
                parentForm.ShowModal(carId);
            }
        }
        private void VehicleToCpu2ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The same guard as the player handler. Without it, the SelectedItem assignment in
            // RefreshControls would write the second player's id back to the session during every
            // refresh.
            if (isLoading) { return; } // return while refreshing
            Native.DeviceSession.ReadState();
            parentForm.IsModified = ConstantTable.GetInt(8536) != 0;
            string selectedName = "";
            // get text directly
            if (vehicleToCpu2ComboBox.SelectedItem != null) { selectedName = vehicleToCpu2ComboBox.SelectedItem.ToString(); }
            // was a valid item selected?
            if (selectedName == null || selectedName.Length == 0 || (selectedName == StringTable.GetText(1476)))
            {
                // The marker id stands for no second-player car, as in the player handler. Unlike
                // that handler, no upgrade check box is updated here.
                player2CarId = (uint)ConstantTable.GetInt(8540);
            }
            else
            {
                // get the car id corresponding to the item string
                player2CarId = Native.NativeMethods.FindRecordId(selectedName);
            }
            // Unlike the player handler, this does not refresh the form. The player-2 class icon
            // updates on the next activation.
            Native.DeviceSession.SetPlayer2Id(player2CarId);
        }
        /// <summary>
        /// Passes player2CarId as is. When no car is chosen, that is the marker id.
        /// </summary>
        private void ToCpu2Button_Click(object sender, System.EventArgs e)
        {
            // parent form will do the rest
            parentForm.RunCommand(player2CarId);
        }
        /// <summary>
        /// Shares OpenCarDialog with the slot buttons but fixes the mode with its own constant. It
        /// therefore also skips the marker id.
        /// </summary>
        private void CopyPlayerUpgradesButton_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(player2CarId, ConstantTable.GetInt(8544) != 0);
        }
        /// <summary>
        /// The same call as CopyPlayerUpgradesButton_Click except for its mode constant, which
        /// alone decides popup or modal.
        /// </summary>
        private void CopyToCpu2UpgradesButton_Click(object sender, System.EventArgs e)
        {
            OpenCarDialog(player2CarId, ConstantTable.GetInt(8548) != 0);
        }
        private void AddToCpu2Button_Click(object sender, System.EventArgs e)
        {
            // Passes the second player's upgrade group, not the car id, to
            // parentForm.ShowUpgrades.
            parentForm.ShowUpgrades(Native.NativeMethods.GetUpgradeGroup(player2CarId));
        }
        private void BlackToCpu2Button_Click(object sender, System.EventArgs e)
        {
            // The session is reread before the selector opens, so the selector starts from current
            // data.
            Native.DeviceSession.ReadState();
            // The selector is owned by this form while open and is always removed and disposed
            // after it closes, whatever the result.
            PageSelectorForm pageSelector = new PageSelectorForm(parentForm);
            // Owning the selector keeps it tied to this form while it is shown.
            this.AddOwnedForm(pageSelector);
            // The selector is loaded with the second player's upgrade group, the same value
            // AddToCpu2Button_Click uses.
            pageSelector.LoadDevices(Native.NativeMethods.GetUpgradeGroup(player2CarId));
            // ShowDialog blocks until the selector closes. The outcome is judged afterwards by
            // SessionId and not by the DialogResult.
            System.Windows.Forms.DialogResult result = pageSelector.ShowDialog();   // wait for return
            // A marker SessionId means nothing was picked. Otherwise the session is applied, the
            // display is synced, the session is committed and a preview opens, in that order.
            if ((int)pageSelector.SessionId != ConstantTable.GetInt(8552))
            {
                parentForm.IsModified = ConstantTable.GetInt(8556) != 0;
                parentForm.ApplySession(pageSelector.SessionId);
                parentForm.UpdateDisplay(); // sync data structure
                parentForm.CommitSession(pageSelector.SessionId);
                parentForm.ShowPreviewWindow(null, EventArgs.Empty);
            }
            // The ownership link is removed before Dispose, so this form holds no reference to a
            // disposed form.
            this.RemoveOwnedForm(pageSelector);
            pageSelector.Dispose();
        }
        private void TexturePathComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Stops RefreshControls, which clears and refills the list and sets SelectedItem, from
            // writing the texture setting back.
            if (isLoading) { return; } // return while refreshing
            // The session is reread before the three writes below, as the other change handlers
            // do.
            Native.DeviceSession.ReadState();
            parentForm.IsModified = ConstantTable.GetInt(8560) != 0;
            // get text directly
            if (texturePathComboBox.SelectedItem != null)
            {
                string texturePath = texturePathComboBox.SelectedItem.ToString();

                if (texturePath != null)
                {
                    // was a valid string selected?
                    if (texturePath.Length > ConstantTable.GetInt(8564))
                    {
                        // Always assigned by one of the four branches. Text that matches none of
                        // the three named sets falls through to the default value.
                        uint textureSelection;
                        if (texturePath == StringTable.GetText(13473))
                        {
                            textureSelection = (uint)ConstantTable.GetInt(8568);
                        }
                        else if (texturePath == StringTable.GetText(13482))
                        {
                            textureSelection = (uint)ConstantTable.GetInt(8572);
                        }
                        else if (texturePath == StringTable.GetText(13493))
                        {
                            textureSelection = (uint)ConstantTable.GetInt(8576);
                        }
                        else   // default is original track textures
                        {
                            textureSelection = (uint)ConstantTable.GetInt(8580);
                        }
                        // The same value goes to the texture source, the session selection and the
                        // user setting, so the next refresh selects the matching item.
                        Native.DeviceSession.SetTextureSource(textureSelection);
                        // The session selection is the value RefreshControls reads back through
                        // GetTextureSelection to choose the item.
                        Native.DeviceSession.SetTextureSelection(textureSelection);
                        Program.SetUserInt(StringTable.GetText(13546), (int)textureSelection);
                    }
                }
            }
            // Runs even when no item or no text was selected, so the parent display is always
            // synced after a change event.
            parentForm.UpdateDisplay(); // sync data structure
        }
        /// <summary>
        /// Writes one of two fixed values to the user setting that RefreshControls reads. Unlike
        /// the other change handlers, it neither touches the session nor marks the parent as
        /// modified.
        /// </summary>
        private void MakeDepthValueGrayCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // return while refreshing
            if (isLoading) { return; }
            // The two values written here must fall on opposite sides of the limit tested in
            // RefreshControls, or the box would not keep its state.
            if (makeDepthValueGrayCheckBox.Checked) { Program.SetUserInt(StringTable.GetText(13500), ConstantTable.GetInt(8584)); } else { Program.SetUserInt(StringTable.GetText(13500), ConstantTable.GetInt(8588)); }
        }
        private void ApplyButton_Click(object sender, System.EventArgs e)
        {
            // Delegates entirely to the parent. The settings have already been written by the
            // change handlers, so this only triggers the parent's preview.
            parentForm.ShowPreview();
        }
        protected override void Dispose(bool disposing)
        {
            // Managed parts such as the image lists and tooltip are disposed only on an explicit
            // Dispose, not from the finalizer.
            if (disposing)
            {
                // The null check guards the case where InitializeComponent never ran or failed
                // before it created the container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call always runs, in both the explicit and the finalizer path, so the
            // form's own handle and resources are released.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds every control, reading each size, position, font and text from ConstantTable and
        /// StringTable, and wires each event to its handler. Layout is suspended while properties
        /// are set and resumed at the end. When an image stream resource is missing, blank 16x16
        /// bitmaps are added so the key names can still be set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm3));
            this.toPlayerGroupBox = new System.Windows.Forms.GroupBox();
            this.toPlayerButton = new System.Windows.Forms.Button();
            this.toCpuImageList = new System.Windows.Forms.ImageList(this.components);
            this.addToPlayerButton = new System.Windows.Forms.Button();
            this.copyToPlayerUpgradesCheckBox = new System.Windows.Forms.CheckBox();
            this.blackToPlayerButton = new System.Windows.Forms.Button();
            this.playerAndToCpu2ImageList = new System.Windows.Forms.ImageList(this.components);
            this.vehicleToPlayerComboBox = new System.Windows.Forms.ComboBox();
            this.toPlayerLabel = new System.Windows.Forms.Label();
            this.toCpuGroupBox = new System.Windows.Forms.GroupBox();
            this.carPoolLabel = new System.Windows.Forms.Label();
            this.toCpu12Button = new System.Windows.Forms.Button();
            this.addToCpuButton = new System.Windows.Forms.Button();
            this.toCpu13Button = new System.Windows.Forms.Button();
            this.blackToCpuButton = new System.Windows.Forms.Button();
            this.toCpu15Button = new System.Windows.Forms.Button();
            this.toCpu11Button = new System.Windows.Forms.Button();
            this.toCpu7Button = new System.Windows.Forms.Button();
            this.toCpu5Button = new System.Windows.Forms.Button();
            this.toCpu14Button = new System.Windows.Forms.Button();
            this.toCpu6Button = new System.Windows.Forms.Button();
            this.toCpu8Button = new System.Windows.Forms.Button();
            this.toCpu3Button = new System.Windows.Forms.Button();
            this.toCpu1Button = new System.Windows.Forms.Button();
            this.toCpu9Button = new System.Windows.Forms.Button();
            this.dangerLabel = new System.Windows.Forms.Label();
            this.toCpu2GroupBox = new System.Windows.Forms.GroupBox();
            this.copyToCpu2UpgradesButton = new System.Windows.Forms.Button();
            this.texturePathComboBox = new System.Windows.Forms.ComboBox();
            this.texturePathLabel = new System.Windows.Forms.Label();
            this.blackToCpu2Button = new System.Windows.Forms.Button();
            this.addToCpu2Button = new System.Windows.Forms.Button();
            this.toCpu2Button = new System.Windows.Forms.Button();
            this.copyPlayerUpgradesButton = new System.Windows.Forms.Button();
            this.vehicleToCpu2ComboBox = new System.Windows.Forms.ComboBox();
            this.toCpu2Label = new System.Windows.Forms.Label();
            this.makeDepthValueGrayCheckBox = new System.Windows.Forms.CheckBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toPlayerGroupBox.SuspendLayout();
            this.toCpuGroupBox.SuspendLayout();
            this.toCpu2GroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // toPlayerGroupBox
            //
            this.toPlayerGroupBox.Controls.Add(this.toPlayerButton);
            this.toPlayerGroupBox.Controls.Add(this.addToPlayerButton);
            this.toPlayerGroupBox.Controls.Add(this.copyToPlayerUpgradesCheckBox);
            this.toPlayerGroupBox.Controls.Add(this.blackToPlayerButton);
            this.toPlayerGroupBox.Controls.Add(this.vehicleToPlayerComboBox);
            this.toPlayerGroupBox.Controls.Add(this.toPlayerLabel);
            this.toPlayerGroupBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8592), (System.Drawing.FontStyle)ConstantTable.GetInt(8596), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8600), (byte)ConstantTable.GetInt(8604));
            this.toPlayerGroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(8608), ConstantTable.GetInt(8612));
            this.toPlayerGroupBox.Name = StringTable.GetText(13579);
            this.toPlayerGroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(8616), ConstantTable.GetInt(8620));
            this.toPlayerGroupBox.TabIndex = ConstantTable.GetInt(8624);
            this.toPlayerGroupBox.TabStop = ConstantTable.GetInt(8628) != 0;
            this.toPlayerGroupBox.Text = StringTable.GetText(13596);
            //
            // toPlayerButton
            //
            this.toPlayerButton.ImageKey = StringTable.GetText(13533);
            this.toPlayerButton.ImageList = this.toCpuImageList;
            this.toPlayerButton.Location = new System.Drawing.Point(ConstantTable.GetInt(8632), ConstantTable.GetInt(8636));
            this.toPlayerButton.Name = StringTable.GetText(13679);
            this.toPlayerButton.Size = new System.Drawing.Size(ConstantTable.GetInt(8640), ConstantTable.GetInt(8644));
            this.toPlayerButton.TabIndex = ConstantTable.GetInt(8648);
            this.toolTip.SetToolTip(this.toPlayerButton, StringTable.GetText(13712));
            this.toPlayerButton.UseVisualStyleBackColor = ConstantTable.GetInt(8652) != 0;
            this.toPlayerButton.Click += new System.EventHandler(this.ToPlayerButton_Click);
            //
            // toCpuImageList
            //
            try { this.toCpuImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetText(13777)); } catch (System.Resources.MissingManifestResourceException) { for (int blank = 0; blank < 4; blank++) this.toCpuImageList.Images.Add(new System.Drawing.Bitmap(16, 16)); }
            this.toCpuImageList.TransparentColor = System.Drawing.Color.White;
            this.toCpuImageList.Images.SetKeyName(ConstantTable.GetInt(8656), StringTable.GetText(1012));
            this.toCpuImageList.Images.SetKeyName(ConstantTable.GetInt(8660), StringTable.GetText(1023));
            this.toCpuImageList.Images.SetKeyName(ConstantTable.GetInt(8664), StringTable.GetText(1045));
            this.toCpuImageList.Images.SetKeyName(ConstantTable.GetInt(8668), StringTable.GetText(13533));
            //
            // addToPlayerButton
            //
            this.addToPlayerButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8672), (System.Drawing.FontStyle)ConstantTable.GetInt(8676), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8680), (byte)ConstantTable.GetInt(8684));
            this.addToPlayerButton.Location = new System.Drawing.Point(ConstantTable.GetInt(8688), ConstantTable.GetInt(8692));
            this.addToPlayerButton.Name = StringTable.GetText(13836);
            this.addToPlayerButton.Size = new System.Drawing.Size(ConstantTable.GetInt(8696), ConstantTable.GetInt(8700));
            this.addToPlayerButton.TabIndex = ConstantTable.GetInt(8704);
            this.addToPlayerButton.Text = StringTable.GetText(13863);
            this.toolTip.SetToolTip(this.addToPlayerButton, StringTable.GetText(13872));
            this.addToPlayerButton.UseVisualStyleBackColor = ConstantTable.GetInt(8708) != 0;
            this.addToPlayerButton.Click += new System.EventHandler(this.AddToPlayerButton_Click);
            //
            // copyToPlayerUpgradesCheckBox
            //
            this.copyToPlayerUpgradesCheckBox.AutoSize = ConstantTable.GetInt(8712) != 0;
            this.copyToPlayerUpgradesCheckBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8716), (System.Drawing.FontStyle)ConstantTable.GetInt(8720), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8724), (byte)ConstantTable.GetInt(8728));
            this.copyToPlayerUpgradesCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(8732), ConstantTable.GetInt(8736));
            this.copyToPlayerUpgradesCheckBox.Name = StringTable.GetText(13927);
            this.copyToPlayerUpgradesCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(8740), ConstantTable.GetInt(8744));
            this.copyToPlayerUpgradesCheckBox.TabIndex = ConstantTable.GetInt(8748);
            this.copyToPlayerUpgradesCheckBox.Text = StringTable.GetText(13956);
            this.toolTip.SetToolTip(this.copyToPlayerUpgradesCheckBox, StringTable.GetText(14011));
            this.copyToPlayerUpgradesCheckBox.UseVisualStyleBackColor = ConstantTable.GetInt(8752) != 0;
            this.copyToPlayerUpgradesCheckBox.CheckedChanged += new System.EventHandler(this.CopyToPlayerUpgradesCheckBox_CheckedChanged);
            //
            // blackToPlayerButton
            //
            this.blackToPlayerButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8756), (System.Drawing.FontStyle)ConstantTable.GetInt(8760), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8764), (byte)ConstantTable.GetInt(8768));
            this.blackToPlayerButton.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(8772);
            this.blackToPlayerButton.ImageKey = StringTable.GetText(14136);
            this.blackToPlayerButton.ImageList = this.playerAndToCpu2ImageList;
            this.blackToPlayerButton.Location = new System.Drawing.Point(ConstantTable.GetInt(8776), ConstantTable.GetInt(8780));
            this.blackToPlayerButton.Name = StringTable.GetText(14143);
            this.blackToPlayerButton.Size = new System.Drawing.Size(ConstantTable.GetInt(8784), ConstantTable.GetInt(8788));
            this.blackToPlayerButton.TabIndex = ConstantTable.GetInt(8792);
            this.blackToPlayerButton.Text = StringTable.GetText(14172);
            this.blackToPlayerButton.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(8796);
            this.toolTip.SetToolTip(this.blackToPlayerButton, StringTable.GetText(14213));
            this.blackToPlayerButton.UseVisualStyleBackColor = ConstantTable.GetInt(8800) != 0;
            this.blackToPlayerButton.Click += new System.EventHandler(this.BlackToPlayerButton_Click);
            //
            // playerAndToCpu2ImageList
            //
            try { this.playerAndToCpu2ImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetText(14322)); } catch (System.Resources.MissingManifestResourceException) { for (int blank = 0; blank < 5; blank++) this.playerAndToCpu2ImageList.Images.Add(new System.Drawing.Bitmap(16, 16)); }
            this.playerAndToCpu2ImageList.TransparentColor = System.Drawing.Color.White;
            this.playerAndToCpu2ImageList.Images.SetKeyName(ConstantTable.GetInt(8804), StringTable.GetText(13533));
            this.playerAndToCpu2ImageList.Images.SetKeyName(ConstantTable.GetInt(8808), StringTable.GetText(14136));
            this.playerAndToCpu2ImageList.Images.SetKeyName(ConstantTable.GetInt(8812), StringTable.GetText(14383));
            this.playerAndToCpu2ImageList.Images.SetKeyName(ConstantTable.GetInt(8816), StringTable.GetText(14398));
            this.playerAndToCpu2ImageList.Images.SetKeyName(ConstantTable.GetInt(8820), StringTable.GetText(14419));
            //
            // vehicleToPlayerComboBox
            //
            this.vehicleToPlayerComboBox.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(8824);
            this.vehicleToPlayerComboBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8828), (System.Drawing.FontStyle)ConstantTable.GetInt(8832), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8836), (byte)ConstantTable.GetInt(8840));
            this.vehicleToPlayerComboBox.FormattingEnabled = ConstantTable.GetInt(8844) != 0;
            this.vehicleToPlayerComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(8848), ConstantTable.GetInt(8852));
            this.vehicleToPlayerComboBox.Name = StringTable.GetText(14428);
            this.vehicleToPlayerComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(8856), ConstantTable.GetInt(8860));
            this.vehicleToPlayerComboBox.TabIndex = ConstantTable.GetInt(8864);
            this.toolTip.SetToolTip(this.vehicleToPlayerComboBox, StringTable.GetText(14459));
            this.vehicleToPlayerComboBox.SelectedIndexChanged += new System.EventHandler(this.VehicleToPlayerComboBox_SelectedIndexChanged);
            //
            // toPlayerLabel
            //
            this.toPlayerLabel.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8868), (System.Drawing.FontStyle)ConstantTable.GetInt(8872), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8876), (byte)ConstantTable.GetInt(8880));
            this.toPlayerLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(8884), ConstantTable.GetInt(8888));
            this.toPlayerLabel.Name = StringTable.GetText(9359);
            this.toPlayerLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(8892), ConstantTable.GetInt(8896));
            this.toPlayerLabel.TabIndex = ConstantTable.GetInt(8900);
            this.toPlayerLabel.Text = StringTable.GetText(14518);
            //
            // toCpuGroupBox
            //
            this.toCpuGroupBox.Controls.Add(this.carPoolLabel);
            this.toCpuGroupBox.Controls.Add(this.toCpu12Button);
            this.toCpuGroupBox.Controls.Add(this.addToCpuButton);
            this.toCpuGroupBox.Controls.Add(this.toCpu13Button);
            this.toCpuGroupBox.Controls.Add(this.blackToCpuButton);
            this.toCpuGroupBox.Controls.Add(this.toCpu15Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu11Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu7Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu5Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu14Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu6Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu8Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu3Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu1Button);
            this.toCpuGroupBox.Controls.Add(this.toCpu9Button);
            this.toCpuGroupBox.Controls.Add(this.dangerLabel);
            this.toCpuGroupBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8904), (System.Drawing.FontStyle)ConstantTable.GetInt(8908), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8912), (byte)ConstantTable.GetInt(8916));
            this.toCpuGroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(8920), ConstantTable.GetInt(8924));
            this.toCpuGroupBox.Name = StringTable.GetText(14718);
            this.toCpuGroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(8928), ConstantTable.GetInt(8932));
            this.toCpuGroupBox.TabIndex = ConstantTable.GetInt(8936);
            this.toCpuGroupBox.TabStop = ConstantTable.GetInt(8940) != 0;
            this.toCpuGroupBox.Text = StringTable.GetText(14735);
            //
            // carPoolLabel
            //
            this.carPoolLabel.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(8944), (System.Drawing.FontStyle)ConstantTable.GetInt(8948), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(8952), (byte)ConstantTable.GetInt(8956));
            this.carPoolLabel.ForeColor = System.Drawing.Color.Blue;
            this.carPoolLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(8960), ConstantTable.GetInt(8964));
            this.carPoolLabel.Name = StringTable.GetText(14800);
            this.carPoolLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(8968), ConstantTable.GetInt(8972));
            this.carPoolLabel.TabIndex = ConstantTable.GetInt(8976);
            this.carPoolLabel.Text = StringTable.GetText(14833);
            this.carPoolLabel.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(8980);
            this.carPoolLabel.Visible = ConstantTable.GetInt(8984) != 0;
            //
            // toCpu12Button
            //
            this.toCpu12Button.ImageKey = StringTable.GetText(13533);
            this.toCpu12Button.ImageList = this.toCpuImageList;
            this.toCpu12Button.Location = new System.Drawing.Point(ConstantTable.GetInt(8988), ConstantTable.GetInt(8992));
            this.toCpu12Button.Name = StringTable.GetText(14894);
            this.toCpu12Button.Size = new System.Drawing.Size(ConstantTable.GetInt(8996), ConstantTable.GetInt(9000));
            this.toCpu12Button.TabIndex = ConstantTable.GetInt(9004);
            this.toolTip.SetToolTip(this.toCpu12Button, StringTable.GetText(14915));
            this.toCpu12Button.UseVisualStyleBackColor = ConstantTable.GetInt(9008) != 0;
            this.toCpu12Button.Click += new System.EventHandler(this.ToCpu12Button_Click);
            //
            // addToCpuButton
            //
            this.addToCpuButton.AutoEllipsis = ConstantTable.GetInt(9012) != 0;
            this.addToCpuButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9016), (System.Drawing.FontStyle)ConstantTable.GetInt(9020), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9024), (byte)ConstantTable.GetInt(9028));
            this.addToCpuButton.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9032);
            this.addToCpuButton.ImageKey = StringTable.GetText(14419);
            this.addToCpuButton.ImageList = this.playerAndToCpu2ImageList;
            this.addToCpuButton.Location = new System.Drawing.Point(ConstantTable.GetInt(9036), ConstantTable.GetInt(9040));
            this.addToCpuButton.Name = StringTable.GetText(14956);
            this.addToCpuButton.Size = new System.Drawing.Size(ConstantTable.GetInt(9044), ConstantTable.GetInt(9048));
            this.addToCpuButton.TabIndex = ConstantTable.GetInt(9052);
            this.addToCpuButton.Text = StringTable.GetText(14973);
            this.addToCpuButton.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9056);
            this.toolTip.SetToolTip(this.addToCpuButton, StringTable.GetText(15060));
            this.addToCpuButton.UseVisualStyleBackColor = ConstantTable.GetInt(9060) != 0;
            this.addToCpuButton.Click += new System.EventHandler(this.AddToCpuButton_Click);
            //
            // toCpu13Button
            //
            this.toCpu13Button.ImageKey = StringTable.GetText(13533);
            this.toCpu13Button.ImageList = this.toCpuImageList;
            this.toCpu13Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9064), ConstantTable.GetInt(9068));
            this.toCpu13Button.Name = StringTable.GetText(15135);
            this.toCpu13Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9072), ConstantTable.GetInt(9076));
            this.toCpu13Button.TabIndex = ConstantTable.GetInt(9080);
            this.toolTip.SetToolTip(this.toCpu13Button, StringTable.GetText(14915));
            this.toCpu13Button.UseVisualStyleBackColor = ConstantTable.GetInt(9084) != 0;
            this.toCpu13Button.Click += new System.EventHandler(this.ToCpu13Button_Click);
            //
            // blackToCpuButton
            //
            this.blackToCpuButton.AutoEllipsis = ConstantTable.GetInt(9088) != 0;
            this.blackToCpuButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9092), (System.Drawing.FontStyle)ConstantTable.GetInt(9096), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9100), (byte)ConstantTable.GetInt(9104));
            this.blackToCpuButton.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9108);
            this.blackToCpuButton.ImageKey = StringTable.GetText(14419);
            this.blackToCpuButton.ImageList = this.playerAndToCpu2ImageList;
            this.blackToCpuButton.Location = new System.Drawing.Point(ConstantTable.GetInt(9112), ConstantTable.GetInt(9116));
            this.blackToCpuButton.Name = StringTable.GetText(15156);
            this.blackToCpuButton.Size = new System.Drawing.Size(ConstantTable.GetInt(9120), ConstantTable.GetInt(9124));
            this.blackToCpuButton.TabIndex = ConstantTable.GetInt(9128);
            this.blackToCpuButton.Text = StringTable.GetText(14973);
            this.blackToCpuButton.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9132);
            this.toolTip.SetToolTip(this.blackToCpuButton, StringTable.GetText(15060));
            this.blackToCpuButton.UseVisualStyleBackColor = ConstantTable.GetInt(9136) != 0;
            this.blackToCpuButton.Click += new System.EventHandler(this.BlackToCpuButton_Click);
            //
            // toCpu15Button
            //
            this.toCpu15Button.ImageKey = StringTable.GetText(13533);
            this.toCpu15Button.ImageList = this.toCpuImageList;
            this.toCpu15Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9140), ConstantTable.GetInt(9144));
            this.toCpu15Button.Name = StringTable.GetText(15173);
            this.toCpu15Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9148), ConstantTable.GetInt(9152));
            this.toCpu15Button.TabIndex = ConstantTable.GetInt(9156);
            this.toolTip.SetToolTip(this.toCpu15Button, StringTable.GetText(14915));
            this.toCpu15Button.UseVisualStyleBackColor = ConstantTable.GetInt(9160) != 0;
            this.toCpu15Button.Click += new System.EventHandler(this.ToCpu15Button_Click);
            //
            // toCpu11Button
            //
            this.toCpu11Button.AutoEllipsis = ConstantTable.GetInt(9164) != 0;
            this.toCpu11Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9168), (System.Drawing.FontStyle)ConstantTable.GetInt(9172), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9176), (byte)ConstantTable.GetInt(9180));
            this.toCpu11Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9184);
            this.toCpu11Button.ImageKey = StringTable.GetText(14419);
            this.toCpu11Button.ImageList = this.playerAndToCpu2ImageList;
            this.toCpu11Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9188), ConstantTable.GetInt(9192));
            this.toCpu11Button.Name = StringTable.GetText(15194);
            this.toCpu11Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9196), ConstantTable.GetInt(9200));
            this.toCpu11Button.TabIndex = ConstantTable.GetInt(9204);
            this.toCpu11Button.Text = StringTable.GetText(14973);
            this.toCpu11Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9208);
            this.toolTip.SetToolTip(this.toCpu11Button, StringTable.GetText(15060));
            this.toCpu11Button.UseVisualStyleBackColor = ConstantTable.GetInt(9212) != 0;
            this.toCpu11Button.Click += new System.EventHandler(this.ToCpu11Button_Click);
            //
            // toCpu7Button
            //
            this.toCpu7Button.ImageKey = StringTable.GetText(13533);
            this.toCpu7Button.ImageList = this.toCpuImageList;
            this.toCpu7Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9216), ConstantTable.GetInt(9220));
            this.toCpu7Button.Name = StringTable.GetText(15211);
            this.toCpu7Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9224), ConstantTable.GetInt(9228));
            this.toCpu7Button.TabIndex = ConstantTable.GetInt(9232);
            this.toolTip.SetToolTip(this.toCpu7Button, StringTable.GetText(14915));
            this.toCpu7Button.UseVisualStyleBackColor = ConstantTable.GetInt(9236) != 0;
            this.toCpu7Button.Click += new System.EventHandler(this.ToCpu7Button_Click);
            //
            // toCpu5Button
            //
            this.toCpu5Button.AutoEllipsis = ConstantTable.GetInt(9240) != 0;
            this.toCpu5Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9244), (System.Drawing.FontStyle)ConstantTable.GetInt(9248), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9252), (byte)ConstantTable.GetInt(9256));
            this.toCpu5Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9260);
            this.toCpu5Button.ImageKey = StringTable.GetText(14419);
            this.toCpu5Button.ImageList = this.playerAndToCpu2ImageList;
            this.toCpu5Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9264), ConstantTable.GetInt(9268));
            this.toCpu5Button.Name = StringTable.GetText(15232);
            this.toCpu5Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9272), ConstantTable.GetInt(9276));
            this.toCpu5Button.TabIndex = ConstantTable.GetInt(9280);
            this.toCpu5Button.Text = StringTable.GetText(14973);
            this.toCpu5Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9284);
            this.toolTip.SetToolTip(this.toCpu5Button, StringTable.GetText(15060));
            this.toCpu5Button.UseVisualStyleBackColor = ConstantTable.GetInt(9288) != 0;
            this.toCpu5Button.Click += new System.EventHandler(this.ToCpu5Button_Click);
            //
            // toCpu14Button
            //
            this.toCpu14Button.ImageKey = StringTable.GetText(13533);
            this.toCpu14Button.ImageList = this.toCpuImageList;
            this.toCpu14Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9292), ConstantTable.GetInt(9296));
            this.toCpu14Button.Name = StringTable.GetText(15249);
            this.toCpu14Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9300), ConstantTable.GetInt(9304));
            this.toCpu14Button.TabIndex = ConstantTable.GetInt(9308);
            this.toolTip.SetToolTip(this.toCpu14Button, StringTable.GetText(14915));
            this.toCpu14Button.UseVisualStyleBackColor = ConstantTable.GetInt(9312) != 0;
            this.toCpu14Button.Click += new System.EventHandler(this.ToCpu14Button_Click);
            //
            // toCpu6Button
            //
            this.toCpu6Button.AutoEllipsis = ConstantTable.GetInt(9316) != 0;
            this.toCpu6Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9320), (System.Drawing.FontStyle)ConstantTable.GetInt(9324), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9328), (byte)ConstantTable.GetInt(9332));
            this.toCpu6Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9336);
            this.toCpu6Button.ImageKey = StringTable.GetText(14419);
            this.toCpu6Button.ImageList = this.playerAndToCpu2ImageList;
            this.toCpu6Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9340), ConstantTable.GetInt(9344));
            this.toCpu6Button.Name = StringTable.GetText(15270);
            this.toCpu6Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9348), ConstantTable.GetInt(9352));
            this.toCpu6Button.TabIndex = ConstantTable.GetInt(9356);
            this.toCpu6Button.Text = StringTable.GetText(14973);
            this.toCpu6Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9360);
            this.toolTip.SetToolTip(this.toCpu6Button, StringTable.GetText(15060));
            this.toCpu6Button.UseVisualStyleBackColor = ConstantTable.GetInt(9364) != 0;
            this.toCpu6Button.Click += new System.EventHandler(this.ToCpu6Button_Click);
            //
            // toCpu8Button
            //
            this.toCpu8Button.ImageKey = StringTable.GetText(13533);
            this.toCpu8Button.ImageList = this.toCpuImageList;
            this.toCpu8Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9368), ConstantTable.GetInt(9372));
            this.toCpu8Button.Name = StringTable.GetText(15287);
            this.toCpu8Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9376), ConstantTable.GetInt(9380));
            this.toCpu8Button.TabIndex = ConstantTable.GetInt(9384);
            this.toolTip.SetToolTip(this.toCpu8Button, StringTable.GetText(14915));
            this.toCpu8Button.UseVisualStyleBackColor = ConstantTable.GetInt(9388) != 0;
            this.toCpu8Button.Click += new System.EventHandler(this.ToCpu8Button_Click);
            //
            // toCpu3Button
            //
            this.toCpu3Button.AutoEllipsis = ConstantTable.GetInt(9392) != 0;
            this.toCpu3Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9396), (System.Drawing.FontStyle)ConstantTable.GetInt(9400), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9404), (byte)ConstantTable.GetInt(9408));
            this.toCpu3Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9412);
            this.toCpu3Button.ImageKey = StringTable.GetText(14419);
            this.toCpu3Button.ImageList = this.playerAndToCpu2ImageList;
            this.toCpu3Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9416), ConstantTable.GetInt(9420));
            this.toCpu3Button.Name = StringTable.GetText(15308);
            this.toCpu3Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9424), ConstantTable.GetInt(9428));
            this.toCpu3Button.TabIndex = ConstantTable.GetInt(9432);
            this.toCpu3Button.Text = StringTable.GetText(14973);
            this.toCpu3Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9436);
            this.toolTip.SetToolTip(this.toCpu3Button, StringTable.GetText(15060));
            this.toCpu3Button.UseVisualStyleBackColor = ConstantTable.GetInt(9440) != 0;
            this.toCpu3Button.Click += new System.EventHandler(this.ToCpu3Button_Click);
            //
            // toCpu1Button
            //
            this.toCpu1Button.ImageKey = StringTable.GetText(13533);
            this.toCpu1Button.ImageList = this.toCpuImageList;
            this.toCpu1Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9444), ConstantTable.GetInt(9448));
            this.toCpu1Button.Name = StringTable.GetText(15325);
            this.toCpu1Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9452), ConstantTable.GetInt(9456));
            this.toCpu1Button.TabIndex = ConstantTable.GetInt(9460);
            this.toolTip.SetToolTip(this.toCpu1Button, StringTable.GetText(14915));
            this.toCpu1Button.UseVisualStyleBackColor = ConstantTable.GetInt(9464) != 0;
            this.toCpu1Button.Click += new System.EventHandler(this.ToCpu1Button_Click);
            //
            // toCpu9Button
            //
            this.toCpu9Button.AutoEllipsis = ConstantTable.GetInt(9468) != 0;
            this.toCpu9Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9472), (System.Drawing.FontStyle)ConstantTable.GetInt(9476), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9480), (byte)ConstantTable.GetInt(9484));
            this.toCpu9Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9488);
            this.toCpu9Button.ImageKey = StringTable.GetText(14419);
            this.toCpu9Button.ImageList = this.playerAndToCpu2ImageList;
            this.toCpu9Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9492), ConstantTable.GetInt(9496));
            this.toCpu9Button.Name = StringTable.GetText(15346);
            this.toCpu9Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9500), ConstantTable.GetInt(9504));
            this.toCpu9Button.TabIndex = ConstantTable.GetInt(9508);
            this.toCpu9Button.Text = StringTable.GetText(14973);
            this.toCpu9Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9512);
            this.toolTip.SetToolTip(this.toCpu9Button, StringTable.GetText(15060));
            this.toCpu9Button.UseVisualStyleBackColor = ConstantTable.GetInt(9516) != 0;
            this.toCpu9Button.Click += new System.EventHandler(this.ToCpu9Button_Click);
            //
            // dangerLabel
            //
            this.dangerLabel.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9520), (System.Drawing.FontStyle)ConstantTable.GetInt(9524), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9528), (byte)ConstantTable.GetInt(9532));
            this.dangerLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(9536), ConstantTable.GetInt(9540));
            this.dangerLabel.Name = StringTable.GetText(9180);
            this.dangerLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(9544), ConstantTable.GetInt(9548));
            this.dangerLabel.TabIndex = ConstantTable.GetInt(9552);
            this.dangerLabel.Text = StringTable.GetText(15363);
            //
            // toCpu2GroupBox
            //
            this.toCpu2GroupBox.Controls.Add(this.copyToCpu2UpgradesButton);
            this.toCpu2GroupBox.Controls.Add(this.texturePathComboBox);
            this.toCpu2GroupBox.Controls.Add(this.texturePathLabel);
            this.toCpu2GroupBox.Controls.Add(this.blackToCpu2Button);
            this.toCpu2GroupBox.Controls.Add(this.addToCpu2Button);
            this.toCpu2GroupBox.Controls.Add(this.toCpu2Button);
            this.toCpu2GroupBox.Controls.Add(this.copyPlayerUpgradesButton);
            this.toCpu2GroupBox.Controls.Add(this.vehicleToCpu2ComboBox);
            this.toCpu2GroupBox.Controls.Add(this.toCpu2Label);
            this.toCpu2GroupBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9556), (System.Drawing.FontStyle)ConstantTable.GetInt(9560), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9564), (byte)ConstantTable.GetInt(9568));
            this.toCpu2GroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(9572), ConstantTable.GetInt(9576));
            this.toCpu2GroupBox.Name = StringTable.GetText(15559);
            this.toCpu2GroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(9580), ConstantTable.GetInt(9584));
            this.toCpu2GroupBox.TabIndex = ConstantTable.GetInt(9588);
            this.toCpu2GroupBox.TabStop = ConstantTable.GetInt(9592) != 0;
            this.toCpu2GroupBox.Text = StringTable.GetText(15576);
            //
            // copyToCpu2UpgradesButton
            //
            this.copyToCpu2UpgradesButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9596), (System.Drawing.FontStyle)ConstantTable.GetInt(9600), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9604), (byte)ConstantTable.GetInt(9608));
            this.copyToCpu2UpgradesButton.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9612);
            this.copyToCpu2UpgradesButton.ImageKey = StringTable.GetText(14419);
            this.copyToCpu2UpgradesButton.ImageList = this.playerAndToCpu2ImageList;
            this.copyToCpu2UpgradesButton.Location = new System.Drawing.Point(ConstantTable.GetInt(9616), ConstantTable.GetInt(9620));
            this.copyToCpu2UpgradesButton.Name = StringTable.GetText(15657);
            this.copyToCpu2UpgradesButton.Size = new System.Drawing.Size(ConstantTable.GetInt(9624), ConstantTable.GetInt(9628));
            this.copyToCpu2UpgradesButton.TabIndex = ConstantTable.GetInt(9632);
            this.copyToCpu2UpgradesButton.Text = StringTable.GetText(15682);
            this.copyToCpu2UpgradesButton.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9636);
            this.toolTip.SetToolTip(this.copyToCpu2UpgradesButton, StringTable.GetText(15713));
            this.copyToCpu2UpgradesButton.UseVisualStyleBackColor = ConstantTable.GetInt(9640) != 0;
            this.copyToCpu2UpgradesButton.Click += new System.EventHandler(this.CopyToCpu2UpgradesButton_Click);
            //
            // texturePathComboBox
            //
            this.texturePathComboBox.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(9644);
            this.texturePathComboBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9648), (System.Drawing.FontStyle)ConstantTable.GetInt(9652), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9656), (byte)ConstantTable.GetInt(9660));
            this.texturePathComboBox.FormattingEnabled = ConstantTable.GetInt(9664) != 0;
            this.texturePathComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(9668), ConstantTable.GetInt(9672));
            this.texturePathComboBox.Name = StringTable.GetText(15768);
            this.texturePathComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(9676), ConstantTable.GetInt(9680));
            this.texturePathComboBox.TabIndex = ConstantTable.GetInt(9684);
            this.toolTip.SetToolTip(this.texturePathComboBox, StringTable.GetText(15793));
            this.texturePathComboBox.SelectedIndexChanged += new System.EventHandler(this.TexturePathComboBox_SelectedIndexChanged);
            //
            // texturePathLabel
            //
            this.texturePathLabel.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9688), (System.Drawing.FontStyle)ConstantTable.GetInt(9692), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9696), (byte)ConstantTable.GetInt(9700));
            this.texturePathLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(9704), ConstantTable.GetInt(9708));
            this.texturePathLabel.Name = StringTable.GetText(2268);
            this.texturePathLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(9712), ConstantTable.GetInt(9716));
            this.texturePathLabel.TabIndex = ConstantTable.GetInt(9720);
            this.texturePathLabel.Text = StringTable.GetText(15878);
            this.texturePathLabel.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9724);
            //
            // blackToCpu2Button
            //
            this.blackToCpu2Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9728), (System.Drawing.FontStyle)ConstantTable.GetInt(9732), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9736), (byte)ConstantTable.GetInt(9740));
            this.blackToCpu2Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9744);
            this.blackToCpu2Button.ImageKey = StringTable.GetText(14398);
            this.blackToCpu2Button.ImageList = this.playerAndToCpu2ImageList;
            this.blackToCpu2Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9748), ConstantTable.GetInt(9752));
            this.blackToCpu2Button.Name = StringTable.GetText(15921);
            this.blackToCpu2Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9756), ConstantTable.GetInt(9760));
            this.blackToCpu2Button.TabIndex = ConstantTable.GetInt(9764);
            this.blackToCpu2Button.Text = StringTable.GetText(15956);
            this.blackToCpu2Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9768);
            this.toolTip.SetToolTip(this.blackToCpu2Button, StringTable.GetText(15999));
            this.blackToCpu2Button.UseVisualStyleBackColor = ConstantTable.GetInt(9772) != 0;
            this.blackToCpu2Button.Click += new System.EventHandler(this.BlackToCpu2Button_Click);
            //
            // addToCpu2Button
            //
            this.addToCpu2Button.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9776), (System.Drawing.FontStyle)ConstantTable.GetInt(9780), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9784), (byte)ConstantTable.GetInt(9788));
            this.addToCpu2Button.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9792);
            this.addToCpu2Button.ImageKey = StringTable.GetText(14383);
            this.addToCpu2Button.ImageList = this.playerAndToCpu2ImageList;
            this.addToCpu2Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9796), ConstantTable.GetInt(9800));
            this.addToCpu2Button.Name = StringTable.GetText(16080);
            this.addToCpu2Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9804), ConstantTable.GetInt(9808));
            this.addToCpu2Button.TabIndex = ConstantTable.GetInt(9812);
            this.addToCpu2Button.Text = StringTable.GetText(16119);
            this.addToCpu2Button.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9816);
            this.toolTip.SetToolTip(this.addToCpu2Button, StringTable.GetText(16156));
            this.addToCpu2Button.UseVisualStyleBackColor = ConstantTable.GetInt(9820) != 0;
            this.addToCpu2Button.Click += new System.EventHandler(this.AddToCpu2Button_Click);
            //
            // toCpu2Button
            //
            this.toCpu2Button.ImageKey = StringTable.GetText(13533);
            this.toCpu2Button.ImageList = this.toCpuImageList;
            this.toCpu2Button.Location = new System.Drawing.Point(ConstantTable.GetInt(9824), ConstantTable.GetInt(9828));
            this.toCpu2Button.Name = StringTable.GetText(16247);
            this.toCpu2Button.Size = new System.Drawing.Size(ConstantTable.GetInt(9832), ConstantTable.GetInt(9836));
            this.toCpu2Button.TabIndex = ConstantTable.GetInt(9840);
            this.toolTip.SetToolTip(this.toCpu2Button, StringTable.GetText(16274));
            this.toCpu2Button.UseVisualStyleBackColor = ConstantTable.GetInt(9844) != 0;
            this.toCpu2Button.Click += new System.EventHandler(this.ToCpu2Button_Click);
            //
            // copyPlayerUpgradesButton
            //
            this.copyPlayerUpgradesButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9848), (System.Drawing.FontStyle)ConstantTable.GetInt(9852), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9856), (byte)ConstantTable.GetInt(9860));
            this.copyPlayerUpgradesButton.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(9864);
            this.copyPlayerUpgradesButton.ImageKey = StringTable.GetText(14419);
            this.copyPlayerUpgradesButton.ImageList = this.playerAndToCpu2ImageList;
            this.copyPlayerUpgradesButton.Location = new System.Drawing.Point(ConstantTable.GetInt(9868), ConstantTable.GetInt(9872));
            this.copyPlayerUpgradesButton.Name = StringTable.GetText(16325);
            this.copyPlayerUpgradesButton.Size = new System.Drawing.Size(ConstantTable.GetInt(9876), ConstantTable.GetInt(9880));
            this.copyPlayerUpgradesButton.TabIndex = ConstantTable.GetInt(9884);
            this.copyPlayerUpgradesButton.Text = StringTable.GetText(16348);
            this.copyPlayerUpgradesButton.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(9888);
            this.toolTip.SetToolTip(this.copyPlayerUpgradesButton, StringTable.GetText(15713));
            this.copyPlayerUpgradesButton.UseVisualStyleBackColor = ConstantTable.GetInt(9892) != 0;
            this.copyPlayerUpgradesButton.Click += new System.EventHandler(this.CopyPlayerUpgradesButton_Click);
            //
            // vehicleToCpu2ComboBox
            //
            this.vehicleToCpu2ComboBox.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(9896);
            this.vehicleToCpu2ComboBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9900), (System.Drawing.FontStyle)ConstantTable.GetInt(9904), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9908), (byte)ConstantTable.GetInt(9912));
            this.vehicleToCpu2ComboBox.FormattingEnabled = ConstantTable.GetInt(9916) != 0;
            this.vehicleToCpu2ComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(9920), ConstantTable.GetInt(9924));
            this.vehicleToCpu2ComboBox.Name = StringTable.GetText(16377);
            this.vehicleToCpu2ComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(9928), ConstantTable.GetInt(9932));
            this.vehicleToCpu2ComboBox.TabIndex = ConstantTable.GetInt(9936);
            this.toolTip.SetToolTip(this.vehicleToCpu2ComboBox, StringTable.GetText(16402));
            this.vehicleToCpu2ComboBox.SelectedIndexChanged += new System.EventHandler(this.VehicleToCpu2ComboBox_SelectedIndexChanged);
            //
            // toCpu2Label
            //
            this.toCpu2Label.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9940), (System.Drawing.FontStyle)ConstantTable.GetInt(9944), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9948), (byte)ConstantTable.GetInt(9952));
            this.toCpu2Label.Location = new System.Drawing.Point(ConstantTable.GetInt(9956), ConstantTable.GetInt(9960));
            this.toCpu2Label.Name = StringTable.GetText(2312);
            this.toCpu2Label.Size = new System.Drawing.Size(ConstantTable.GetInt(9964), ConstantTable.GetInt(9968));
            this.toCpu2Label.TabIndex = ConstantTable.GetInt(9972);
            this.toCpu2Label.Text = StringTable.GetText(16441);
            //
            // makeDepthValueGrayCheckBox
            //
            this.makeDepthValueGrayCheckBox.AutoSize = ConstantTable.GetInt(9976) != 0;
            this.makeDepthValueGrayCheckBox.Checked = ConstantTable.GetInt(9980) != 0;
            this.makeDepthValueGrayCheckBox.CheckState = (System.Windows.Forms.CheckState)ConstantTable.GetInt(9984);
            this.makeDepthValueGrayCheckBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(9988), (System.Drawing.FontStyle)ConstantTable.GetInt(9992), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(9996), (byte)ConstantTable.GetInt(10000));
            this.makeDepthValueGrayCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(10004), ConstantTable.GetInt(10008));
            this.makeDepthValueGrayCheckBox.Name = StringTable.GetText(16631);
            this.makeDepthValueGrayCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(10012), ConstantTable.GetInt(10016));
            this.makeDepthValueGrayCheckBox.TabIndex = ConstantTable.GetInt(10020);
            this.makeDepthValueGrayCheckBox.Text = StringTable.GetText(16656);
            this.toolTip.SetToolTip(this.makeDepthValueGrayCheckBox, StringTable.GetText(16697));
            this.makeDepthValueGrayCheckBox.UseVisualStyleBackColor = ConstantTable.GetInt(10024) != 0;
            this.makeDepthValueGrayCheckBox.CheckedChanged += new System.EventHandler(this.MakeDepthValueGrayCheckBox_CheckedChanged);
            //
            // applyButton
            //
            this.applyButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(10028), (System.Drawing.FontStyle)ConstantTable.GetInt(10032), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(10036), (byte)ConstantTable.GetInt(10040));
            this.applyButton.ImageAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(10044);
            this.applyButton.ImageKey = StringTable.GetText(13533);
            this.applyButton.ImageList = this.playerAndToCpu2ImageList;
            this.applyButton.Location = new System.Drawing.Point(ConstantTable.GetInt(10048), ConstantTable.GetInt(10052));
            this.applyButton.Name = StringTable.GetText(16812);
            this.applyButton.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantTable.GetInt(10056);
            this.applyButton.Size = new System.Drawing.Size(ConstantTable.GetInt(10060), ConstantTable.GetInt(10064));
            this.applyButton.TabIndex = ConstantTable.GetInt(10068);
            this.applyButton.Text = StringTable.GetText(16849);
            this.applyButton.TextImageRelation = (System.Windows.Forms.TextImageRelation)ConstantTable.GetInt(10072);
            this.toolTip.SetToolTip(this.applyButton, StringTable.GetText(16884));
            this.applyButton.UseVisualStyleBackColor = ConstantTable.GetInt(10076) != 0;
            this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            //
            // SettingsForm3
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(10080), ConstantTable.GetFloat(10084));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(10088);
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(10092), ConstantTable.GetInt(10096));
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.makeDepthValueGrayCheckBox);
            this.Controls.Add(this.toCpu2GroupBox);
            this.Controls.Add(this.toCpuGroupBox);
            this.Controls.Add(this.toPlayerGroupBox);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ConstantTable.GetInt(10100);
            this.HelpButton = ConstantTable.GetInt(10104) != 0;
            this.MaximizeBox = ConstantTable.GetInt(10108) != 0;
            this.MinimizeBox = ConstantTable.GetInt(10112) != 0;
            this.Name = StringTable.GetText(16929);
            this.ShowIcon = ConstantTable.GetInt(10116) != 0;
            this.ShowInTaskbar = ConstantTable.GetInt(10120) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(10124);
            this.Text = StringTable.GetText(16956);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.SettingsForm3_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.SettingsForm3_Activated);
            this.Load += new System.EventHandler(this.SettingsForm3_Load);
            this.Enter += new System.EventHandler(this.SettingsForm3_Enter);
            this.toPlayerGroupBox.ResumeLayout(ConstantTable.GetInt(10128) != 0);
            this.toPlayerGroupBox.PerformLayout();
            this.toCpuGroupBox.ResumeLayout(ConstantTable.GetInt(10132) != 0);
            this.toCpu2GroupBox.ResumeLayout(ConstantTable.GetInt(10136) != 0);
            this.ResumeLayout(ConstantTable.GetInt(10140) != 0);
            this.PerformLayout();
        }
    }
}
