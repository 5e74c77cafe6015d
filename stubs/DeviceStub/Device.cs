using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStub
{
    /// <summary>
    /// The stand-in device: listens on 127.0.0.1, takes connections one after another, decodes
    /// every frame, applies it to its state and reports one readable line per frame (Line).
    /// Frame: 0xA5, length (ushort LE, whole frame), command, proid (ushort LE), values,
    /// checksum (sum of the bytes before it, modulo 256); see DevOpt.AmFunBuild in the client.
    /// </summary>
    public class Device
    {
        private readonly ushort _proId;
        private readonly byte _preset;
        private readonly int _outNum;
        private TcpListener _listener;
        private TcpClient _client;
        private volatile bool _running;

        /// <summary>
        /// Band values {fc, gain, q, type, bypass} keyed "Out0/3".
        /// </summary>
        public Dictionary<string, int[]> Bands = new Dictionary<string, int[]>();

        /// <summary>
        /// Filter values {fc, type, bypass} keyed "HP Out0" / "LP Out0".
        /// </summary>
        public Dictionary<string, int[]> Filters = new Dictionary<string, int[]>();

        /// <summary>
        /// Mix gains keyed "Out0/In3".
        /// </summary>
        public Dictionary<string, int> Mix = new Dictionary<string, int>();
        public int DelayOn, DelayOff, GateThd = -90;

        /// <summary>
        /// Raised (on the server thread) with the decoded line of every frame.
        /// </summary>
        public event Action<string> Line;

        public Device(ushort proId, byte preset, int outNum)
        {
            this._proId = proId;
            this._preset = preset;
            this._outNum = outNum;
        }

        /// <summary>
        /// Starts listening on 127.0.0.1:port (0 picks a free port) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            this._listener = new TcpListener(IPAddress.Loopback, port);
            this._listener.Start();
            this._running = true;
            Thread t = new Thread(this.Serve);
            t.IsBackground = true;
            t.Start();
            return ((IPEndPoint)this._listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Stops listening and drops the current connection.
        /// </summary>
        public void Stop()
        {
            this._running = false;
            this._listener.Stop();
            TcpClient c = this._client;
            if (c != null)
            {
                try { c.Client.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                c.Close();
            }
        }

        private void Serve()
        {
            while (this._running)
            {
                try
                {
                    this._client = this._listener.AcceptTcpClient();
                    NetworkStream ns = this._client.GetStream();
                    byte[] frame;
                    while ((frame = ReadFrame(ns)) != null)
                    {
                        byte[] reply;
                        string line = this.Decode(frame, out reply);
                        if (reply != null)
                            ns.Write(reply, 0, reply.Length);
                        this.Report(line);
                    }
                }
                catch (Exception)
                {
                    // The connection (or the listener, on Stop) ended.
                }
                if (this._client != null)
                    this._client.Close();
            }
        }

        /// <summary>
        /// Reads one frame (from its 0xA5 header to its checksum); null when the peer closes.
        /// </summary>
        private byte[] ReadFrame(Stream s)
        {
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0)
                    return null;
                if (b != 0xA5)
                    continue;
                int lo = s.ReadByte(), hi = s.ReadByte();
                if (hi < 0)
                    return null;
                int len = lo | (hi << 8);
                if (len < 7)
                {
                    this.Report("REFUSED bad length " + len);
                    continue;
                }
                byte[] f = new byte[len];
                f[0] = 0xA5;
                f[1] = (byte)lo;
                f[2] = (byte)hi;
                for (int got = 3; got < len; )
                {
                    int n = s.Read(f, got, len - got);
                    if (n == 0)
                        return null;
                    got += n;
                }
                return f;
            }
        }

        private void Report(string line)
        {
            Action<string> h = this.Line;
            if (h != null)
                h(line);
        }

        /// <summary>
        /// Checks and decodes one frame, applies it to the state and returns its readable line.
        /// reply is the answer to send back (the info read only), else null.
        /// </summary>
        public string Decode(byte[] f, out byte[] reply)
        {
            reply = null;
            int n = f.Length;
            if (n < 7 || f[0] != 0xA5 || (f[1] | (f[2] << 8)) != n)
                return "REFUSED bad length";
            if (f[n - 1] != Checksum(f, n - 1))
                return "REFUSED bad checksum";
            byte cmd = f[3];
            byte[] v = f.Skip(6).Take(n - 7).ToArray();
            // The values' size each command needs (multi commands: from their count byte).
            int count = v.Length > 2 ? v[cmd == 0x20 ? 1 : 2] : 0;
            int need;
            switch (cmd)
            {
                case 0x01: need = 0; break;
                case 0x10: need = 11; break;
                case 0x11: need = 3 + 8 * count; break;
                case 0x12: need = 3 + count; break;
                case 0x13: case 0x14: need = 6; break;
                case 0x20: need = 2 + 2 * count; break;
                case 0x30: need = 4; break;
                case 0x31: need = 2; break;
                default: return "REFUSED unknown command 0x" + cmd.ToString("X2");
            }
            if (v.Length != need)
                return "REFUSED bad length";
            // Values start with addr (ignored) and the output channel, except for mix, delay and gate.
            int ch = cmd == 0x20 ? v[0] : (cmd >= 0x10 && cmd <= 0x14 ? v[1] : 0);
            if (ch >= this._outNum)
                return "REFUSED channel " + ch;
            string chn = "Out" + ch;

            switch (cmd)
            {
                case 0x01:
                    reply = Frame(0x81, this._proId, new byte[] { this._preset });
                    return "INFO proid=" + this._proId + " preset=" + this._preset;
                case 0x10:
                {
                    int[] b = Band(v, 3);
                    this.Bands[chn + "/" + v[2]] = b;
                    return "EQ " + chn + " band " + v[2] + " " + BandText(b, true);
                }
                case 0x11:
                {
                    List<string> list = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        int[] b = Band(v, 3 + 8 * i);
                        this.Bands[chn + "/" + i] = b;
                        list.Add(BandText(b, false));
                    }
                    return "EQMULTI " + chn + " " + count + " bands fc/gain/q/type/bypass " + string.Join(" ", list);
                }
                case 0x12:
                {
                    string bits = "";
                    for (int i = 0; i < count; i++)
                    {
                        int[] b;
                        if (!this.Bands.TryGetValue(chn + "/" + i, out b))
                            this.Bands[chn + "/" + i] = b = new int[5];
                        b[4] = v[3 + i];
                        bits += v[3 + i];
                    }
                    return "EQBYPASS " + chn + " " + bits;
                }
                case 0x13:
                case 0x14:
                {
                    string name = (cmd == 0x13 ? "HP " : "LP ") + chn;
                    int[] b = { U16(v, 2), v[4], v[5] };
                    this.Filters[name] = b;
                    return name + " fc=" + b[0] + " type=" + b[1] + " bypass=" + b[2];
                }
                case 0x20:
                {
                    string text = "MIX " + chn;
                    for (int i = 0; i < count; i++)
                    {
                        string input = "In" + v[2 + 2 * i];
                        this.Mix[chn + "/" + input] = v[3 + 2 * i];
                        text += " " + input + "=" + v[3 + 2 * i];
                    }
                    return text;
                }
                case 0x30:
                    this.DelayOn = (short)U16(v, 0);
                    this.DelayOff = (short)U16(v, 2);
                    return "DELAY on=" + this.DelayOn + " off=" + this.DelayOff;
                default:
                    this.GateThd = (short)U16(v, 0);
                    return "NOISEGATE thd=" + this.GateThd;
            }
        }

        /// <summary>
        /// Builds a frame (used for the info answer).
        /// </summary>
        public static byte[] Frame(byte cmd, ushort proId, byte[] values)
        {
            int len = values.Length + 7;
            byte[] f = new byte[len];
            f[0] = 0xA5;
            f[1] = (byte)len;
            f[2] = (byte)(len >> 8);
            f[3] = cmd;
            f[4] = (byte)proId;
            f[5] = (byte)(proId >> 8);
            values.CopyTo(f, 6);
            f[len - 1] = Checksum(f, len - 1);
            return f;
        }

        private static byte Checksum(byte[] f, int count)
        {
            return (byte)f.Take(count).Sum(b => (int)b);
        }

        private static int U16(byte[] v, int p)
        {
            return v[p] | (v[p + 1] << 8);
        }

        /// <summary>
        /// One band at p: {fc, gain, q, type, bypass}.
        /// </summary>
        private static int[] Band(byte[] v, int p)
        {
            return new int[] { U16(v, p), (short)U16(v, p + 2), (short)U16(v, p + 4), v[p + 6], v[p + 7] };
        }

        private static string BandText(int[] v, bool named)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string gain = (v[1] / 100.0).ToString("+0.00;-0.00", ci);
            string q = (v[2] / 100.0).ToString("0.00", ci);
            if (named)
                return "fc=" + v[0] + " gain=" + gain + " q=" + q + " type=" + v[3] + " bypass=" + v[4];
            return v[0] + "/" + gain + "/" + q + "/" + v[3] + "/" + v[4];
        }
    }
}
