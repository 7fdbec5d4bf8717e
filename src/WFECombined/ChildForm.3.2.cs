using System;
using System.Collections;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {        
        /// <summary>
        /// Runs managed cleanup only when disposing is true; the finally block makes sure the base
        /// class is disposed even if releasing the designer components throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool UpdateStyle()
        {
            // Tries the user style file first and falls back to the default style file only when
            // the first load reports failure; the result is true if either file was applied.
            bool flag = this.UpdateStyle(@".\WFEAppStyle.ini");
            if (!flag)
            {
                flag = this.UpdateStyle(@".\WFEAppStyleDefault.ini");
            }
            return flag;
        }

        public static XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Shared by every instance: after a capture starts, this timer clears the remembered
        /// capture target, so each binding field accepts input for 5000 ms only.
        /// </summary>
        public static Timer SavedButtonTimer = new Timer();

        /// <summary>
        /// Ends the capture window by forgetting both the last button and the last text box, so key
        /// and wheel events no longer rewrite any binding field.
        /// </summary>
        private static void TimerEventProcessor(object sender, EventArgs args)
        {
            ChildForm.SavedButtonTimer.Stop();
            ChildForm.LastButton = null;
            ChildForm.LastTextBox = null;
        }

        /// <summary>
        /// Starts a capture on a binding field and remembers it as the target that later key and
        /// wheel events may change. The field first shows the current key state from KeyAllKeys(2).
        /// </summary>
        private void VKeyText_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox textBox2;
            Button button2;
            Type typeFromHandle = typeof(TextBox);
            if (sender.GetType() == typeFromHandle)
            {
                textBox2 = (TextBox)sender;
                textBox2.Text = Module1.KeyAllKeys(2);
                // A plain left click with one key counted clears the field, so a single click
                // empties a binding instead of storing the click itself.
                if (Module1.latestkeycount == 1 && e.Button == MouseButtons.Left)
                {
                    textBox2.Text = "";
                }
                else
                {
                    textBox2.Text = Module1.KeyAllKeys(2);
                }
                ChildForm.LastTextBox = textBox2;
            }
            else
            {
                Type typeFromHandle2 = typeof(Button);
                if (sender.GetType() == typeFromHandle2)
                {
                    button2 = (Button)sender;
                    button2.Text = Module1.KeyAllKeys(2);
                    if (Module1.latestkeycount == 1 && e.Button == MouseButtons.Left)
                    {
                        button2.Text = "";
                    }
                    else
                    {
                        button2.Text = Module1.KeyAllKeys(2);
                    }
                    ChildForm.LastButton = button2;
                }
            }
            // Each click restarts the 5000 ms window, so clicking the same field again extends the
            // capture.
            ChildForm.SavedButtonTimer.Interval = 5000;
            ChildForm.SavedButtonTimer.Start();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only a button that is the current capture target takes a wheel binding; text boxes never
        /// get wheel text here. Marking the event handled keeps the wheel from also scrolling the
        /// page.
        /// </summary>
        private void VKeyText_MouseWheel(object sender, MouseEventArgs e)
        {
            if (ChildForm.LastButton != null || ChildForm.LastTextBox != null)
            {
                if (sender == ChildForm.LastButton || sender == ChildForm.LastTextBox)
                {
                    ((HandledMouseEventArgs)e).Handled = true;
                    Type typeFromHandle = typeof(Button);
                    if (sender.GetType() == typeFromHandle)
                    {
                        Button button = (Button)sender;
                        string str3 = "";
                        string str2_2 = "";
                        // When a modifier is held, the prefix reads for example "Ctrl + ", giving
                        // "Ctrl + WheelUp".
                        if (Module1.KeyAllKeys(1) != str3)
                        {
                            string str2 = " + ";
                            str2_2 = Module1.KeyAllKeys(1) + str2;
                        }
                        else
                        {
                            str2_2 = "";
                        }
                        // One wheel notch is 120 units, so Delta 120 gives 1 and Delta -120 gives
                        // -1. Notice that 1 maps to "WheelDown" and -1 to "WheelUp". Fast
                        // scrolling with Delta 240 gives 2 and leaves the text unchanged.
                        int num = e.Delta / 120;
                        if (num != -1)
                        {
                            if (num == 1)
                            {
                                button.Text = str2_2 + "WheelDown";
                            }
                        }
                        else
                        {
                            button.Text = str2_2 + "WheelUp";
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rewrites the captured field from the keys now held, but only while it is still the
        /// capture target inside the timer window.
        /// </summary>
        private void VKeyText_KeyDown(object sender, KeyEventArgs e)
        {
            if (ChildForm.LastButton != null || ChildForm.LastTextBox != null)
            {
                if ((sender == ChildForm.LastButton || sender == ChildForm.LastTextBox))
                {
                    // The self-cast and auto-cast fields are read with mode 1 and every other
                    // field with mode 2, so those two fields are captured differently from the
                    // rest.
                    int num = 2;
                    if (sender == A_SelfCastKeyB || sender == A_AutoCastKeyB)
                    {
                        num = 1;
                    }
                    Type typeFromHandle2 = typeof(TextBox);
                    if (sender.GetType() == typeFromHandle2)
                    {
                        TextBox textBox = (TextBox)sender;
                        // A field that already holds a wheel binding keeps the wheel part and only
                        // swaps the modifier prefix taken from KeyAllKeys(1).
                        if (!textBox.Text.Contains("WheelDown") && !textBox.Text.Contains("WheelUp"))
                        {
                            textBox.Text = Module1.KeyAllKeys(num);
                        }
                        else if (textBox.Text.Contains("WheelDown"))
                        {
                            string str5 = " + WheelDown";
                            string str6 = Module1.KeyAllKeys(1);
                            textBox.Text = str6 + str5;
                        }
                        else
                        {
                            string str3 = " + WheelUp";
                            string str4 = Module1.KeyAllKeys(1);
                            textBox.Text = str4 + str3;
                        }
                    }
                    else
                    {
                        Type typeFromHandle = typeof(Button);
                        if (sender.GetType() == typeFromHandle)
                        {
                            Button button = (Button)sender;
                            if (!button.Text.Contains("WheelDown") && !button.Text.Contains("WheelUp"))
                            {
                                button.Text = Module1.KeyAllKeys(num);
                            }
                            else if (button.Text.Contains("WheelDown"))
                            {
                                // Unlike the text-box branch, a button has no " + " separator
                                // added here; the prefix is joined directly to "WheelDown" or
                                // "WheelUp".
                                string str8 = "WheelDown";
                                string str9 = Module1.KeyAllKeys(1);
                                button.Text = str9 + str8;
                            }
                            else
                            {
                                string str7 = "WheelUp";
                                string str10 = Module1.KeyAllKeys(1);
                                button.Text = str10 + str7;
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Whichever capture target raised the event, the text goes to MSGHotKeyButton only.
        /// </summary>
        private void HotKeyButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (ChildForm.LastButton != null || ChildForm.LastTextBox != null)
            {
                if (sender == ChildForm.LastButton || sender == ChildForm.LastTextBox)
                {
                    Button mSGHotKeyButton = this.MSGHotKeyButton;
                    string str = Module1.KeyAllKeys(2);
                    mSGHotKeyButton.Text = str;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Panels get their own colouring routine and every other direct child gets the generic
        /// one. Only direct children are visited; nested controls are left to UpdatePanelColours.
        /// </summary>
        public void UpdateColours(UserControl form)
        {
            form.BackColor = WFEForm.m_FormColour.m_back;
            Type typeFromHandle = typeof(Panel);
            IEnumerator enumerator = form.Controls.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Control current = (Control)enumerator.Current;
                Type type = current.GetType();
                if (type == typeFromHandle)
                {
                    WFEForm.UpdatePanelColours((Panel)current);
                }
                else
                {
                    WFEForm.UpdateControlColours(current);
                }
            }
            GC.KeepAlive(this);
        }

        private void AddQuickMSG_Click(object sender, EventArgs e)
        {
            string text = this.MessageTextBox.Text;
            // In update mode the first selected row is edited in place. This relies on
            // MSGList_SelectedIndexChanged having cleared IsAddMSG only while a row is selected.
            if (this.IsAddMSG)
            {
                this.listViewItem = new ListViewItem(this.MSGHotKeyButton.Text);
                this.listViewItem.SubItems.Add(text);
                this.MSGList.Items.Add(this.listViewItem);
            }
            else
            {
                this.MSGList.SelectedItems[0].SubItems[0].Text = this.MSGHotKeyButton.Text;
                this.MSGList.SelectedItems[0].SubItems[1].Text = text;
            }
            // The inputs are cleared after both adding and updating, so the same message is not
            // added twice by accident.
            this.MSGHotKeyButton.Text = "";
            this.MessageTextBox.Text = "";
        }

        private void MSGList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The delete button is enabled only while a row is selected, and that same state
            // chooses between update mode, which loads the row, and add mode, which clears the
            // inputs.
            this.DeleteQuickMSG_Button.Enabled = (this.MSGList.SelectedItems.Count > 0);
            if (this.DeleteQuickMSG_Button.Enabled)
            {
                this.MSGHotKeyButton.Text = this.MSGList.SelectedItems[0].SubItems[0].Text;
                this.MessageTextBox.Text = this.MSGList.SelectedItems[0].SubItems[1].Text;
                // Button captions come from the language XML through GetXMLText, with "Update:"
                // and "Add:" as the fallback texts.
                this.AddQuickMSG_Button.Text = this.GetXMLText("UpdateText", "Update:", this.pLanguageText);
                this.IsAddMSG = false;
                return;
            }
            this.MSGHotKeyButton.Text = "";
            this.MessageTextBox.Text = "";
            this.IsAddMSG = true;
            this.AddQuickMSG_Button.Text = this.GetXMLText("MSGAddL", "Add:", this.pLanguageText);
        }

        /// <summary>
        /// Fills the header with the theme colour and then draws its text. Rows and subitems keep
        /// default drawing.
        /// </summary>
        private void MSGList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Rectangle bounds = e.Bounds;
            Graphics graphics = e.Graphics;
            SolidBrush brush = new SolidBrush(WFEForm.m_ListViewHeaderColour.m_back);
            graphics.FillRectangle(brush, bounds);
            RectangleF layoutRectangle = e.Bounds;
            Graphics graphics2 = e.Graphics;
            SolidBrush brush2 = new SolidBrush(WFEForm.m_ListViewHeaderColour.m_text);
            Font font = e.Font;
            string s = e.Header.Text;
            graphics2.DrawString(s, font, brush2, layoutRectangle);
        }

        private void MSGList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void MSGList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void DeleteQuickMSG_Click(object sender, EventArgs e)
        {
            // Deletes the focused item, which need not be the selected one.
            int index = this.MSGList.FocusedItem.Index;
            this.MSGList.Items.RemoveAt(index);
        }

        /// <summary>
        /// The FPS button steps through Off, Legacy, New and back to Off; every other toggle
        /// alternates between Off and On. SetButtonState is not called when moving to "New", and
        /// any other text is left alone.
        /// </summary>
        private void ChangeButtonMode(object sender, EventArgs e)
        {
            Type typeFromHandle = typeof(Button);
            if (sender.GetType() == typeFromHandle)
            {
                Button button = (Button)sender;
                string text = button.Text;
                if (sender == this.FPSLimitStatusButton)
                {
                    if (text == "Off")
                    {
                        button.Text = "Legacy";
                        Module1.SetButtonState(button);
                    }
                    else if (text == "Legacy")
                    {
                        button.Text = "New";
                    }
                    else if (text == "New")
                    {
                        button.Text = "Off";
                        Module1.SetButtonState(button);
                    }
                }
                else if (text == "Off")
                {
                    button.Text = "On";
                    Module1.SetButtonState(button);
                }
                else if (text == "On")
                {
                    button.Text = "Off";
                    Module1.SetButtonState(button);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs the same three-state cycle as the FPS branch of ChangeButtonMode, so the two must
        /// be changed together.
        /// </summary>
        private void FPSLimitStatusButton_Click(object sender, EventArgs e)
        {
            Type typeFromHandle = typeof(Button);
            if (sender.GetType() == typeFromHandle)
            {
                Button button = (Button)sender;
                string text = button.Text;
                if (text == "Off")
                {
                    button.Text = "Legacy";
                    Module1.SetButtonState(button);
                }
                else if (text != "Legacy")
                {
                    if (text == "New")
                    {
                        button.Text = "Off";
                        Module1.SetButtonState(button);
                    }
                }
                else
                {
                    button.Text = "New";
                }
            }
            GC.KeepAlive(this);
        }

        private void TextColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.TextColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void ShadowColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.ShadowColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void TextColourClearButton_Click(object sender, EventArgs e)
        {
            // ARGB -1 is 0xFFFFFFFF, which is opaque white.
            Color color = Color.FromArgb(-1);
            this.TextColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ShadowColourClearButton_Click(object sender, EventArgs e)
        {
            // -16777216 is 0xFF000000, which is opaque black.
            Color color = Color.FromArgb(-16777216);
            this.ShadowColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void HealthBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.HealthBarColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void AllyHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.AllyHPBarColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void EnemyHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.EnemyHPBarColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void AggressiveHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.AggressiveHPBarColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void NeutralHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = ColorPicker.Color;
                PassiveHPBarColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void AttackIndicatorColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.AttackIndicatorColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void SpellAoEIndicatorColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.SpellAoEIndicatorColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void SightIndicatorColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.SightIndicatorColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void ManaBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.ManaBarColourButton.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void ManaTextColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.ManaTextColourB.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void DD_PhysColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.DD_PhysColourB.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void DD_MagicalColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.DD_MagicalColourB.BackColor = color;
            }
            GC.KeepAlive(this);
        }

        private void ResetYHPCButton_Click(object sender, EventArgs e)
        {
            // -16711936 is 0xFF00FF00, opaque green. All five health-bar resets use this value.
            Color color = Color.FromArgb(-16711936);
            this.HealthBarColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetAHPCButton_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16711936);
            this.AllyHPBarColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetEHPCButton_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16711936);
            this.EnemyHPBarColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetNAHPCButton_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16711936);
            this.AggressiveHPBarColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetNHPCButton_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16711936);
            this.PassiveHPBarColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetAttackIndicatorColourButton_Click(object sender, EventArgs e)
        {
            // -16711681 is 0xFF00FFFF, opaque cyan, shared by the three indicator resets.
            Color color = Color.FromArgb(-16711681);
            this.AttackIndicatorColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetSpellAoEIndicatorColourButton_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16711681);
            this.SpellAoEIndicatorColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetSightIndicatorColourButton_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16711681);
            this.SightIndicatorColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetMPCButton_Click(object sender, EventArgs e)
        {
            // -16776961 is 0xFF0000FF, opaque blue. The mana text and magical damage resets use it
            // too.
            Color color = Color.FromArgb(-16776961);
            this.ManaBarColourButton.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetManaTextColourB_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16776961);
            this.ManaTextColourB.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetDD_PhysColourClearB_Click(object sender, EventArgs e)
        {
            // -65536 is 0xFFFF0000, opaque red.
            Color color = Color.FromArgb(-65536);
            this.DD_PhysColourB.BackColor = color;
            GC.KeepAlive(this);
        }

        private void ResetDD_MagicalColourClearB_Click(object sender, EventArgs e)
        {
            Color color = Color.FromArgb(-16776961);
            this.DD_MagicalColourB.BackColor = color;
            GC.KeepAlive(this);
        }

        private void OpenFileDialogButton_Click(object sender, EventArgs e)
        {
            string text = this.GamePathTextBox.Text;
            // An empty path is not passed on, so the dialog keeps its own starting folder.
            if (text != "")
            {
                this.FileBrowserDialog.InitialDirectory = this.GamePathTextBox.Text;
            }
            if (this.FileBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.GamePathTextBox.Text = this.FileBrowserDialog.FileName;
            }
            GC.KeepAlive(this);
        }

        private void AddLibPathButton_Click(object sender, EventArgs e)
        {
            string text = this.AddLibPathTextBox.Text;
            if (text != "")
            {
                this.FolderBrowserDialog.SelectedPath = this.AddLibPathTextBox.Text;
            }
            if (this.FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.AddLibPathTextBox.Text = this.FolderBrowserDialog.SelectedPath;
            }
            GC.KeepAlive(this);
        }

        private void VKeyText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Treating Tab as an input key lets it be captured as a binding instead of moving
            // focus.
            if (e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
            }
            GC.KeepAlive(this);
        }

        private void DD_DrawOptions_CheckedChanged(object sender, EventArgs e)
        {
            // The "all" box pushes its state to the three boxes, and each of those recomputes
            // "all" as the AND of the three. Those writes raise this handler again, but the values
            // then match and it settles.
            if (sender == this.DD_DrawAllCB)
            {
                this.DD_DrawAllyCB.Checked = this.DD_DrawAllCB.Checked;
                this.DD_DrawEnemyCB.Checked = this.DD_DrawAllCB.Checked;
                this.DD_DrawMyCB.Checked = this.DD_DrawAllCB.Checked;
            }
            else
            {
                DD_DrawAllCB.Checked = DD_DrawAllyCB.Checked && DD_DrawEnemyCB.Checked && DD_DrawMyCB.Checked;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Highlights the side-menu button for the section whose label Y range holds the scroll
        /// offset. The label Y values must increase in menu order. An offset above the first label
        /// matches nothing.
        /// </summary>
        private void UpdateScrollData(int scrollval)
        {
            if (scrollval >= KeyBindsMenuLabelY && scrollval < HotkeysMenuLabelY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.KeyBindsMenuButton, false);
            }
            else if (scrollval >= HotkeysMenuLabelY && scrollval < SettingsMenuLabelY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.HotKeysButton, false);
            }
            else if (scrollval >= SettingsMenuLabelY && scrollval < InterfaceMenuLabelY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.SettingsMenuButton, false);
            }
            else if (scrollval >= InterfaceMenuLabelY && scrollval < MessagesMenuLabelY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.InterfaceMenuButton, false);
            }
            else if (scrollval >= MessagesMenuLabelY && scrollval < LauncherMenuLabelY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.QuickMessageMenuButton, false);
            }
            else if (scrollval >= LauncherMenuLabelY && scrollval < CreditsLocationY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.LauncherMenuButton, false);
            }
            else if (scrollval >= CreditsLocationY)
            {
                WFEForm.mainForm.SetScrollBarPosition(WFEForm.mainForm.CreditsButton, false);
            }
        }

        private void ChildForm_Scroll(object sender, ScrollEventArgs e)
        {
            UpdateScrollData(e.NewValue);
            GC.KeepAlive(this);
        }

        private void ChildForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // Reads the scroll value that is current when the wheel event arrives, since wheel
            // events carry no scroll position.
            UpdateScrollData(VerticalScroll.Value);
            GC.KeepAlive(this);
        }

        private void ResetHealthTextColourB_Click(object sender, EventArgs e)
        {
            // ARGB 0 is fully transparent black, unlike the other resets, which are all opaque.
            Color color = Color.FromArgb(0);
            this.HealthTextColourB.BackColor = color;
            GC.KeepAlive(this);
        }

        private void HealthTextColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                Color color = this.ColorPicker.Color;
                this.HealthTextColourB.BackColor = color;
            }
            GC.KeepAlive(this);
        }
    }
}
