/*
 * Gathers the buttons and checkboxes from four key panels into two lists, and looks up translated
 * text by node and language in a static XML document, falling back to default text.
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

            if (panel != null) foreach (Control control in panel.Controls)
            {
                // Exact type comparison, so subclasses of Button or CheckBox are skipped, as are
                // all other controls.
                if (control.GetType() == typeof(Button)) { AbilButtons_List.Add(control); }
                else
                {
                    if (control.GetType() == typeof(CheckBox)) { IsSmartBox_List.Add(control); }
                }
             

            }

        }

        public void Init_AllListBoxes()
        {
            // Only the checkbox list guards the fill, so if no checkboxes were found, a later call
            // scans again and adds the buttons twice.
            if (IsSmartBox_List.Count == 0)
            {

                Init_PanelList(Keys_Abilities_Panel);

                Init_PanelList(Keys_Items_Panel);

                Init_PanelList(SB_AL_Panel);

                Init_PanelList(NU_SH_Panel);


            }

        }

        static public string GetXMLText(string node, string deftext, string lang)
        {
            if (xmlDoc != null)
            {

                try
                {


                    // For example, node "Hotkeys" and lang "en" select
                    // /root/Translation/Hotkeys/en; a node string that forms invalid XPath throws,
                    // is caught, and yields deftext.
                    XmlNode n = xmlDoc.SelectSingleNode("/root/Translation/" + node + "/" + lang);
                    if (n != null)
                    {
                        return ((n.InnerText.Length > 0) ? n.InnerText : deftext);

                    }
                }
                catch (Exception) { }
            }

            return deftext;

        }


    }
}
