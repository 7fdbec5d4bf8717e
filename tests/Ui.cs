using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WFECombined;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program as a user does: opens the main window, finds the page's controls by
/// name, holds keys through the key-state filter that the start adds, raises the controls'
/// events and answers the dialogs they open.
/// </summary>
internal static class Ui
{
    private static readonly IMessageFilter keyState = new Module1.KeyStateFilter();

    public static WFEForm Open()
    {
        WFEForm form = new WFEForm();
        form.Show();
        return form;
    }

    public static T Find<T>(this Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    public static void Raise(object target, string method, EventArgs args)
    {
        target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, new object[] { args });
    }

    public static void Press(params Keys[] keys)
    {
        foreach (Keys key in keys)
            Send(key, true);
    }

    public static void Release(params Keys[] keys)
    {
        foreach (Keys key in keys)
            Send(key, false);
    }

    private static void Send(Keys key, bool down)
    {
        int msg = key == Keys.LButton ? 0x201 : key == Keys.RButton ? 0x204 : 0x100;
        Message message = Message.Create(IntPtr.Zero, down ? msg : msg + 1, (IntPtr)(int)key, IntPtr.Zero);
        keyState.PreFilterMessage(ref message);
    }

    /// <summary>
    /// A mouse click on the control with the given keys held.
    /// </summary>
    public static void Click(Control control, MouseButtons button = MouseButtons.Left, params Keys[] held)
    {
        Keys mouseKey = button == MouseButtons.Left ? Keys.LButton : Keys.RButton;
        Press(held);
        Press(mouseKey);
        Raise(control, "OnMouseDown", new MouseEventArgs(button, 1, 0, 0, 0));
        Release(mouseKey);
        Release(held);
    }

    /// <summary>
    /// Presses the keys in turn on the focused control, then lets them go.
    /// </summary>
    public static void Type(Control control, params Keys[] keys)
    {
        foreach (Keys key in keys)
        {
            Press(key);
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }
        Release(keys);
    }

    /// <summary>
    /// Answers the next modal dialog once it is open; dispose the result after the click that
    /// opens it. A dialog that the answer leaves open is closed after two seconds, so that the
    /// test fails instead of waiting for ever.
    /// </summary>
    public static IDisposable AnswerDialog(Action<Form> answer)
    {
        Timer timer = new Timer { Interval = 100 };
        int ticks = 0;
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
            if (dialog != null && ticks++ == 0)
                answer(dialog);
            else if (dialog != null && ticks > 20)
                dialog.Close();
        };
        timer.Start();
        return timer;
    }

    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control control in parent.Controls)
        {
            yield return control;
            foreach (Control child in All(control))
                yield return child;
        }
    }

    public static void ClickButton(Form dialog, string text)
    {
        All(dialog).OfType<Button>().First(button => button.Text == text).PerformClick();
    }
}
