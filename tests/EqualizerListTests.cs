using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using WinCtls;

namespace AppClient.Tests
{
    /// <summary>
    /// The EQ curve: the response it draws and the point/handle dragging.
    /// </summary>
    [TestFixture]
    public class EqualizerListTests
    {
        /// <summary>Opens the protected mouse handlers to the tests.</summary>
        private class TestEq : EqualizerList
        {
            public void Down(PointF p) { this.OnMouseDown(Args(p)); }
            public void Drag(PointF p) { this.OnMouseMove(Args(p)); }
            public void Up(PointF p) { this.OnMouseUp(Args(p)); }

            private static MouseEventArgs Args(PointF p)
            {
                return new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0);
            }
        }

        private TestEq eq;
        private List<string> events;

        [SetUp]
        public void SetUp()
        {
            // The designer's size and margins.
            eq = new TestEq { Size = new Size(1012, 235), TableLeft = 34, TableTop = 6, TableRight = 7, TableBottom = 17 };
            events = new List<string>();
            eq.EqPressed += delegate { events.Add("pressed " + eq.CurrEqIndex); };
            eq.PeqMoved += delegate { events.Add("moved"); };
            eq.EqMouseUp += delegate { events.Add("up"); };
            eq.HlpMoved += delegate { events.Add("hlp " + eq.SelectedHlpItem.HorL); };
        }

        [TearDown]
        public void TearDown()
        {
            eq.Dispose();
        }

        [Test]
        public void BandPointSitsAtItsFrequencyAndGain()
        {
            eq.PeqCount = 1;
            eq.SetEq(0, 0, 1000, 6f, 1.4f, 0);
            Assert.AreEqual(6.0, eq.ResponseDb(1000), 0.01);
            Assert.AreEqual(0.0, eq.ResponseDb(20), 0.2);
            // The grid runs 20 Hz..20 kHz (log) and MaxTickGain..MinTickGain inside the margins.
            PointF topLeft = eq.ToPoint(20, 18), bottomRight = eq.ToPoint(20000, -18), mid = eq.ToPoint(632.5f, 0);
            Assert.AreEqual(new PointF(34, 6), topLeft);
            Assert.AreEqual(1012 - 7, bottomRight.X, 0.01);
            Assert.AreEqual(235 - 17, bottomRight.Y, 0.01);
            Assert.AreEqual((34 + 1005) / 2f, mid.X, 0.1);
            Assert.AreEqual((6 + 218) / 2f, mid.Y, 0.01);
        }

        [Test]
        public void BypassedBandOrAllByPassLeavesCurveFlat()
        {
            eq.PeqCount = 2;
            eq.SetEq(0, 0, 1000, 6f, 1.4f, 1);
            eq.SetEq(1, 0, 15000, -9f, 2f, 0);
            Assert.AreEqual(0.0, eq.ResponseDb(1000), 0.05);
            Assert.AreEqual(-9.0, eq.ResponseDb(15000), 0.01);
            eq.AllByPass = true;
            Assert.AreEqual(0.0, eq.ResponseDb(15000), 1e-6);
            // Bands beyond PeqCount belong to no band of this channel.
            eq.AllByPass = false;
            eq.PeqCount = 1;
            Assert.AreEqual(0.0, eq.ResponseDb(15000), 1e-6);
        }

        [Test]
        public void FiltersFollowTheirCode()
        {
            // Butterworth 12 dB/oct high-pass: -3 dB at Fc, -40 dB a decade below.
            eq.SetHlp("H", 1000, 0x02, 0);
            Assert.AreEqual(-3.01, eq.ResponseDb(1000), 0.01);
            Assert.AreEqual(-40.0, eq.ResponseDb(100), 0.01);
            Assert.AreEqual(0.0, eq.ResponseDb(20000), 0.01);
            // Linkwitz-Riley 24 dB/oct low-pass: -6 dB at Fc, -80 dB a decade above.
            eq.SetHlp("H", 1000, 0x02, 1);
            eq.SetHlp("L", 1000, 0x24, 0);
            Assert.AreEqual(-6.02, eq.ResponseDb(1000), 0.01);
            Assert.AreEqual(-80.0, eq.ResponseDb(10000), 0.01);
            // Bessel 24 dB/oct: normalised to -3 dB at Fc, falling 24 dB/oct far above.
            eq.SetHlp("L", 1000, 0x14, 0);
            Assert.AreEqual(-3.01, eq.ResponseDb(1000), 0.01);
            Assert.AreEqual(-24.0, eq.ResponseDb(20000) - eq.ResponseDb(10000), 0.5);
            eq.SetHlp("L", 1000, 0x14, 1);
            Assert.AreEqual(0.0, eq.ResponseDb(1000), 1e-6);
        }

        [Test]
        public void DraggingPointMovesFcAndGain()
        {
            eq.PeqCount = 2;
            eq.SetEq(0, 0, 100, 0f, 1.4f, 0);
            eq.SetEq(1, 0, 1000, 0f, 1.4f, 0);
            eq.Down(eq.ToPoint(1000, 0));
            eq.Drag(eq.ToPoint(4000, 6));
            Assert.AreEqual(1, eq.CurrEqIndex);
            Assert.AreEqual(4000, eq.MainPeqList[1].Fc, 40);
            Assert.AreEqual(6.0, eq.MainPeqList[1].Gain, 0.1);
            // The gain stops at MaxGain (15) although the grid goes to 18.
            eq.Drag(new PointF(eq.ToPoint(4000, 0).X, 0));
            Assert.AreEqual(15f, eq.MainPeqList[1].Gain);
            eq.Up(PointF.Empty);
            Assert.AreEqual(100, eq.MainPeqList[0].Fc);
            Assert.AreEqual(new[] { "pressed 1", "moved", "moved", "up" }, events.ToArray());
        }

        [Test]
        public void GeqDragMovesGainOnly()
        {
            eq.PeqCount = 1;
            eq.EqType = EqualizerList.OprateType.GEQ;
            eq.SetEq(0, 0, 1000, 0f, 1.4f, 0);
            eq.Down(eq.ToPoint(1000, 0));
            eq.Drag(eq.ToPoint(4000, -6));
            eq.Up(PointF.Empty);
            Assert.AreEqual(1000, eq.MainPeqList[0].Fc);
            Assert.AreEqual(-6.0, eq.MainPeqList[0].Gain, 0.1);
        }

        [Test]
        public void DraggingHandleMovesHighPassFc()
        {
            eq.HlpItems.Add(new HlpItem { HorL = "H", Visible = true });
            eq.HlpItems.Add(new HlpItem { HorL = "L", Visible = true });
            eq.SetHlp("H", 100, 0x02, 0);
            eq.SetHlp("L", 20000, 0x02, 1);
            // A handle is above a band at the same place (the default screen puts the off
            // low-pass and the last band both at 20 kHz, 0 dB).
            eq.PeqCount = 1;
            eq.SetEq(0, 0, 20000, 0f, 4.32f, 0);
            eq.Down(eq.ToPoint(20000, 0));
            eq.Up(PointF.Empty);
            Assert.AreEqual("L", eq.SelectedHlpItem.HorL);
            // The handle sits on the curve at its Fc (-3 dB).
            eq.Down(eq.ToPoint(100, -3));
            eq.Drag(eq.ToPoint(200, -3));
            eq.Up(PointF.Empty);
            Assert.AreEqual("H", eq.SelectedHlpItem.HorL);
            Assert.AreEqual(200, eq.MainHLpList[0].Fc, 2);
            Assert.AreEqual(20000, eq.MainHLpList[1].Fc);
            Assert.AreEqual(new[] { "hlp H" }, events.ToArray());
        }
    }
}
