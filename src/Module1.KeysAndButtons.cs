using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using WFECombined;

/// <summary>
/// Native window handle, used only through a pointer.
/// </summary>
internal struct HWND__
{
    public int unused;
}

internal partial class Module1
{
    /// <summary>
    /// How many keys and mouse buttons the last KeyAllKeys call found.
    /// </summary>
    internal static int latestkeycount = 0;

    /// <summary>
    /// Keys and mouse buttons held now, in the order they went down. Mono has no
    /// GetAsyncKeyState, so KeyStateFilter keeps this table from the program's own messages.
    /// </summary>
    private static readonly List<Keys> heldKeys = new List<Keys>();

    private static readonly Keys[] modifierKeys = { Keys.ControlKey, Keys.ShiftKey, Keys.Menu };
    private static readonly string[] modifierNames = { "Ctrl", "Shift", "Alt" };

    /// <summary>
    /// Mode 1 gives the held modifiers, mode 2 every held key and mouse button, modifiers first,
    /// joined with " + ".
    /// </summary>
    internal static string KeyAllKeys(int mode)
    {
        StringBuilder text = new StringBuilder();
        latestkeycount = 0;

        for (int i = 0; i < modifierKeys.Length; i++)
        {
            if (heldKeys.Contains(modifierKeys[i]))
                AppendKey(text, modifierNames[i]);
        }

        if (mode == 2)
        {
            foreach (Keys key in heldKeys)
            {
                if (Array.IndexOf(modifierKeys, key) < 0)
                    AppendKey(text, key.ToString());
            }
        }

        return text.ToString();
    }

    private static void AppendKey(StringBuilder text, string name)
    {
        if (latestkeycount > 0)
            text.Append(" + ");
        text.Append(name);
        latestkeycount++;
    }

    /// <summary>
    /// Keeps the held-key table from the key and mouse-button messages of the program's windows.
    /// It never stops a message.
    /// </summary>
    internal class KeyStateFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x100: case 0x104: // WM_KEYDOWN, WM_SYSKEYDOWN
                    Press(ToKey((Keys)(int)m.WParam));
                    break;
                case 0x101: case 0x105: // WM_KEYUP, WM_SYSKEYUP
                    heldKeys.Remove(ToKey((Keys)(int)m.WParam));
                    break;
                case 0x201: case 0x203: Press(Keys.LButton); break;
                case 0x202: heldKeys.Remove(Keys.LButton); break;
                case 0x204: case 0x206: Press(Keys.RButton); break;
                case 0x205: heldKeys.Remove(Keys.RButton); break;
                case 0x207: case 0x209: Press(Keys.MButton); break;
                case 0x208: heldKeys.Remove(Keys.MButton); break;
                case 0x20B: case 0x20D: Press(ToXButton(m.WParam)); break;
                case 0x20C: heldKeys.Remove(ToXButton(m.WParam)); break;
            }
            return false;
        }

        private static void Press(Keys key)
        {
            if (!heldKeys.Contains(key))
                heldKeys.Add(key);
        }

        // Left and right modifier keys count as one.
        private static Keys ToKey(Keys key)
        {
            switch (key)
            {
                case Keys.LControlKey: case Keys.RControlKey: return Keys.ControlKey;
                case Keys.LShiftKey: case Keys.RShiftKey: return Keys.ShiftKey;
                case Keys.LMenu: case Keys.RMenu: return Keys.Menu;
                default: return key;
            }
        }

        private static Keys ToXButton(IntPtr wParam)
        {
            return ((int)wParam >> 16) == 2 ? Keys.XButton2 : Keys.XButton1;
        }
    }

    /// <summary>
    /// A toggle that reads "Off" takes the theme's disabled back colour, any other state its
    /// selected colour.
    /// </summary>
    internal static void SetButtonState(Button button)
    {
        button.BackColor = button.Text == "Off" ? WFEForm.m_FormColour.m_backDisabled : WFEForm.m_FormColour.m_selected;
    }

    /// <summary>
    /// The button's BackColor as its ARGB integer, in decimal.
    /// </summary>
    internal static string GetButtonBackColourARGB(Button button)
    {
        return button.BackColor.ToArgb().ToString();
    }

    [DllImport("user32.dll")]
    internal unsafe static extern int PostMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam);
}
