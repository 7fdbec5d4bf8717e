/*
 * Gathers the buttons and check boxes of three menu panels into shared lists, and looks up
 * translated text in a loaded XML document, falling back to a default when the lookup fails.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {
        public void Init_PanelList(Panel panel)
        {
            if (panel != null)
            {
                foreach (Control control in panel.Controls)
                {
                    // Exact type comparison, so controls derived from Button or CheckBox are not
                    // collected.
                    if (control.GetType() == typeof(Button))
                    {
                        AbilButtons_List.Add((Button)control);
                    }
                    else if (control.GetType() == typeof(CheckBox))
                    {
                        IsSmartBox_List.Add((CheckBox)control);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        public void Init_AllListBoxes()
        {
            // An empty check-box list is taken to mean the lists have not been filled yet.
            if (IsSmartBox_List.Count == 0)
            {
                Init_PanelList(ShopsKeysMenuPanel);
                Init_PanelList(SpellBookKeysMenuPanel);
                Init_PanelList(DefaultKeyBindsMenuPanel);
            }
        }

        public static string GetXMLText(string node, string deftext, string lang)
        {
            XmlNode textNode = null;
            if (xmlDoc != null)
            {
                try
                {
                    // For node "Title" and lang "en" the query is "/root/Translation/Title/en".
                    string xPath = $"/root/Translation/{node}/{lang}";
                    textNode = xmlDoc.SelectSingleNode(xPath);
                    if (textNode != null)
                    {
                        return textNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached when no document is loaded, no node matches, or the XPath query throws.
            return deftext;
        }
    }
}
