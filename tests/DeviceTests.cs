using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevOpt;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// A device stand-in for tests: the stub's server on 127.0.0.1 with a free port, collecting
    /// the decoded line of every frame it receives. Connect the program to it with
    /// <c>Program.Connect("127.0.0.1", dev.Port)</c>.
    /// </summary>
    public class FakeDevice
    {
        private readonly DeviceStub.Device _dev;
        private readonly List<string> _lines = new List<string>();

        /// <summary>
        /// The port it listens on (127.0.0.1).
        /// </summary>
        public int Port { get; private set; }

        private FakeDevice(ushort proid, byte preset, int outnum)
        {
            this._dev = new DeviceStub.Device(proid, preset, outnum);
            this._dev.Line += line => { lock (this._lines) this._lines.Add(line); };
            this.Port = this._dev.Start(0);
        }

        public static FakeDevice Start(ushort proid = 22, byte preset = 5, int outnum = 8)
        {
            return new FakeDevice(proid, preset, outnum);
        }

        /// <summary>
        /// Waits up to timeoutMs for a line starting with prefix, takes it off the list and returns
        /// it, or null. Window messages are pumped meanwhile, so form timers can fire.
        /// </summary>
        public string WaitLine(string prefix, int timeoutMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (true)
            {
                lock (this._lines)
                {
                    int i = this._lines.FindIndex(l => l.StartsWith(prefix));
                    if (i >= 0)
                    {
                        string line = this._lines[i];
                        this._lines.RemoveAt(i);
                        return line;
                    }
                }
                if (sw.ElapsedMilliseconds > timeoutMs)
                    return null;
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The lines received and not yet taken by WaitLine.
        /// </summary>
        public string[] Lines
        {
            get { lock (this._lines) return this._lines.ToArray(); }
        }

        /// <summary>
        /// Stops listening and drops the connection (the program's next send finds it closed).
        /// </summary>
        public void Stop()
        {
            this._dev.Stop();
        }
    }

    /// <summary>
    /// The link, the stand-in's frame checks and the commands of Frm005 and Frm006 as the device
    /// sees them.
    /// </summary>
    [TestFixture]
    public class DeviceTests
    {
        private FakeDevice _dev;
        private Form _form;

        [TestFixtureSetUp]
        public void LoadData()
        {
            if (AppCommon.DeviceDt == null)
                AppCommon.LoadData();
        }

        [TearDown]
        public void TearDown()
        {
            if (this._form != null)
                this._form.Dispose();
            this._form = null;
            DevLink.Close();
            if (this._dev != null)
                this._dev.Stop();
        }

        /// <summary>
        /// Starts a fake device and connects the program to it as Program.Main does.
        /// </summary>
        private void Online(byte preset)
        {
            this._dev = FakeDevice.Start(preset: preset);
            Program.Connect("127.0.0.1", this._dev.Port);
            Assert.IsTrue(CSysMess.Dm.Online);
            Assert.AreEqual("INFO proid=22 preset=" + preset, this._dev.WaitLine("INFO", 2000));
        }

        /// <summary>
        /// Raises a protected input handler (OnMouseDown, OnKeyDown...) as the user's action would.
        /// </summary>
        internal static void Raise(Control c, string handler, EventArgs e)
        {
            c.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        [Test]
        public void StubRefusesBadFrames()
        {
            var dev = new DeviceStub.Device(22, 5, 8);
            byte[] reply;
            byte[] buf = null;
            AmFunBuild.NoiseGateSet(22, new NoiseGateT { Thd = -100 }, false, ref buf);

            byte[] bad = (byte[])buf.Clone();
            bad[bad.Length - 1]++;
            Assert.AreEqual("REFUSED bad checksum", dev.Decode(bad, out reply));
            Assert.AreEqual(-90, dev.GateThd, "a refused frame changes nothing");

            byte[] cut = AmFunBuild.Frame(22, AmFunBuild.CmdNoiseGate, new byte[] { 0x9C });
            Assert.AreEqual("REFUSED bad length", dev.Decode(cut, out reply));
            byte[] badCh = AmFunBuild.Frame(22, AmFunBuild.CmdHp, new byte[] { 0, 8, 20, 0, 0, 1 });
            Assert.AreEqual("REFUSED channel 8", dev.Decode(badCh, out reply));

            Assert.AreEqual("NOISEGATE thd=-100", dev.Decode(buf, out reply));
            Assert.AreEqual(-100, dev.GateThd);
        }

        [Test]
        public void LinkReadsPresetAndGoesOfflineWhenDeviceLeaves()
        {
            this.Online(3);
            Assert.AreEqual(3, CSysMess.Dm.PstInfo.Current);
            byte[] buf = null;
            AmFunBuild.NoiseGateSet(22, CSysMess.Dm.NoiseGate, true, ref buf);
            Assert.AreEqual("NOISEGATE thd=-90", this._dev.WaitLine("NOISEGATE", 2000));

            this._dev.Stop();
            Thread.Sleep(200);
            CSysMess.Dm.NoiseGate.Thd = -80;
            Assert.DoesNotThrow(() => AmFunBuild.NoiseGateSet(22, CSysMess.Dm.NoiseGate, true, ref buf));
            Assert.IsFalse(CSysMess.Dm.Online);

            // No device answers now: the program starts offline on the first model.
            Program.Connect("127.0.0.1", this._dev.Port);
            Assert.IsFalse(CSysMess.Dm.Online);
            Assert.AreEqual(22, CSysMess.Dm.DevInfo.ProId);
        }

        [Test]
        public void MovingMixBarSendsMixSetOnceAfterBurst()
        {
            this.Online(5);
            Frm005 frm = new Frm005();
            this._form = frm;
            frm.InitilFrom();
            frm.Show();
            frm.RefreshForm();
            frm.Chn = "Out2";
            Control bar = frm.Controls.Find("In1", true)[0];

            // Two moves inside 150 ms: the model follows at once, the device gets one MixSet.
            Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 110, 10, 0));
            Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 2000, 10, 0));
            Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2000, 10, 0));
            Assert.AreEqual(100, CSysMess.Dm.MixList["Out2"]["In1"].Gain);
            Assert.AreEqual(0, this._dev.Lines.Length, "nothing is sent before the timer");
            Assert.AreEqual("MIX Out2 In0=50 In1=100 In2=50 In3=50 In4=50 In5=50 In6=50 In7=50", this._dev.WaitLine("MIX", 2000));
            Assert.IsNull(this._dev.WaitLine("MIX", 400));
        }

        [Test]
        public void Frm006SendsDelayAfterTimerAndThresholdAtOnce()
        {
            this.Online(5);
            Frm006 frm = new Frm006();
            this._form = frm;
            frm.Show();
            Control timeOn = frm.Controls.Find("TimeOn", true)[0];
            Control ng = frm.Controls.Find("upTxt_Ng", true)[0];

            Raise(timeOn, "OnKeyDown", new KeyEventArgs(Keys.Up));
            Raise(timeOn, "OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.AreEqual(2, CSysMess.Dm.RemDelay.TimeOn);
            Assert.AreEqual("DELAY on=2 off=0", this._dev.WaitLine("DELAY", 2000));
            Assert.IsNull(this._dev.WaitLine("DELAY", 400), "one send per burst");

            Raise(ng, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.AreEqual(-91, CSysMess.Dm.NoiseGate.Thd);
            Thread.Sleep(300);
            Assert.Contains("NOISEGATE thd=-91", this._dev.Lines, "sent without waiting for a timer");
        }
    }
}
