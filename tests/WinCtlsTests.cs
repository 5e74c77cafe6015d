using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using WinCtls;

namespace AppClient.Tests
{
    /// <summary>
    /// The mouse rules of the WinCtls faders: MixBar (Frm005's bars) and MyNewTrackBar (the
    /// strips' gain fader). Mouse input goes through the controls' protected handlers.
    /// </summary>
    [TestFixture]
    public class WinCtlsTests
    {
        private class Bar : MixBar
        {
            public void Down(int x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 30, 0)); }
            public void Drag(int x) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, 30, 0)); }
            public void Wheel(int d) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, d)); }
        }

        private class Fader : MyNewTrackBar
        {
            public void Down(int y, int clicks) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, clicks, 9, y, 0)); }
            public void Drag(int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 9, y, 0)); }
            public void Up(int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 9, y, 0)); }
            public void Wheel(int d) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 9, 9, d)); }
        }

        /// <summary>
        /// NgTextBar's fader: 168 px high, -4000..1500, a 22 px tracker, so the tracker's centre
        /// travels from y 157 (Minimum) to y 11 (Maximum).
        /// </summary>
        private static Fader NewFader(out int[] scrolls)
        {
            Fader f = new Fader();
            f.Orientation = Orientation.Vertical;
            f.BackColor = Color.Transparent;
            f.Size = new Size(18, 168);
            f.Minimum = -4000;
            f.Maximum = 1500;
            f.SmallChange = 100;
            f.TrackerSize = new Size(22, 18);
            int[] n = { 0 };
            f.Scroll += delegate { n[0]++; };
            scrolls = n;
            return f;
        }

        [Test]
        public void MixBarDragClampsAndRaisesOnlyOnRealChange()
        {
            Bar bar = new Bar();
            bar.MinValue = 0;
            bar.MaxValue = 100;
            int changed = 0;
            bar.ValueChanged += delegate { changed++; };

            // The groove runs from x 110 over 430 px of the default 600 px width.
            bar.Down(110 + 215);
            Assert.AreEqual(50f, bar.Value);
            bar.Drag(110 + 215);
            Assert.AreEqual(1, changed, "no change, no event");
            bar.Drag(2000);
            bar.Drag(3000);
            Assert.AreEqual(100f, bar.Value);
            Assert.AreEqual(2, changed);
            bar.Wheel(120);
            Assert.AreEqual(2, changed, "the wheel at MaxValue changes nothing");
            bar.Wheel(-120);
            Assert.AreEqual(99f, bar.Value);
            Assert.AreEqual(3, changed);

            // Code sets clamp silently, and a disabled bar ignores the mouse.
            bar.Value = 150;
            Assert.AreEqual(100f, bar.Value);
            bar.Enabled = false;
            bar.Down(110);
            Assert.AreEqual(100f, bar.Value);
            Assert.AreEqual(3, changed);
        }

        [Test]
        public void FaderDragFollowsMouseClampsAndRaisesScroll()
        {
            int[] scrolls;
            Fader f = NewFader(out scrolls);
            // Gripping the tracker (centre at y 51 for value 0) moves nothing.
            f.Down(51, 1);
            Assert.AreEqual(0, f.Value);
            Assert.AreEqual(0, scrolls[0]);
            f.Drag(84);
            Assert.AreEqual(-1250, f.Value);
            f.Drag(-50);
            Assert.AreEqual(1500, f.Value, "Maximum at the top");
            f.Drag(400);
            Assert.AreEqual(-4000, f.Value);
            Assert.AreEqual(3, scrolls[0]);
            f.Up(400);
            f.Drag(11);
            Assert.AreEqual(-4000, f.Value, "no drag after mouse-up");

            // A click on the track away from the tracker jumps there.
            f.Down(11, 1);
            Assert.AreEqual(1500, f.Value);
            Assert.AreEqual(4, scrolls[0]);
        }

        [Test]
        public void FaderWheelStepsBySmallChangeUnlessASubscriberDid()
        {
            int[] scrolls;
            Fader f = NewFader(out scrolls);
            f.Wheel(120);
            Assert.AreEqual(100, f.Value);
            Assert.AreEqual(1, scrolls[0]);
            f.Value = 1450;
            f.Wheel(120);
            f.Wheel(120);
            Assert.AreEqual(1500, f.Value, "clamped at Maximum");
            Assert.AreEqual(2, scrolls[0]);

            // The strips step the value in their own MouseWheel handler; it must not step twice.
            f.MouseWheel += delegate(object s, MouseEventArgs e) { f.Value -= 300; };
            f.Wheel(-120);
            Assert.AreEqual(1200, f.Value);
        }

        [Test]
        public void FaderDoubleClickRestoresDefaultWhenEnabled()
        {
            int[] scrolls;
            Fader f = NewFader(out scrolls);
            f.DefaultValue = -600;
            f.Value = 1000;
            f.DoubleClickDefault = true;
            f.Down(120, 2);
            Assert.AreEqual(-600, f.Value);
            Assert.AreEqual(1, scrolls[0]);
        }
    }
}
