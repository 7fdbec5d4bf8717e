/*
 * Handles input and UI events for a settings panel hosted in a user control. Clicking a
 * key-binding TextBox or Button makes it the capture target (LastTextBox or LastButton) and starts
 * the shared SavedButtonTimer. While a target is set, key-down and mouse-wheel events on that same
 * control rewrite its text from KeyAllKeys, and TimerEventProcessor clears both targets so capture
 * stops. A quick-message list is edited through MSGHotKeyButton and MessageTextBox, with IsAddMSG
 * switching between add and update as the selection changes. Other handlers cycle mode buttons,
 * set or reset colours, pick paths, keep the draw checkboxes in step, map scroll position to a
 * menu button and notify running processes after UpdateConfig.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using static Module1;
using System.Runtime.ExceptionServices;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {
        // Events
        private static void TimerEventProcessor(object sender, EventArgs args)
        {
            // Ends capture: stopping the timer makes it fire once, and clearing both targets makes
            // the KeyDown, MouseWheel and HotKeyButton handlers ignore input until another binding
            // control is clicked.
            SavedButtonTimer.Stop();
            LastButton = null;
            LastTextBox = null;
        }

        /// <summary>
        /// Arms capture for the clicked control. Its text is set from KeyAllKeys(2), except that
        /// when latestkeycount is 1 and the left button was used the text is blanked, so a plain
        /// left click clears the binding. Only the matching field is set, so a click on a TextBox
        /// leaves LastButton as it was until the timer clears it.
        /// </summary>
        private void VKeyText_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.GetType() == typeof(TextBox))
            {
                var item = (TextBox)sender;

                item.Text = KeyAllKeys(2);

                if (latestkeycount == 1 && e.Button == MouseButtons.Left) // Clear Bind
                    item.Text = string.Empty;
                else
                    item.Text = KeyAllKeys(2);

                LastTextBox = item;
            }
            else if (sender.GetType() == typeof(Button))
            {
                var item = (Button)sender;
                item.Text = KeyAllKeys(2);

                if (latestkeycount == 1 && e.Button == MouseButtons.Left) // Clear Bind
                    item.Text = string.Empty;
                else
                    item.Text = KeyAllKeys(2);

                LastButton = item;
            }

            // Gives the shared timer a 5000 ms interval and starts it; TimerEventProcessor then
            // stops it and clears the capture targets.
            SavedButtonTimer.Interval = 5000;
            SavedButtonTimer.Start();
        }

        /// <summary>
        /// Acts only on the control that is currently the capture target, and writes text only when
        /// that control is a Button. The text becomes the wheel direction, prefixed with
        /// KeyAllKeys(1) and " + " when that result is not empty.
        /// </summary>
        private void VKeyText_MouseWheel(object sender, MouseEventArgs e)
        {
            if (LastButton != null || LastTextBox != null)
            {
                if (sender == LastButton || sender == LastTextBox)
                {
                    // Mono raises MouseWheel with a plain MouseEventArgs.
                    if (e is HandledMouseEventArgs handled)
                        handled.Handled = true;
                    string tempmod;
                    if (sender.GetType() == typeof(Button))
                    {
                        var item = (Button)sender;

                        if (KeyAllKeys(1) != "")
                            tempmod = KeyAllKeys(1) + " + ";
                        else
                            tempmod = "";

                        // Delta / 120 is integer division, so one notch gives ±1: a Delta of -120
                        // gives "WheelDown". A Delta of 240 gives 2, and 60 gives 0, so both leave
                        // the text unchanged.
                        if (e.Delta / 120 == -1)
                            item.Text = tempmod + "WheelDown";
                        else if (e.Delta / 120 == 1)
                            item.Text = tempmod + "WheelUp";
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the capture target's text from the keys now held. KeyAllKeys gets 2, or 1 for
        /// A_SelfCastKeyB and A_AutoCastKeyB. When the text already holds a wheel binding, only the
        /// modifier prefix is rebuilt and the direction is kept. For example, pressing a modifier
        /// after scrolling up turns "WheelUp" into the prefix plus "WheelUp" and does not replace
        /// it.
        /// </summary>
        private void VKeyText_KeyDown(object sender, KeyEventArgs e)
        {
            if (LastButton != null || LastTextBox != null)
            {
                if (sender == LastButton || sender == LastTextBox)
                {
                    int index = 2;

                    if (sender == A_SelfCastKeyB || sender == A_AutoCastKeyB)
                        index = 1;

                    if (sender.GetType() == typeof(TextBox))
                    {
                        var item = (TextBox)sender;

                        if (item.Text.Contains("WheelDown") || item.Text.Contains("WheelUp"))
                        {
                            string tempmod = KeyAllKeys(1) != "" ? KeyAllKeys(1) + " + " : "";
                            // WheelDown is tested first, so text that somehow names both
                            // directions keeps WheelDown.
                            if (item.Text.Contains("WheelDown"))
                                item.Text = tempmod + "WheelDown";
                            else
                                item.Text = tempmod + "WheelUp";
                        }
                        else
                            item.Text = KeyAllKeys(index);
                    }
                    else if (sender.GetType() == typeof(Button))
                    {
                        var item = (Button)sender;

                        if (item.Text.Contains("WheelDown") || item.Text.Contains("WheelUp"))
                        {
                            string tempmod = KeyAllKeys(1) != "" ? KeyAllKeys(1) + " + " : "";
                            if (item.Text.Contains("WheelDown"))
                                item.Text = tempmod + "WheelDown";
                            else
                                item.Text = tempmod + "WheelUp";
                        }
                        else
                            item.Text = KeyAllKeys(index);
                    }
                }
            }
        }

        /// <summary>
        /// The result always goes to MSGHotKeyButton, whichever control raised the event; the
        /// sender only has to match a capture target.
        /// </summary>
        private void HotKeyButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (LastButton != null || LastTextBox != null)
            {
                if (sender == LastButton || sender == LastTextBox)
                {
                    MSGHotKeyButton.Text = KeyAllKeys(2);
                }
            }
        }

        /// <summary>
        /// Applies WFEForm's colour scheme to the given control and to its direct children. Panels
        /// go through UpdatePanelColours and every other child through UpdateControlColours. The
        /// exact type test sends classes derived from Panel down the second branch.
        /// </summary>
        public void UpdateColours(UserControl form)
        {
            form.BackColor = WFEForm.m_FormColour.m_back;

            foreach (Control control in form.Controls)
            {
                if (control.GetType() == typeof(Panel))
                {
                    WFEForm.UpdatePanelColours((Panel)control);
                }
                else
                {
                    WFEForm.UpdateControlColours(control);
                }
            }
        }

        /// <summary>
        /// In add mode, appends a row with the hot key in the first column and the message in the
        /// second. Otherwise it overwrites both columns of the first selected row in place.
        /// IsAddMSG comes from MSGList_SelectedIndexChanged, which turns it off only while a row is
        /// selected. Both editors are emptied afterwards.
        /// </summary>
        private void AddQuickMSG_Click(object sender, EventArgs e)
        {
            if (IsAddMSG == true)
            {
                listViewItem = new ListViewItem(MSGHotKeyButton.Text);
                listViewItem.SubItems.Add(MessageTextBox.Text);
                MSGList.Items.Add(listViewItem);
            }
            else
            {
                var index = MSGList.FocusedItem.Index;

                MSGList.SelectedItems[0].SubItems[0].Text = MSGHotKeyButton.Text;
                MSGList.SelectedItems[0].SubItems[1].Text = MessageTextBox.Text;
            }

            MSGHotKeyButton.Text = "";
            MessageTextBox.Text = "";
        }

        /// <summary>
        /// Keeps the editors, the Delete button and the add/update mode in step with the selection.
        /// With a row selected, Delete is enabled, the row is loaded into the editors, and the add
        /// button is relabelled through GetXMLText for updating. With no selection, the editors are
        /// cleared and add mode is restored.
        /// </summary>
        private void MSGList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeleteQuickMSG_Button.Enabled = MSGList.SelectedItems.Count > 0;

            if (DeleteQuickMSG_Button.Enabled == true)
            {
                MSGHotKeyButton.Text = MSGList.SelectedItems[0].SubItems[0].Text;
                MessageTextBox.Text = MSGList.SelectedItems[0].SubItems[1].Text;

                AddQuickMSG_Button.Text = GetXMLText("UpdateText", "Update:", pLanguageText);
                IsAddMSG = false;
            }
            else
            {
                MSGHotKeyButton.Text = "";
                MessageTextBox.Text = "";

                IsAddMSG = true;
                AddQuickMSG_Button.Text = GetXMLText("MSGAddL", "Add:", pLanguageText);
            }
        }

        private void MSGList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The header background and text use WFEForm's list-view header colours; each brush is
            // disposed as soon as its single draw call ends.
            using (SolidBrush brush = new SolidBrush(WFEForm.m_ListViewHeaderColour.m_back))
                e.Graphics.FillRectangle(brush, e.Bounds);

            using (SolidBrush brush = new SolidBrush(WFEForm.m_ListViewHeaderColour.m_text))
                e.Graphics.DrawString(e.Header.Text, e.Font, brush, e.Bounds);
        }

        private void MSGList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Only headers are custom-painted; rows and sub-items fall back to the default
            // renderer.
            e.DrawDefault = true;
        }

        private void MSGList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void DeleteQuickMSG_Click(object sender, EventArgs e)
        {
             // Removes the selected item; the button is enabled only while one is selected.
             var index = MSGList.SelectedItems[0].Index;

             MSGList.Items.RemoveAt(index);
        }

        /// <summary>
        /// Cycles a mode button's text. Un_MoveCameraB goes Off, Always, On Key, then Off again;
        /// every other button alternates between Off and On. Any unrecognised text is reset to Off.
        /// </summary>
        private void ChangeButtonMode(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Button))
            {
                Button item = (Button)sender;
                string state = item.Text;

                if (sender == Un_MoveCameraB)
                {
                    if (state != "Off" && state != "Always" && state != "On Key")
                        item.Text = "Off";
                    else
                    if (state == "Off")
                    {
                        item.Text = "Always";
                        // For Un_MoveCameraB, SetButtonState runs only on the steps into Always
                        // and back into Off, not on the step into On Key or on a reset from
                        // unknown text.
                        SetButtonState(item);

                    }
                    else if (state == "Always")
                        item.Text = "On Key";
                    else
                    if (state == "On Key")
                    {
                        item.Text = "Off";
                        SetButtonState(item);
                    }
                }
                else
                {
                    if (state != "Off" && state != "On")
                        item.Text = "Off";
                    else
                    if (state == "Off")
                        item.Text = "On";
                    else
                    if (state == "On")
                        item.Text = "Off";

                    // For the two-state buttons, SetButtonState runs after every change, resets
                    // included.
                    SetButtonState(item);
                }
            }
        }

        /// <summary>
        /// The dialog opens before the sender type is checked. Cancelling leaves the colour as it
        /// was, and a sender that is not a Button receives nothing.
        /// </summary>
        private void ColourPickerSetColour(object sender, EventArgs e)
        {
            if (ColorPicker.ShowDialog() == DialogResult.OK)
            {
                if (sender.GetType() == typeof(Button))
                {
                    var item = (Button)sender;
                    item.BackColor = ColorPicker.Color;
                }
            }
        }

        /// <summary>
        /// Each clear or reset button restores its partner colour button to a fixed ARGB integer
        /// passed to Color.FromArgb, and several partners share the same value. A sender not listed
        /// here changes nothing.
        /// </summary>
        private void ColourPickerClearColour(object sender, EventArgs e)
        {
            if (sender == CUI_TextColourClear_B)
                CUI_TextColour_B.BackColor = Color.FromArgb(-1);
            else if (sender == CUI_ShadowColourClear_B)
                CUI_ShadowColour_B.BackColor = Color.FromArgb(-1);
            else
            if (sender == ResetYHPCButton)
                HealthBarColourButton.BackColor = Color.FromArgb(-16711936);
            else
            if (sender == ResetAHPCButton)
                AllyHPBarColourButton.BackColor = Color.FromArgb(-16711936);
            else
            if (sender == ResetEHPCButton)
                EnemyHPBarColourButton.BackColor = Color.FromArgb(-16711936);
            else
            if (sender == ResetNAHPCButton)
                AggressiveHPBarColourButton.BackColor = Color.FromArgb(-16711936);
            else
            if (sender == ResetNPHPCButton)
                PassiveHPBarColourButton.BackColor = Color.FromArgb(-16711936);
            else
            if (sender == ResetAttackIndicatorColourButton)
                AttackIndicatorColourButton.BackColor = Color.FromArgb(-16711681);
            else
            if (sender == ResetSpellAoEIndicatorColourButton)
                SpellAoEIndicatorColourButton.BackColor = Color.FromArgb(-16711681);
            else
            if (sender == ResetSightIndicatorColourButton)
                SightIndicatorColourButton.BackColor = Color.FromArgb(-16711681);
            else
            if (sender == ResetMPCButton)
                ManaBarColourButton.BackColor = Color.FromArgb(-16776961);
            else
            if (sender == ResetManaTextColourB)
                ManaTextColourB.BackColor = Color.FromArgb(-16776961);
            else
            if (sender == ResetHealthTextColourB)
                HealthTextColourB.BackColor = Color.FromArgb(0);
            else
            if (sender == DD_PhysColourClearB)
                DD_PhysColourB.BackColor = Color.FromArgb(-65536);
            else
            if (sender == DD_MagicalColourClearB)
                DD_MagicalColourB.BackColor = Color.FromArgb(-16776961);
        }

        private void OpenFileDialogButton_Click(object sender, EventArgs e)
        {
            // The dialog starts in the folder of the current path only when it is not blank.
            if (String.IsNullOrWhiteSpace(GamePathTextBox.Text) == false)
                FileBrowserDialog.InitialDirectory = System.IO.Path.GetDirectoryName(GamePathTextBox.Text);

            if (FileBrowserDialog.ShowDialog() == DialogResult.OK)
                GamePathTextBox.Text = FileBrowserDialog.FileName;
        }

        /// <summary>
        /// Opens the folder picker at the current path when it is not blank, and writes the choice
        /// back only on OK.
        /// </summary>
        private void AddLibPathButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(AddLibPathTextBox.Text) == false)
                FolderBrowserDialog.SelectedPath = AddLibPathTextBox.Text;

            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
                AddLibPathTextBox.Text = FolderBrowserDialog.SelectedPath;
        }

        private void VKeyText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Marking Tab as an input key lets it reach KeyDown and be captured as a binding
                // instead of moving focus.
                e.IsInputKey = true;
            }
        }

        private void DD_DrawOptions_CheckedChanged(object sender, EventArgs e)
        {
            // DrawAll sets all three options to its own state. Any single change sets DrawAll to
            // the AND of the three. Each write raises this handler again, so DrawAll's state is
            // kept first, and a DrawAll that a single option cleared leaves the three as they are.
            bool drawAll = DD_DrawAllCB.Checked;
            if (sender == DD_DrawAllCB)
            {
                // Example: with all three checked, unchecking Ally sets DrawAll to false. The
                // nested DrawAll call then sees drawAll false and Ally false, so the test fails
                // and Enemy and My stay checked.
                if (drawAll || DD_DrawAllyCB.Checked && DD_DrawEnemyCB.Checked && DD_DrawMyCB.Checked)
                {
                    DD_DrawAllyCB.Checked = drawAll;
                    DD_DrawEnemyCB.Checked = drawAll;
                    DD_DrawMyCB.Checked = drawAll;
                }
            }
            else
            {
                DD_DrawAllCB.Checked = DD_DrawAllyCB.Checked && DD_DrawEnemyCB.Checked && DD_DrawMyCB.Checked;
            }
        }

        /// <summary>
        /// A single document shared by every ChildForm instance.
        /// </summary>
        public static XmlDocument xmlDoc = new XmlDocument();

        /// <summary>
        /// Static, so every ChildForm instance shares one capture window.
        /// </summary>
        public static Timer SavedButtonTimer = new Timer();

        /// <summary>
        /// Selects the menu button whose section contains the scroll offset. Each section runs from
        /// its label's Y up to, but not including, the next label's Y. For example, an offset equal
        /// to HotkeysMenuLabelY selects HotKeysButton. Offsets below KeyBindsMenuLabelY select
        /// nothing. SetScrollBarPosition is always passed false.
        /// </summary>
        private void UpdateScrollData(int scrollval)
        {
            if (scrollval >= KeyBindsMenuLabelY && scrollval < HotkeysMenuLabelY)
                mainForm.SetScrollBarPosition(mainForm.KeyBindsMenuButton, false);
            else
            if (scrollval >= HotkeysMenuLabelY && scrollval < SettingsMenuLabelY)
                mainForm.SetScrollBarPosition(mainForm.HotKeysButton, false);
            else
            if (scrollval >= SettingsMenuLabelY && scrollval < InterfaceMenuLabelY)
                mainForm.SetScrollBarPosition(mainForm.SettingsMenuButton, false);
            else
            if (scrollval >= InterfaceMenuLabelY && scrollval < MessagesMenuLabelY)
                mainForm.SetScrollBarPosition(mainForm.InterfaceMenuButton, false);
            else
            if (scrollval >= MessagesMenuLabelY && scrollval < LauncherMenuLabelY)
                mainForm.SetScrollBarPosition(mainForm.QuickMessageMenuButton, false);
            else
            if (scrollval >= LauncherMenuLabelY && scrollval < CreditsLocationY)
                mainForm.SetScrollBarPosition(mainForm.LauncherMenuButton, false);
            else
            if (scrollval >= CreditsLocationY)
                mainForm.SetScrollBarPosition(mainForm.CreditsButton, false);
        }

        private void ChildForm_Scroll(object sender, ScrollEventArgs e)
        {
            UpdateScrollData(e.NewValue);
        }

        private void ChildForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // Reads the control's current vertical scroll position rather than a value carried by
            // the event.
            UpdateScrollData(this.VerticalScroll.Value);
        }

        /// <summary>
        /// Runs UpdateConfig first, so the settings are written before anything is notified. It
        /// then posts message 0x1000 with wParam 0x101 to the main window of each running process.
        /// Processes with no main window have a zero handle and are skipped. PostMessageA queues
        /// the message without waiting, and each Process object is disposed after use.
        /// </summary>
        private void RefreshGraphicsSettings_Click(object sender, EventArgs e)
        {
            UpdateConfig();

            var clients = Process.GetProcesses();

            for (int i = 0; i < clients.Length; i++)
            {
                unsafe
                {
                    IntPtr handle = clients[i].MainWindowHandle;
                    void* window = handle.ToPointer();
                    if (window != null)
                        PostMessageA((HWND__*)window, 0x1000, 0x101, 0);
                }
                clients[i].Dispose();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On the disposing path, base.Dispose(true) runs even if DisposeComponents throws, and
            // the return keeps base.Dispose from being called a second time. The finalizer path
            // only calls base.Dispose(false).
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
