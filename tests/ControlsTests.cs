/*
 * Tests the strip faders, the UpDownText number box and EqControl by calling their protected input
 * handlers through reflection, as a user's key press, scroll or click would. Private child
 * controls are read by field name, so the tests check both the public values and what the inner
 * boxes, faders and buttons show. Each test builds its own controls, and event counts come from
 * anonymous delegates that bump local counters. Because every counter starts at zero, the asserts
 * show which actions raise events and which do not.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// The strip controls and the rules of UpDownText and EqControl. User input is
    /// driven through the controls' own protected handlers, as a key press or click would.
    /// </summary>
    [TestFixture]
    public class ControlsTests
    {
        /// <summary>
        /// NonPublic is included so that protected handlers and private fields are found. A
        /// misspelt name makes GetMethod or GetField return null, and the call then throws
        /// NullReferenceException.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            // The `as` cast gives null when the field holds some other type, so a wrong type fails
            // later at first use, not here.
            return owner.GetType().GetField(name, Any).GetValue(owner) as T;
        }

        private static void Key(Control c, Keys key)
        {
            Call(c, "OnKeyDown", new KeyEventArgs(key));
        }

        private static void Enter(UpDownText t, string text)
        {
            t.Text = text;
            // The Enter key is what commits the typed text, so text set without it is never
            // parsed.
            Key(t, Keys.Enter);
        }

        private static void Scroll(TrackBar bar, int value)
        {
            bar.Value = value;
            // Setting Value alone does not raise OnScroll, so it is raised by hand to run the code
            // that follows a user's drag.
            Call(bar, "OnScroll", EventArgs.Empty);
        }

        [Test]
        public void NiceTextBar_FaderDelayAndMute()
        {
            MyNiceTextBar bar = new MyNiceTextBar();
            bar.MaxValue = 15;
            bar.MinValue = -40;
            bar.Value = -20.5f;
            int gain = 0, delay = 0, mute = 0;
            bar.ValueChanged += delegate { gain++; };
            bar.DelayValueChanged += delegate { delay++; };
            bar.MuteButtonClick += delegate { mute++; };

            // -20.47 still shows -20.5: no change. -20.57 shows -20.6: one change.
            TrackBar tBar = Field<TrackBar>(bar, "tBar");
            // The fader works in hundredths, so -2047 is -20.47 dB.
            Scroll(tBar, -2047);
            Assert.AreEqual(0, gain);
            Scroll(tBar, -2057);
            Assert.AreEqual(1, gain);
            Assert.AreEqual(-20.6f, bar.Value);

            // One step up in each unit: 1.25 ms -> 1.26 ms; 1 ms = 34 cm -> 35 cm = 1.02 ms;
            // 1 ms = 14 inch -> 15 inch = 1.11 ms (34.3 cm per ms).
            UpDownText box = Field<UpDownText>(bar, "upText_Delay");
            string[] units = { "ms", "cm", "inch" };
            short[] start = { 125, 100, 100 };
            short[] after = { 126, 102, 111 };
            // The delay counter carries across passes, so before each key press it must still
            // equal i. That shows setting the unit and value in code raised nothing.
            for (int i = 0; i < units.Length; i++)
            {
                // The unit is set before the value on each pass, so the start value is read in
                // that pass's unit.
                bar.DelayUnit = units[i];
                bar.DelayValue = start[i];
                Assert.AreEqual(i, delay, units[i] + ": setting DelayValue raises nothing");
                Key(box, Keys.Up);
                Assert.AreEqual(i + 1, delay, units[i]);
                Assert.AreEqual(after[i], bar.DelayValue, units[i]);
            }

            // One click on the mute button sets MuteValue to 1 and raises MuteButtonClick once.
            Call(Field<Button>(bar, "btn_Mute"), "OnClick", EventArgs.Empty);
            Assert.AreEqual(1, bar.MuteValue);
            Assert.AreEqual(1, mute);
        }

        [Test]
        public void NgTextBar_ArrowKeysAndActiveStrip()
        {
            // Both strips share one parent, so pressing one strip can clear its sibling's active
            // state.
            Panel parent = new Panel();
            NgTextBar a = new NgTextBar();
            NgTextBar b = new NgTextBar();
            a.Name = "a";
            b.Name = "b";
            parent.Controls.Add(a);
            parent.Controls.Add(b);
            a.MinValue = -40;
            a.MaxValue = 15;
            a.SmallChange = 1;
            a.Value = 0;
            int changed = 0;
            a.ValueChanged += delegate { changed++; };

            Keys[] keys = { Keys.Up, Keys.Right, Keys.Left, Keys.Down, Keys.Down };
            float[] values = { 1, 2, 1, 0, -1 };
            for (int i = 0; i < keys.Length; i++)
            {
                // The message is a key-down window message. A true return means the strip handled
                // the key itself. Trace with SmallChange 1: 0, Up 1, Right 2, Left 1, Down 0, Down
                // -1.
                object[] args = { Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero), keys[i] };
                Assert.IsTrue((bool)Call(a, "ProcessCmdKey", args), keys[i].ToString());
                Assert.AreEqual(values[i], a.Value, keys[i].ToString());
            }
            // Every one of the five presses moves the value, so each raises ValueChanged.
            Assert.AreEqual(keys.Length, changed);

            // A press on strip a makes it the active one: its title button shows it, b's is cleared.
            b.Activity = true;
            Call(a, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.IsTrue(Field<SelectButton>(a, "btn_Text").Selected);
            Assert.IsFalse(b.Activity);
            Assert.IsFalse(Field<SelectButton>(b, "btn_Text").Selected);
        }

        /// <summary>
        /// The box runs from -60 to 0 ms with one decimal place. -60 is the minimum that
        /// MinValueText replaces in the tests.
        /// </summary>
        private static UpDownText NewBox()
        {
            UpDownText t = new UpDownText();
            t.MinValue = -60;
            t.MaxValue = 0;
            t.Places = 1;
            t.Unit = "ms";
            return t;
        }

        [Test]
        public void UpDownText_FormatsWithPlacesUnitAndMinValueText()
        {
            UpDownText t = NewBox();
            // With one place, -20.04 is shown as -20.0, and Value reads back the rounded -20, not
            // the raw input.
            t.Value = -20.04f;
            Assert.AreEqual("-20.0ms", t.Text);
            Assert.AreEqual(-20f, t.Value);
            t.Places = 2;
            t.Value = -3.456f;
            Assert.AreEqual("-3.46ms", t.Text);

            t.MinValueText = "Off";
            t.Value = -60;
            Assert.AreEqual("Off", t.Text);
            // Clearing MinValueText redraws at once, and now uses the two places set above.
            t.MinValueText = "";
            Assert.AreEqual("-60.00ms", t.Text);
        }

        [Test]
        public void UpDownText_ClampsToMinAndMax()
        {
            UpDownText t = NewBox();
            t.Value = 5;
            Assert.AreEqual(0f, t.Value);
            t.Value = -100;
            Assert.AreEqual(-60f, t.Value);

            // Typed and stepped values are held within the limits too.
            Enter(t, "-75");
            Assert.AreEqual(-60f, t.Value);
            // Trace: -0.5 plus a step of 2 is 1.5, which is held at the maximum of 0.
            t.Value = -0.5f;
            t.UpDownKeyIncrement = 2;
            Key(t, Keys.Up);
            Assert.AreEqual(0f, t.Value);

            // Lowering the maximum pulls the value down with it.
            t.MaxValue = -10;
            Assert.AreEqual(-10f, t.Value);
        }

        [Test]
        public void UpDownText_RaisesValueChangedOnlyOnARealUserChange()
        {
            UpDownText t = NewBox();
            t.MinValueText = "Off";
            t.Value = -20;
            int changed = 0;
            t.ValueChanged += delegate { changed++; };

            // Values set in code raise nothing, even when they differ from the old value.
            t.Value = -30;
            Assert.AreEqual(0, changed, "set in code");
            Enter(t, "-30.0");
            Assert.AreEqual(0, changed, "same value typed");
            Enter(t, "abc");
            Assert.AreEqual(0, changed, "invalid text");
            Assert.AreEqual("-30.0ms", t.Text, "invalid text restores the shown value");

            // Leading spaces and a trailing unit are accepted when the text is parsed.
            Enter(t, " -12.5 ms");
            Assert.AreEqual(1, changed, "typed with the unit");
            Assert.AreEqual(-12.5f, t.Value);
            // The MinValueText word parses back to MinValue (-60).
            Enter(t, "Off");
            Assert.AreEqual(2, changed);
            Assert.AreEqual(-60f, t.Value);

            // Steps by each input; a step against the limit changes nothing.
            t.UpDownKeyIncrement = 1;
            t.LeftRightKeyIncrement = 0.5f;
            t.MouseWheelIncrement = 2;
            // Trace from -60: Down is blocked at the minimum; Up gives -59, Right -58.5, one wheel
            // notch -56.5, and Left -57. That is four changes.
            Key(t, Keys.Down);
            Assert.AreEqual(2, changed, "at the minimum");
            Key(t, Keys.Up);
            Key(t, Keys.Right);
            Call(t, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Key(t, Keys.Left);
            Assert.AreEqual(6, changed);
            Assert.AreEqual(-57.0f, t.Value);

            t.ReadOnly = true;
            Key(t, Keys.Up);
            Assert.AreEqual(6, changed, "read-only");
        }

        [Test]
        public void EqControl_DeviceAndDisplayValuesFollowEachOther()
        {
            EqControl eq = new EqControl();
            int changed = 0;
            eq.ValueChanged += delegate { changed++; };

            // Gain and Q device values are hundredths and Fc is unscaled. The gain fader holds the
            // device gain as is (350).
            eq.DevGain = 350;
            eq.DevQ = 432;
            eq.DevFc = 100;
            Assert.AreEqual(3.5f, eq.Gain);
            Assert.AreEqual(4.32f, eq.Q);
            Assert.AreEqual(100u, eq.Fc);
            Assert.AreEqual("3.5", Field<UpDownText>(eq, "txt_Gain").Text);
            Assert.AreEqual("4.32", Field<UpDownText>(eq, "txt_Q").Text);
            Assert.AreEqual("100", Field<UpDownText>(eq, "txt_Fc").Text);
            Assert.AreEqual(350, Field<TrackBar>(eq, "tBar").Value);

            // Q 0.1 would be device 10, below MinQ, so it is raised to 30. Gain 40 dB is held at
            // 15 dB, which is 1500.
            eq.Gain = -3.25f;
            eq.Q = 0.1f;
            eq.Fc = 20000;
            Assert.AreEqual(-325, eq.DevGain);
            Assert.AreEqual(30, eq.DevQ, "Q is held at MinQ");
            Assert.AreEqual(20000, eq.DevFc);
            eq.Gain = 40;
            Assert.AreEqual(1500, eq.DevGain, "gain is held at MaxValue");
            Assert.AreEqual(0, changed, "values set in code raise nothing");

            // User edits: the gain box moves the fader; the fader moves the box in 0.1 dB steps.
            Enter(Field<UpDownText>(eq, "txt_Gain"), "-6");
            Assert.AreEqual(-600, eq.DevGain);
            Assert.AreEqual(-600, Field<TrackBar>(eq, "tBar").Value);
            // 247 rounds to the 0.1 dB step 2.5, so the device value becomes 250, not 247.
            Scroll(Field<TrackBar>(eq, "tBar"), 247);
            Assert.AreEqual(250, eq.DevGain);
            Assert.AreEqual("2.5", Field<UpDownText>(eq, "txt_Gain").Text);
            // 251 still rounds to 2.5, so the count stays at 2: the typed gain and the first
            // scroll.
            Scroll(Field<TrackBar>(eq, "tBar"), 251);
            Assert.AreEqual(2, changed, "a fader move within the shown step");
        }

        [Test]
        public void EqControl_BypassButtonTogglesBeforeItsEvent()
        {
            EqControl eq = new EqControl();
            SelectButton btn = Field<SelectButton>(eq, "btn_Bypass");
            // 9 is neither bypass state, so a match proves the handler ran and read the value
            // then.
            byte seen = 9;
            eq.BypassButtonClick += delegate { seen = eq.Bypass; };

            // At handler time Bypass is already 1, and the button shows bypass by being
            // unselected.
            Call(btn, "OnClick", EventArgs.Empty);
            Assert.AreEqual(1, seen);
            Assert.IsFalse(btn.Selected);
            Call(btn, "OnClick", EventArgs.Empty);
            Assert.AreEqual(0, seen);
            Assert.IsTrue(btn.Selected);
        }

        [Test]
        public void EqControl_GeqLocksFcAndQButNotGain()
        {
            EqControl eq = new EqControl();
            // The starting values are set before subscribing, so they do not enter the count.
            eq.DevFc = 1000;
            eq.DevQ = 100;
            int changed = 0;
            eq.ValueChanged += delegate { changed++; };

            // With Peq off, the Fc and Q boxes ignore keys, while the gain box still steps.
            eq.Peq = false;
            Key(Field<UpDownText>(eq, "txt_Fc"), Keys.Up);
            Key(Field<UpDownText>(eq, "txt_Q"), Keys.Up);
            Assert.AreEqual(1000, eq.DevFc);
            Assert.AreEqual(100, eq.DevQ);
            Key(Field<UpDownText>(eq, "txt_Gain"), Keys.Up);
            Assert.AreEqual(1, changed, "only the gain moves in GEQ");

            // Back in PEQ mode, one Up on Fc steps it by 1 Hz, from 1000 to 1001.
            eq.Peq = true;
            Key(Field<UpDownText>(eq, "txt_Fc"), Keys.Up);
            Assert.AreEqual(1001, eq.DevFc);
            Assert.AreEqual(2, changed);
        }
    }
}
