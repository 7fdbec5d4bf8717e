/*
 * Plain holder for five theme colours, read and written directly.
 */
using System.Drawing;

public class ControlColour {
    public ControlColour() {
    }

    public Color m_back;
    public Color m_backDisabled;
    public Color m_front;
    public Color m_selected;
    public Color m_text;
}
