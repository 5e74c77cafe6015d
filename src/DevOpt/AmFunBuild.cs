using System;
using System.Collections.Generic;
using System.Linq;

namespace DevOpt
{
    /// <summary>
    /// Builds the device's command frames and sends them while the device is online.
    /// Frame layout (multi-byte values little-endian):
    ///   [0]     0xA5 header
    ///   [1..2]  total frame length in bytes (ushort)
    ///   [3]     command code (below)
    ///   [4..5]  proid (ushort)
    ///   [6..]   the command's values
    ///   [last]  checksum: sum of all bytes before it, modulo 256
    /// Commands and their values (fc ushort Hz; gain, q, times, threshold short):
    ///   0x01 info read     -            answer 0x81: preset (byte), proid = the device's
    ///   0x10 ChEqSet        addr, ch, band, fc, gain, q, type, bypass
    ///   0x11 ChEqMultiSet   addr, ch, count, then per band fc, gain, q, type, bypass
    ///   0x12 ChEqMultiBpSet addr, ch, count, then per band bypass
    ///   0x13 ChHpSet        addr, ch, fc, type, bypass
    ///   0x14 ChLpSet        addr, ch, fc, type, bypass
    ///   0x20 MixSet         ch, count, then per input its number (InN) and gain
    ///   0x30 RemDelaySet    time on, time off (ms)
    ///   0x31 NoiseGateSet   threshold (dB)
    /// </summary>
    public static class AmFunBuild
    {
        public const byte Header = 0xA5;
        public const byte CmdInfo = 0x01, CmdInfoAnswer = 0x81;
        public const byte CmdEq = 0x10, CmdEqMulti = 0x11, CmdEqMultiBp = 0x12, CmdHp = 0x13, CmdLp = 0x14;
        public const byte CmdMix = 0x20, CmdRemDelay = 0x30, CmdNoiseGate = 0x31;

        public static void ChEqSet(ushort proId, byte addr, byte ch, byte band, EqBand eq, bool send, ref byte[] buf)
        {
            List<byte> v = new List<byte> { addr, ch, band };
            PutBand(v, eq);
            Finish(proId, CmdEq, v, send, ref buf);
        }

        public static void ChEqMultiSet(ushort proId, byte addr, byte ch, Dictionary<int, EqBand> eqs, bool send, ref byte[] buf)
        {
            List<byte> v = new List<byte> { addr, ch, (byte)eqs.Count };
            foreach (int k in eqs.Keys.OrderBy(k => k))
                PutBand(v, eqs[k]);
            Finish(proId, CmdEqMulti, v, send, ref buf);
        }

        /// <summary>
        /// Sends only the bypass state of every band of the channel.
        /// </summary>
        public static void ChEqMultiBpSet(ushort proId, byte addr, byte ch, Dictionary<int, EqBand> eqs, bool send, ref byte[] buf)
        {
            List<byte> v = new List<byte> { addr, ch, (byte)eqs.Count };
            foreach (int k in eqs.Keys.OrderBy(k => k))
                v.Add(eqs[k].Bypass);
            Finish(proId, CmdEqMultiBp, v, send, ref buf);
        }

        public static void ChHpSet(ushort proId, byte addr, byte ch, HpLp hp, bool send, ref byte[] buf)
        {
            Finish(proId, CmdHp, Filter(addr, ch, hp), send, ref buf);
        }

        public static void ChLpSet(ushort proId, byte addr, byte ch, HpLp lp, bool send, ref byte[] buf)
        {
            Finish(proId, CmdLp, Filter(addr, ch, lp), send, ref buf);
        }

        /// <summary>
        /// Sends the gains of every input into output ch; each gain goes with its input number.
        /// </summary>
        public static void MixSet(ushort proId, byte ch, Dictionary<string, MixCh> mix, bool send, ref byte[] buf)
        {
            List<byte> v = new List<byte> { ch, (byte)mix.Count };
            foreach (KeyValuePair<string, MixCh> item in mix)
            {
                v.Add(byte.Parse(item.Key.Replace("In", "")));
                v.Add(item.Value.Gain);
            }
            Finish(proId, CmdMix, v, send, ref buf);
        }

        public static void RemDelaySet(ushort proId, RemDelayT rd, bool send, ref byte[] buf)
        {
            List<byte> v = new List<byte>();
            Put16(v, rd.TimeOn);
            Put16(v, rd.TimeOff);
            Finish(proId, CmdRemDelay, v, send, ref buf);
        }

        public static void NoiseGateSet(ushort proId, NoiseGateT ng, bool send, ref byte[] buf)
        {
            List<byte> v = new List<byte>();
            Put16(v, ng.Thd);
            Finish(proId, CmdNoiseGate, v, send, ref buf);
        }

        /// <summary>
        /// Wraps the values into a frame (see the layout above).
        /// </summary>
        public static byte[] Frame(ushort proId, byte cmd, IList<byte> values)
        {
            int len = values.Count + 7;
            byte[] f = new byte[len];
            f[0] = Header;
            f[1] = (byte)len;
            f[2] = (byte)(len >> 8);
            f[3] = cmd;
            f[4] = (byte)proId;
            f[5] = (byte)(proId >> 8);
            values.CopyTo(f, 6);
            f[len - 1] = Checksum(f, len - 1);
            return f;
        }

        /// <summary>
        /// The sum of the first count bytes, modulo 256.
        /// </summary>
        public static byte Checksum(byte[] f, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
                sum += f[i];
            return (byte)sum;
        }

        private static void Finish(ushort proId, byte cmd, List<byte> values, bool send, ref byte[] buf)
        {
            buf = Frame(proId, cmd, values);
            // Offline the frame is only built; the model keeps the change.
            if (send && CSysMess.Dm != null && CSysMess.Dm.Online)
                DevLink.Send(buf);
        }

        private static List<byte> Filter(byte addr, byte ch, HpLp f)
        {
            List<byte> v = new List<byte> { addr, ch };
            Put16(v, f.Fc);
            v.Add(f.Type);
            v.Add(f.Bypass);
            return v;
        }

        private static void PutBand(List<byte> v, EqBand eq)
        {
            Put16(v, eq.Fc);
            Put16(v, eq.Gain);
            Put16(v, eq.Q);
            v.Add(eq.Type);
            v.Add(eq.Bypass);
        }

        private static void Put16(List<byte> v, int value)
        {
            v.Add((byte)value);
            v.Add((byte)(value >> 8));
        }
    }
}
