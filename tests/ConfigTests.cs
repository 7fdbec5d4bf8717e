/*
 * Tests that the page writes its settings to an INI file and that it looks up translated text.
 * Each test opens the main form and changes controls by name. It then calls WriteConfig or clicks
 * a button, and reads the file back with ReadIni. The translation test loads XML into the static
 * ChildForm.xmlDoc and replaces it afterward, because that document outlives each form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WFECombined;
using Xunit;

public class ConfigTests
{
    /// <summary>
    /// The INI file as "SECTION/KEY" to value.
    /// </summary>
    private static Dictionary<string, string> ReadIni(string path)
    {
        // For example, the lines "[GRAPHICS]" and "ISVSYNC = On" give the entry "GRAPHICS/ISVSYNC"
        // with the value "On".
        var values = new Dictionary<string, string>();
        string section = "";
        // Blank lines and lines starting with ';' are skipped before any parsing.
        foreach (string line in File.ReadAllLines(path).Where(line => line.Length > 0 && !line.StartsWith(";")))
        {
            if (line.StartsWith("["))
                section = line.Trim('[', ']');
            else
                values.Add(section + "/" + line.Substring(0, line.IndexOf(" = ")), line.Substring(line.IndexOf(" = ") + 3));
        }
        return values;
    }

    [Fact]
    public void WriteConfigWritesEverySetting()
    {
        string path = Path.GetTempFileName();
        try
        {
            // The form is disposed before the file is read, but WriteConfig has already finished
            // inside the using block.
            using (WFEForm form = Ui.Open())
            {
                form.Find<CheckBox>("EnforceHotkeysBox").Checked = true;
                form.Find<Button>("VSyncB").PerformClick();
                Button bind = form.Find<Button>("A_X1Y0_Button");
                Ui.Click(bind);
                // The bind is clicked first so that the typed W is recorded; the test expects it
                // under KEYBINDS/A_X1Y0.
                Ui.Type(bind, Keys.W);
                form.Find<CheckBox>("A_X1Y0_IsSmartBox").Checked = true;
                form.Find<ComboBox>("UP_UI_AspectRatio_CBox").SelectedIndex = 2;
                form.Find<TextBox>("GamePathTextBox").Text = "C:\\Games\\game.exe";
                form.Find<ListView>("MSGList").Items.Add(new ListViewItem(new[] { "F1", "hello all" }));
                form.Find<ListView>("MSGList").Items.Add(new ListViewItem(new[] { "Ctrl + F2", "bye" }));

                // Writes to the temporary path rather than the page's usual file, so the
                // assertions read exactly what this call produced.
                form.childForm.WriteConfig(path);
            }

            Dictionary<string, string> ini = ReadIni(path);
            Assert.Equal("YES", ini["FUNCTIONS/ENFORCEHOTKEYS"]);
            Assert.Equal("NO", ini["FUNCTIONS/WIDESCREEN"]);
            Assert.Equal("On", ini["GRAPHICS/ISVSYNC"]);
            Assert.Equal("Off", ini["GRAPHICS/FPSTYPE"]);
            Assert.Equal("W", ini["KEYBINDS/A_X1Y0"]);
            Assert.Equal("YES", ini["SMARTCAST/A_X1Y0"]);
            Assert.Equal("NO", ini["SMARTCAST/A_X0Y0"]);
            // Colour buttons that were not touched are expected as signed ARGB integers, the same
            // numbers Color.FromArgb takes in PageTests.
            Assert.Equal("-16711936", ini["HEALTHBAR/YOURCOLOUR"]);
            Assert.Equal("-1", ini["COOLDOWNUI/SHADOWCOLOUR"]);
            Assert.Equal("2", ini["UPGRADEDUI/ASPECTRATIOID"]);
            Assert.Equal("0", ini["HEROBINDS/CAMERAMOVECONTROL"]);
            Assert.Equal("C:\\Games\\game.exe", ini["LAUNCHER/GAMEPATH"]);
            // Quick messages are expected as paired KeyN and MsgN entries, numbered from 0 in list
            // order.
            Assert.Equal(new[] { "F1", "hello all", "Ctrl + F2", "bye" }, new[] { "Key0", "Msg0", "Key1", "Msg1" }.Select(key => ini["QUICKCHAT/" + key]));
            // No entry is written past the last list item.
            Assert.False(ini.ContainsKey("QUICKCHAT/Key2"));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void RefreshGraphicsButtonWritesWFEConfigIni()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        string start = Environment.CurrentDirectory;
        try
        {
            using (WFEForm form = Ui.Open())
            {
                // One click moves the frame limit toggle from Off to Legacy, as the toggle cycle
                // in PageTests shows.
                form.Find<Button>("FPSLimitStatusButton").PerformClick();
                // The directory is changed after the form opens so that the refresh button's
                // relative WFEConfig.ini lands in the temporary folder.
                Environment.CurrentDirectory = folder;

                form.Find<Button>("RefreshGraphicsSettingsB").PerformClick();
            }

            Assert.Equal("Legacy", ReadIni(Path.Combine(folder, "WFEConfig.ini"))["GRAPHICS/FPSTYPE"]);
        }
        finally
        {
            // The directory is restored before the folder is deleted, so the folder is no longer
            // the working directory when it is removed.
            Environment.CurrentDirectory = start;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void TranslationTextOrDefault()
    {
        // The translation has an English entry and an empty German one, to test both a hit and an
        // empty fallback.
        ChildForm.xmlDoc.LoadXml("<root><Translation><UpdateText><en>Save</en><de></de></UpdateText></Translation></root>");
        try
        {
            using (WFEForm form = Ui.Open())
            {
                ListView list = form.Find<ListView>("MSGList");
                list.Items.Add(new ListViewItem(new[] { "F1", "hello" }));
                form.childForm.pLanguageText = "en";

                // Selecting an item switches the add button to UpdateText, which is read in
                // pLanguageText, set just above.
                list.Items[0].Selected = true;

                Assert.Equal("Save", form.Find<Button>("AddQuickMSG_Button").Text);
            }
            // An empty translation falls back to the default text.
            Assert.Equal("Update:", ChildForm.GetXMLText("UpdateText", "Update:", "de"));
            // A language with no element also falls back to the default.
            Assert.Equal("Update:", ChildForm.GetXMLText("UpdateText", "Update:", "fr"));
            // A key absent from the document returns its default as well.
            Assert.Equal("Add:", ChildForm.GetXMLText("MSGAddL", "Add:", "en"));
            Assert.Equal("Update:", ChildForm.GetXMLText("UpdateText", "Update:", null));
        }
        finally
        {
            // A fresh empty document means later tests find no translations.
            ChildForm.xmlDoc = new XmlDocument();
        }
    }
}
