using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevOpt;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// A device stand-in for tests: the stub's server on 127.0.0.1 with a free port, collecting
    /// the decoded line of every frame it receives.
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
        /// Connects DevLink to this device; true when it answered the info read.
        /// </summary>
        public bool ConnectLink()
        {
            ushort proId;
            byte preset;
            return DevLink.Connect("127.0.0.1", this.Port, out proId, out preset);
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

    [TestFixture]
    public class DeviceTests
    {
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
    }
}
