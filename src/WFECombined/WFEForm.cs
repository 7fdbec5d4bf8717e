using System;
using System.Drawing;
using System.Windows.Forms;

namespace WFECombined
{
    /// <summary>
    /// The main window: a side menu of section buttons beside the settings page, both painted
    /// with the theme that the page's style file gives.
    /// </summary>
    public class WFEForm : Form
    {
        public static ControlColour m_FormColour = new ControlColour();
        public static ControlColour m_ListViewHeaderColour = new ControlColour();

        public Button KeyBindsMenuButton;
        public Button HotKeysButton;
        public Button SettingsMenuButton;
        public Button InterfaceMenuButton;
        public Button QuickMessageMenuButton;
        public Button LauncherMenuButton;
        public Button CreditsButton;
        public ChildForm childForm;
        private Panel MenuPanel;
        private Button[] menuButtons;

        public WFEForm()
        {
            Text = "Settings";
            ClientSize = new Size(1000, 700);
            MenuPanel = new Panel { Dock = DockStyle.Left, Width = 170 };
            KeyBindsMenuButton = MenuButton("Key binds");
            HotKeysButton = MenuButton("Hotkeys");
            SettingsMenuButton = MenuButton("Settings");
            InterfaceMenuButton = MenuButton("Interface");
            QuickMessageMenuButton = MenuButton("Quick messages");
            LauncherMenuButton = MenuButton("Launcher");
            CreditsButton = MenuButton("Credits");
            menuButtons = new[] { KeyBindsMenuButton, HotKeysButton, SettingsMenuButton, InterfaceMenuButton, QuickMessageMenuButton, LauncherMenuButton, CreditsButton };

            childForm = new ChildForm(this) { Dock = DockStyle.Fill };
            Controls.Add(childForm);
            Controls.Add(MenuPanel);

            childForm.UpdateStyle();
            BackColor = m_FormColour.m_back;
            UpdatePanelColours(MenuPanel);
            SetScrollBarPosition(KeyBindsMenuButton, false);
        }

        private Button MenuButton(string text)
        {
            Button button = new Button { Text = text, Location = new Point(5, 10 + MenuPanel.Controls.Count * 45), Size = new Size(160, 40) };
            button.Click += (sender, e) => SetScrollBarPosition((Button)sender, true);
            MenuPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Highlights the section's menu button; with scroll, also scrolls the page to that
        /// section's label.
        /// </summary>
        public void SetScrollBarPosition(Button button, bool scroll)
        {
            if (scroll)
            {
                int[] sectionY = { childForm.KeyBindsMenuLabelY, childForm.HotkeysMenuLabelY, childForm.SettingsMenuLabelY, childForm.InterfaceMenuLabelY, childForm.MessagesMenuLabelY, childForm.LauncherMenuLabelY, childForm.CreditsLocationY };
                childForm.AutoScrollPosition = new Point(0, sectionY[Array.IndexOf(menuButtons, button)]);
            }

            foreach (Button menuButton in menuButtons)
                menuButton.BackColor = menuButton == button ? m_FormColour.m_selected : m_FormColour.m_back;
        }

        /// <summary>
        /// Paints the panel and, in turn, its children with the theme.
        /// </summary>
        public static void UpdatePanelColours(Panel panel)
        {
            panel.BackColor = m_FormColour.m_back;

            foreach (Control control in panel.Controls)
            {
                if (control.GetType() == typeof(Panel))
                    UpdatePanelColours((Panel)control);
                else
                    UpdateControlColours(control);
            }
        }

        /// <summary>
        /// A button keeps its BackColor, which on a colour button is the setting itself; every
        /// other control takes the theme's back colour, or its disabled back colour.
        /// </summary>
        public static void UpdateControlColours(Control control)
        {
            if (control.GetType() == typeof(Button))
            {
                control.ForeColor = m_FormColour.m_front;
            }
            else
            {
                control.BackColor = control.Enabled ? m_FormColour.m_back : m_FormColour.m_backDisabled;
                control.ForeColor = m_FormColour.m_text;
            }
        }
    }
}
