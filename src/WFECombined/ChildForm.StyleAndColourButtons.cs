/*
 * Loads style INI colours into the shared form and list-view header themes, and handles this
 * page's colour and FPS buttons. UpdateStyle() tries the user style file and falls back to the
 * default file; each parsed file overwrites only the theme fields it names, then repaints. Each
 * pick handler opens the shared ColorPicker dialog and copies its colour to one swatch button's
 * BackColor only on OK, so the swatch itself holds the chosen value. Each reset handler writes a
 * fixed ARGB value to a swatch without opening a dialog. The FPS button cycles its own Text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {        
        /// <summary>
        /// Paths are relative to the current working directory. The default file is read only when
        /// reading the user file throws an IOException, such as a missing file. A user file that is
        /// present but partial still wins, and the fields it doesn't name keep their previous
        /// values.
        /// </summary>
        public bool UpdateStyle()
        {
            bool flag = this.UpdateStyle(@".\WFEAppStyle.ini");
            if (!flag)
            {
                flag = this.UpdateStyle(@".\WFEAppStyleDefault.ini");
            }
            return flag;
        }

        /// <summary>
        /// Reads the [FORM] and [LISTVIEWHEADER] colours of a style INI file, each an ARGB integer
        /// in decimal, into the theme and paints the page. False when the file can't be read.
        /// </summary>
        public bool UpdateStyle(string path)
        {
            string[] lines;
            try
            {
                // Only IOException and its subclasses, such as FileNotFoundException, are caught;
                // other exceptions propagate to the caller.
                lines = File.ReadAllLines(path);
            }
            catch (IOException)
            {
                return false;
            }

            // Current section target: null before the first header and under any unknown section,
            // so keys in those places are skipped.
            ControlColour colour = null;
            foreach (string line in lines)
            {
                // A line with no '=' or with more than one splits into a length other than 2, so
                // it is skipped below unless it is a header.
                string[] pair = line.Split('=');
                // Keys and section names are matched case-sensitively after trimming.
                string key = pair[0].Trim();
                // Every bracketed line resets the target, so [FORM] followed by [OTHER] stops
                // writes to the form theme until another known header appears.
                if (key.StartsWith("["))
                    colour = key == "[FORM]" ? WFEForm.m_FormColour : key == "[LISTVIEWHEADER]" ? WFEForm.m_ListViewHeaderColour : null;
                else if (colour != null && pair.Length == 2)
                {
                    // The value is a signed decimal ARGB integer with alpha in the high byte, e.g.
                    // 255 gives alpha 0 and blue 255. A non-integer throws FormatException out of
                    // the method, after earlier keys have already been written into the theme.
                    Color value = Color.FromArgb(int.Parse(pair[1].Trim()));
                    // Unknown keys are ignored, and a repeated key keeps the last value read.
                    switch (key)
                    {
                        case "BACK": colour.m_back = value; break;
                        case "BACKDISABLED": colour.m_backDisabled = value; break;
                        case "FRONT": colour.m_front = value; break;
                        case "SELECTED": colour.m_selected = value; break;
                        case "TEXT": colour.m_text = value; break;
                    }
                }
            }

            // The repaint runs once, after every line is applied, and only when the file was read.
            UpdateColours(this);
            return true;
        }

        /// <summary>
        /// The FPS type button steps through Off, Legacy, New and back to Off. SetButtonState is
        /// not called when moving to "New", and any other text is left alone.
        /// </summary>
        private void FPSLimitStatusButton_Click(object sender, EventArgs e)
        {
            // This is an exact type check, so a control derived from Button is ignored.
            if (sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                string text = button.Text;
                // SetButtonState runs after the new Text is assigned, so it sees the new label.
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
        }

        /// <summary>
        /// Cancelling leaves the swatch unchanged. Because ColorPicker is shared by every pick
        /// handler, the dialog opens on whichever colour was last picked anywhere on the page.
        /// </summary>
        private void TextColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.CUI_TextColour_B.BackColor = this.ColorPicker.Color;
            }
        }

        private void ShadowColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.CUI_ShadowColour_B.BackColor = this.ColorPicker.Color;
            }
        }

        private void TextColourClearButton_Click(object sender, EventArgs e)
        {
            // Clearing needs no dialog; the swatch gets a fixed ARGB value, not the value of any
            // other control.
            this.CUI_TextColour_B.BackColor = Color.FromArgb(-1);
        }

        private void ShadowColourClearButton_Click(object sender, EventArgs e)
        {
            // The shadow clear uses a different fixed value from the text clear above.
            this.CUI_ShadowColour_B.BackColor = Color.FromArgb(-16777216);
        }

        private void HealthBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.HealthBarColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void AllyHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.AllyHPBarColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void EnemyHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.EnemyHPBarColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void AggressiveHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.AggressiveHPBarColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        /// <summary>
        /// This handler writes to PassiveHPBarColourButton, whose reset is ResetNHPCButton_Click.
        /// </summary>
        private void NeutralHPBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                PassiveHPBarColourButton.BackColor = ColorPicker.Color;
            }
        }

        private void AttackIndicatorColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.AttackIndicatorColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void SpellAoEIndicatorColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.SpellAoEIndicatorColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void SightIndicatorColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.SightIndicatorColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void ManaBarColourButton_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.ManaBarColourButton.BackColor = this.ColorPicker.Color;
            }
        }

        private void ManaTextColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.ManaTextColourB.BackColor = this.ColorPicker.Color;
            }
        }

        private void DD_PhysColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.DD_PhysColourB.BackColor = this.ColorPicker.Color;
            }
        }

        private void DD_MagicalColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.DD_MagicalColourB.BackColor = this.ColorPicker.Color;
            }
        }

        /// <summary>
        /// All five HP bar resets use the same ARGB value, so every bar returns to one shared
        /// default.
        /// </summary>
        private void ResetYHPCButton_Click(object sender, EventArgs e)
        {
            this.HealthBarColourButton.BackColor = Color.FromArgb(-16711936);
        }

        private void ResetAHPCButton_Click(object sender, EventArgs e)
        {
            this.AllyHPBarColourButton.BackColor = Color.FromArgb(-16711936);
        }

        private void ResetEHPCButton_Click(object sender, EventArgs e)
        {
            this.EnemyHPBarColourButton.BackColor = Color.FromArgb(-16711936);
        }

        private void ResetNAHPCButton_Click(object sender, EventArgs e)
        {
            this.AggressiveHPBarColourButton.BackColor = Color.FromArgb(-16711936);
        }

        private void ResetNHPCButton_Click(object sender, EventArgs e)
        {
            this.PassiveHPBarColourButton.BackColor = Color.FromArgb(-16711936);
        }

        /// <summary>
        /// The three indicator resets share one ARGB value of their own.
        /// </summary>
        private void ResetAttackIndicatorColourButton_Click(object sender, EventArgs e)
        {
            this.AttackIndicatorColourButton.BackColor = Color.FromArgb(-16711681);
        }

        private void ResetSpellAoEIndicatorColourButton_Click(object sender, EventArgs e)
        {
            this.SpellAoEIndicatorColourButton.BackColor = Color.FromArgb(-16711681);
        }

        private void ResetSightIndicatorColourButton_Click(object sender, EventArgs e)
        {
            this.SightIndicatorColourButton.BackColor = Color.FromArgb(-16711681);
        }

        /// <summary>
        /// The mana bar, mana text and magical damage resets share one value, while physical damage
        /// resets to its own value.
        /// </summary>
        private void ResetMPCButton_Click(object sender, EventArgs e)
        {
            this.ManaBarColourButton.BackColor = Color.FromArgb(-16776961);
        }

        private void ResetManaTextColourB_Click(object sender, EventArgs e)
        {
            this.ManaTextColourB.BackColor = Color.FromArgb(-16776961);
        }

        private void ResetDD_PhysColourClearB_Click(object sender, EventArgs e)
        {
            this.DD_PhysColourB.BackColor = Color.FromArgb(-65536);
        }

        private void ResetDD_MagicalColourClearB_Click(object sender, EventArgs e)
        {
            this.DD_MagicalColourB.BackColor = Color.FromArgb(-16776961);
        }

        private void ResetHealthTextColourB_Click(object sender, EventArgs e)
        {
            // This reset uses a fixed value unlike any other reset on the page.
            this.HealthTextColourB.BackColor = Color.FromArgb(0);
        }

        /// <summary>
        /// This handler follows the same pattern as the pick handlers above; its swatch is reset by
        /// ResetHealthTextColourB_Click.
        /// </summary>
        private void HealthTextColourB_Click(object sender, EventArgs e)
        {
            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                this.HealthTextColourB.BackColor = this.ColorPicker.Color;
            }
        }
    }
}
