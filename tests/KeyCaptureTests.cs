/*
 * Tests how bind buttons record key, mouse and wheel input. Clicking a bind starts capture. Keys,
 * clicks and wheel notches that follow are written into the button's text, modifiers first, joined
 * by " + ". The static ChildForm.SavedButtonTimer ends capture, after which input changes nothing.
 * Module1.KeyStateFilter, tested directly at the end, tracks held keys from raw window messages
 * and builds the combined name that KeyAllKeys returns.
 */
using System;
using System.Windows.Forms;
using WFECombined;
using Xunit;

public class KeyCaptureTests
{
    [Fact]
    public void ClickedBindShowsTheKeysHeld()
    {
        using (WFEForm form = Ui.Open())
        {
            Button bind = form.Find<Button>("A_X0Y0_Button");

            Ui.Click(bind);
            // ControlKey is shown as "Ctrl" and placed before the key it modifies.
            Ui.Type(bind, Keys.ControlKey, Keys.Q);

            Assert.Equal("Ctrl + Q", bind.Text);
        }
    }

    [Fact]
    public void PlainLeftClickEmptiesBindAndOtherClicksAreBound()
    {
        using (WFEForm form = Ui.Open())
        {
            Button bind = form.Find<Button>("Hero_1_Button");
            bind.Text = "F1";

            // A plain left click, with no modifier held, empties a bind that had "F1".
            Ui.Click(bind);
            Assert.Equal("", bind.Text);

            // With Ctrl held, the left click is itself recorded, as "LButton".
            Ui.Click(bind, MouseButtons.Left, Keys.ControlKey);
            Assert.Equal("Ctrl + LButton", bind.Text);

            Ui.Click(bind, MouseButtons.Right);
            // The right click replaces the earlier text rather than being added to it.
            Assert.Equal("RButton", bind.Text);
        }
    }

    [Fact]
    public void WheelNotchGivesWheelNameAfterModifiers()
    {
        using (WFEForm form = Ui.Open())
        {
            Button bind = form.Find<Button>("Ut_PauseB");
            Button other = form.Find<Button>("Ut_UIB");
            Ui.Click(bind);

            // Mono raises MouseWheel with a plain MouseEventArgs.
            Ui.Raise(bind, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            // A negative delta is named WheelDown.
            Assert.Equal("WheelDown", bind.Text);

            // Shift is held through the filter's key state while the wheel moves, then released.
            Ui.Press(Keys.ShiftKey);
            HandledMouseEventArgs notch = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, 120);
            Ui.Raise(bind, "OnMouseWheel", notch);
            Ui.Raise(other, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Ui.Release(Keys.ShiftKey);

            Assert.Equal("Shift + WheelUp", bind.Text);
            // The notch on the capturing button is marked handled, which stops further wheel
            // handling such as scrolling the page.
            Assert.True(notch.Handled);
            // A button that is not capturing ignores the wheel.
            Assert.Equal("", other.Text);

            Ui.Type(bind, Keys.ControlKey);
            // Typing a modifier after a wheel notch replaces the modifier but keeps the wheel
            // name.
            Assert.Equal("Ctrl + WheelUp", bind.Text);
        }
    }

    [Fact]
    public void TabIsCaptured()
    {
        using (WFEForm form = Ui.Open())
        {
            Button bind = form.Find<Button>("Ca_TiltB");
            PreviewKeyDownEventArgs preview = new PreviewKeyDownEventArgs(Keys.Tab);

            Ui.Click(bind);
            // The preview marks Tab as an input key, so Tab reaches the button instead of moving
            // focus.
            Ui.Raise(bind, "OnPreviewKeyDown", preview);
            Ui.Type(bind, Keys.Tab);

            Assert.True(preview.IsInputKey);
            Assert.Equal("Tab", bind.Text);
        }
    }

    [Fact]
    public void KeysChangeNothingOnceTheCaptureTimeIsOver()
    {
        using (WFEForm form = Ui.Open())
        {
            Button bind = form.Find<Button>("I_X0Y0_Button");

            Ui.Click(bind);
            // Capture lasts 5000 ms on the static timer.
            Assert.True(ChildForm.SavedButtonTimer.Enabled);
            Assert.Equal(5000, ChildForm.SavedButtonTimer.Interval);

            // Raising Tick directly ends capture without waiting, so the Q typed next leaves the
            // text empty.
            Ui.Raise(ChildForm.SavedButtonTimer, "OnTick", EventArgs.Empty);
            Ui.Type(bind, Keys.Q);

            Assert.False(ChildForm.SavedButtonTimer.Enabled);
            Assert.Equal("", bind.Text);
        }
    }

    [Fact]
    public void SelfCastAndAutoCastTakeModifiersOnly()
    {
        using (WFEForm form = Ui.Open())
        {
            foreach (string name in new[] { "A_SelfCastKeyB", "A_AutoCastKeyB" })
            {
                Button bind = form.Find<Button>(name);

                Ui.Click(bind);
                // These two binds keep only modifiers: Menu is shown as "Alt" and Q is dropped.
                Ui.Type(bind, Keys.ControlKey, Keys.Menu, Keys.Q);

                Assert.Equal("Ctrl + Alt", bind.Text);
            }
        }
    }

    [Fact]
    public void QuickMessageHotkeyButtonCapturesKeys()
    {
        using (WFEForm form = Ui.Open())
        {
            Button hotkey = form.Find<Button>("MSGHotKeyButton");

            Ui.Click(hotkey);
            Ui.Type(hotkey, Keys.ShiftKey, Keys.F5);

            Assert.Equal("Shift + F5", hotkey.Text);
        }
    }

    [Fact]
    public void KeyStateFilterKeepsHeldKeysModifiersFirst()
    {
        // PreFilterMessage must return false for each message, so the filter only observes
        // messages and passes them all on.
        IMessageFilter filter = new Module1.KeyStateFilter();
        Action<int, int> send = (msg, wParam) =>
        {
            Message message = Message.Create(IntPtr.Zero, msg, (IntPtr)wParam, IntPtr.Zero);
            Assert.False(filter.PreFilterMessage(ref message));
        };

        send(0x100, (int)Keys.F5);
        send(0x100, (int)Keys.F5);
        // The high word of wParam carries 2, which the expected text below names XButton2.
        send(0x20B, 2 << 16);
        // RMenu and LControlKey are expected to appear as Alt and Ctrl, ahead of F5 and the mouse
        // button, although they were pressed last.
        send(0x104, (int)Keys.RMenu);
        send(0x100, (int)Keys.LControlKey);

        Assert.Equal("Ctrl + Alt + F5 + XButton2", Module1.KeyAllKeys(2));
        // F5 was sent twice but counts once, giving four held keys.
        Assert.Equal(4, Module1.latestkeycount);
        // An argument of 1 returns only the modifiers.
        Assert.Equal("Ctrl + Alt", Module1.KeyAllKeys(1));

        // Releasing the right-hand variants clears the left-hand presses, so left and right count
        // as one modifier.
        send(0x101, (int)Keys.RControlKey);
        send(0x105, (int)Keys.LMenu);
        send(0x101, (int)Keys.F5);
        send(0x20C, 2 << 16);

        Assert.Equal("", Module1.KeyAllKeys(2));
        Assert.Equal(0, Module1.latestkeycount);
    }
}
