/*
 * Tests the settings page as a user sees it: theme colours from the style file, menu-to-section
 * scrolling, toggle cycles, colour pickers and their reset buttons, the quick message list, linked
 * check boxes, launcher dialogs, the key panel lists and reloading a style. Each test opens a new
 * WFEForm and finds controls by name. A dialog is answered by a callback registered with
 * Ui.AnswerDialog before the click that opens it. Theme colours live in the static
 * WFEForm.m_FormColour, so the test that loads another style restores the default with
 * UpdateStyle() when done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WFECombined;
using Xunit;

public class PageTests
{
    [Fact]
    public void StartOpensMenuAndPagePaintedFromStyleFile()
    {
        using (WFEForm form = Ui.Open())
        {
            Assert.True(form.childForm.Visible);
            // The page and an enabled text box are expected to take the theme's back colour.
            Assert.Equal(Color.FromArgb(-986896), form.childForm.BackColor);
            Assert.Equal(Color.FromArgb(-986896), form.Find<TextBox>("FPSLimit").BackColor);
            // Labels take the theme's text colour as their ForeColor.
            Assert.Equal(Color.FromArgb(-14671840), form.Find<Label>("FrameLimitLabel").ForeColor);
            // The constructor calls SetScrollBarPosition with KeyBindsMenuButton, so that button
            // starts highlighted without any scrolling.
            Assert.Equal(Color.FromArgb(-5713680), form.KeyBindsMenuButton.BackColor);
            // Every other menu button keeps the back colour.
            Assert.Equal(Color.FromArgb(-986896), form.CreditsButton.BackColor);
        }
    }

    [Fact]
    public void MenuScrollsToSectionAndScrollingHighlightsSection()
    {
        using (WFEForm form = Ui.Open())
        {
            ChildForm page = form.childForm;
            Color selected = WFEForm.m_FormColour.m_selected;

            form.LauncherMenuButton.PerformClick();
            // The click sets AutoScrollPosition to the section's label Y, which becomes the
            // vertical scroll value.
            Assert.Equal(page.LauncherMenuLabelY, page.VerticalScroll.Value);
            // Top is relative to the scrolled view, so 0 means the section label sits at the top
            // edge of the page.
            Assert.Equal(0, page.Find<Label>("LauncherMenuLabel").Top);
            Assert.Equal(selected, form.LauncherMenuButton.BackColor);
            Assert.NotEqual(selected, form.KeyBindsMenuButton.BackColor);

            var sections = new Dictionary<Button, int>
            {
                { form.KeyBindsMenuButton, page.KeyBindsMenuLabelY }, { form.HotKeysButton, page.HotkeysMenuLabelY },
                { form.SettingsMenuButton, page.SettingsMenuLabelY }, { form.InterfaceMenuButton, page.InterfaceMenuLabelY },
                { form.QuickMessageMenuButton, page.MessagesMenuLabelY }, { form.LauncherMenuButton, page.LauncherMenuLabelY },
                { form.CreditsButton, page.CreditsLocationY },
            };
            foreach (var section in sections)
            {
                // A scroll to each section's label Y is expected to highlight that section's menu
                // button.
                Ui.Raise(page, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, section.Value));
                Assert.Equal(selected, section.Key.BackColor);
                // Exactly one menu button is highlighted after each scroll.
                Assert.Equal(1, sections.Keys.Count(button => button.BackColor == selected));
            }

            page.AutoScrollPosition = new Point(0, page.SettingsMenuLabelY);
            // A wheel event, even with zero delta, is expected to highlight the section at the
            // current scroll position.
            Ui.Raise(page, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            Assert.Equal(selected, form.SettingsMenuButton.BackColor);
        }
    }

    [Fact]
    public void TogglesCycleAndColourEachState()
    {
        using (WFEForm form = Ui.Open())
        {
            // An "On" state is expected in the selected colour and "Off" in the disabled back
            // colour.
            Color on = WFEForm.m_FormColour.m_selected, off = WFEForm.m_FormColour.m_backDisabled;
            var cycles = new Dictionary<string, string[]>
            {
                { "VSyncB", new[] { "On", "Off" } },
                { "Un_MoveCameraB", new[] { "Always", "On Key", "Off" } },
                { "FPSLimitStatusButton", new[] { "Legacy", "New", "Off" } },
            };
            foreach (var cycle in cycles)
            {
                Button toggle = form.Find<Button>(cycle.Key);
                // Each toggle starts at Off; the last state in each cycle is Off, so the toggles
                // wrap back to where they began.
                Assert.Equal("Off", toggle.Text);
                foreach (string state in cycle.Value)
                {
                    toggle.PerformClick();
                    Assert.Equal(state, toggle.Text);
                    // The test sets no colour expectation for "On Key" or "New", so their colours
                    // are not checked.
                    if (state != "On Key" && state != "New")
                        Assert.Equal(state == "Off" ? off : on, toggle.BackColor);
                }
            }
        }
    }

    [Fact]
    public void ColourButtonKeepsChosenColourAndCancelKeepsItsOwn()
    {
        using (WFEForm form = Ui.Open())
        {
            Button colour = form.Find<Button>("HealthBarColourButton");

            using (Ui.AnswerDialog(dialog => Ui.ClickButton(dialog, "Cancel")))
                colour.PerformClick();
            // Cancel leaves the button's start colour in place.
            Assert.Equal(Color.FromArgb(-16711936), colour.BackColor);

            using (Ui.AnswerDialog(dialog => Ui.ClickButton(dialog, "OK")))
                colour.PerformClick();
            // ARGB values are compared because Color equality also compares names, and the
            // dialog's colour need not be the named Black.
            Assert.Equal(Color.Black.ToArgb(), colour.BackColor.ToArgb());
        }
    }

    [Fact]
    public void EachResetButtonRestoresItsColourButtonsStartColour()
    {
        using (WFEForm form = Ui.Open())
        {
            var resets = new Dictionary<string, string>
            {
                { "HealthTextColourB", "ResetHealthTextColourB" }, { "ManaTextColourB", "ResetManaTextColourB" },
                { "CUI_TextColour_B", "CUI_TextColourClear_B" }, { "CUI_ShadowColour_B", "CUI_ShadowColourClear_B" },
                { "HealthBarColourButton", "ResetYHPCButton" }, { "AllyHPBarColourButton", "ResetAHPCButton" },
                { "EnemyHPBarColourButton", "ResetEHPCButton" }, { "AggressiveHPBarColourButton", "ResetNAHPCButton" },
                { "PassiveHPBarColourButton", "ResetNPHPCButton" }, { "ManaBarColourButton", "ResetMPCButton" },
                { "AttackIndicatorColourButton", "ResetAttackIndicatorColourButton" },
                { "SpellAoEIndicatorColourButton", "ResetSpellAoEIndicatorColourButton" },
                { "SightIndicatorColourButton", "ResetSightIndicatorColourButton" },
                { "DD_PhysColourB", "DD_PhysColourClearB" }, { "DD_MagicalColourB", "DD_MagicalColourClearB" },
            };
            foreach (var pair in resets)
            {
                Button colour = form.Find<Button>(pair.Key);
                Color start = colour.BackColor;
                // Orange is set first so that the reset must actually change the colour back.
                colour.BackColor = Color.Orange;

                form.Find<Button>(pair.Value).PerformClick();

                Assert.Equal(start, colour.BackColor);
                // The start colour is not the system default, which shows that colour buttons are
                // painted with their settings when the page loads.
                Assert.NotEqual(SystemColors.Control, start);
            }
        }
    }

    [Fact]
    public void QuickMessagesAreAddedLoadedUpdatedAndDeleted()
    {
        using (WFEForm form = Ui.Open())
        {
            ListView list = form.Find<ListView>("MSGList");
            Button hotkey = form.Find<Button>("MSGHotKeyButton");
            RichTextBox message = form.Find<RichTextBox>("MessageTextBox");
            Button add = form.Find<Button>("AddQuickMSG_Button"), delete = form.Find<Button>("DeleteQuickMSG_Button");

            // Delete stays disabled until an item is selected.
            Assert.False(delete.Enabled);
            foreach (Keys key in new[] { Keys.F1, Keys.F2 })
            {
                Ui.Click(hotkey);
                Ui.Type(hotkey, key);
                message.Text = "message " + key;
                // Each add appends the hotkey and message as a row, then both editors are cleared,
                // which is checked below.
                add.PerformClick();
            }
            Assert.Equal(new[] { "F1", "message F1", "F2", "message F2" }, list.Items.Cast<ListViewItem>().SelectMany(item => new[] { item.Text, item.SubItems[1].Text }));
            Assert.Equal("", hotkey.Text + message.Text);

            list.Items[0].Selected = true;
            list.Items[0].Focused = true;
            // Selecting and focusing a row loads it into the editors and turns the add button into
            // "Update:".
            Assert.Equal("F1", hotkey.Text);
            Assert.Equal("message F1", message.Text);
            Assert.Equal("Update:", add.Text);
            Assert.True(delete.Enabled);
            message.Text = "changed";
            // With a row selected, the button updates that row in place instead of adding one, so
            // the count stays 2.
            add.PerformClick();
            Assert.Equal("changed", list.Items[0].SubItems[1].Text);
            Assert.Equal(2, list.Items.Count);

            list.Items[0].Selected = false;
            // Clearing the selection returns the button to "Add:".
            Assert.Equal("Add:", add.Text);
            list.Items[1].Selected = true;
            list.Items[1].Focused = true;
            // Delete removes only the selected row, here F2.
            delete.PerformClick();
            Assert.Equal(new[] { "F1" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
        }
    }

    [Fact]
    public void DrawAllSetsTheThreeAndTheThreeSetDrawAll()
    {
        using (WFEForm form = Ui.Open())
        {
            CheckBox all = form.Find<CheckBox>("DD_DrawAllCB");
            CheckBox[] three = { form.Find<CheckBox>("DD_DrawAllyCB"), form.Find<CheckBox>("DD_DrawEnemyCB"), form.Find<CheckBox>("DD_DrawMyCB") };

            all.Checked = true;
            // Checking DrawAll checks all three.
            Assert.All(three, box => Assert.True(box.Checked));

            three[1].Checked = false;
            // Unchecking one of the three clears DrawAll but leaves the other two checked.
            Assert.False(all.Checked);
            Assert.True(three[0].Checked && three[2].Checked);

            three[1].Checked = true;
            // Checking the last one again restores DrawAll.
            Assert.True(all.Checked);

            all.Checked = false;
            // Unchecking DrawAll clears all three.
            Assert.All(three, box => Assert.False(box.Checked));
        }
    }

    [Fact]
    public void LauncherBrowsesForGamePathAndLibrariesFolder()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        // The empty game.exe exists so the open dialog accepts the name typed into it.
        File.WriteAllText(Path.Combine(folder, "game.exe"), "");
        try
        {
            using (WFEForm form = Ui.Open())
            {
                TextBox gamePath = form.Find<TextBox>("GamePathTextBox"), libraries = form.Find<TextBox>("AddLibPathTextBox");
                gamePath.Text = Path.Combine(folder, "old.exe");
                libraries.Text = folder;

                using (Ui.AnswerDialog(dialog =>
                {
                    // The editable combo box is taken as the dialog's file name field.
                    Ui.All(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = "game.exe";
                    Ui.ClickButton(dialog, "Open");
                }))
                    form.Find<Button>("SetGamePathButton").PerformClick();
                using (Ui.AnswerDialog(dialog => Ui.ClickButton(dialog, "OK")))
                    form.Find<Button>("AddLibPathButton").PerformClick();

                Assert.Equal(Path.Combine(folder, "game.exe"), gamePath.Text);
                Assert.Equal(folder, libraries.Text);
            }
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void KeyPanelsAreCollectedOnce()
    {
        using (WFEForm form = Ui.Open())
        {
            ChildForm page = form.childForm;
            // Reads private instance list fields through reflection.
            Func<string, List<object>> list = name => (List<object>)typeof(ChildForm).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);

            page.Init_AllListBoxes();

            Assert.Equal(42, list("AbilButtons_List").Count);
            Assert.Equal(42, list("IsSmartBox_List").Count);
            Assert.Contains(form.Find<Button>("NS_X3Y2_Button"), list("AbilButtons_List"));
            Assert.Contains(form.Find<CheckBox>("I_X1Y2_IsSmartBox"), list("IsSmartBox_List"));
        }
    }

    [Fact]
    public void UpdateStyleLoadsTheColoursAndPaintsThePage()
    {
        string style = Path.GetTempFileName();
        // Writes a style file with FORM colours and a LISTVIEWHEADER section that has TEXT but no
        // BACK.
        File.WriteAllLines(style, new[] { "[FORM]", "BACK = -16777088", "BACKDISABLED = -8355712", "FRONT = -256", "SELECTED = -65281", "TEXT = -1", "[LISTVIEWHEADER]", "TEXT = -65536" });
        using (WFEForm form = Ui.Open())
        {
            ChildForm page = form.childForm;
            try
            {
                // A missing file returns false and leaves the current colours as they were.
                Assert.False(page.UpdateStyle(style + ".missing"));
                Assert.Equal(Color.FromArgb(-986896), WFEForm.m_FormColour.m_back);

                // The box is disabled before loading, so the new style paints it with
                // BACKDISABLED.
                page.Find<TextBox>("DD_AngleT").Enabled = false;
                Assert.True(page.UpdateStyle(style));
                Assert.Equal(Color.FromArgb(-16777088), page.BackColor);
                Assert.Equal(Color.FromArgb(-8355712), page.Find<TextBox>("DD_AngleT").BackColor);
                Assert.Equal(Color.FromArgb(-16777088), page.Find<TextBox>("DD_SizeT").BackColor);
                Assert.Equal(Color.FromArgb(-1), page.Find<Label>("DD_SizeL").ForeColor);
                // Buttons take the FRONT value as their ForeColor.
                Assert.Equal(Color.FromArgb(-256), page.Find<Button>("Ut_PauseB").ForeColor);
                // A colour button keeps its setting as BackColor, because buttons only have their
                // ForeColor set.
                Assert.Equal(Color.FromArgb(-16711936), page.Find<Button>("HealthBarColourButton").BackColor);
                Assert.Equal(Color.FromArgb(-65536), WFEForm.m_ListViewHeaderColour.m_text);
                // BACK is absent from the file's LISTVIEWHEADER section, and the test expects this
                // value for it.
                Assert.Equal(Color.FromArgb(-11511196), WFEForm.m_ListViewHeaderColour.m_back);
            }
            finally
            {
                // Reloads the default style so that later tests see the usual static colours.
                page.UpdateStyle();
                File.Delete(style);
            }
        }
    }
}
