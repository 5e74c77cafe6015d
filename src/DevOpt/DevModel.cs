using System;
using System.Collections.Generic;
using System.Data;

namespace DevOpt
{
    /// <summary>
    /// The device's settings as the program edits them, built from one row of device.xml.
    /// </summary>
    public class DevModel
    {
        public DevInfoT DevInfo = new DevInfoT();
        public PstInfoT PstInfo = new PstInfoT();

        /// <summary>
        /// True while the link to the device is up.
        /// </summary>
        public bool Online;

        /// <summary>
        /// EQ bands per output: ["OutN"][band index].
        /// </summary>
        public Dictionary<string, Dictionary<int, EqBand>> EqList = new Dictionary<string, Dictionary<int, EqBand>>();
        public Dictionary<string, HpLp> HpList = new Dictionary<string, HpLp>();
        public Dictionary<string, HpLp> LpList = new Dictionary<string, HpLp>();

        /// <summary>
        /// Input mix gains per output: ["OutN"]["InM"].
        /// </summary>
        public Dictionary<string, Dictionary<string, MixCh>> MixList = new Dictionary<string, Dictionary<string, MixCh>>();

        /// <summary>
        /// The outputs in order; the value is the output mode (0).
        /// </summary>
        public Dictionary<string, byte> OutModeList = new Dictionary<string, byte>();
        public InSrcT InSrc = new InSrcT();
        public RemDelayT RemDelay = new RemDelayT();
        public NoiseGateT NoiseGate = new NoiseGateT();

        /// <summary>
        /// Builds the default settings from a DeviceDt row (columns proid, outnum, innum, eqcount, eqfc, eqq).
        /// </summary>
        public DevModel(DataRow row)
        {
            this.DevInfo.ProId = ushort.Parse(row["proid"].ToString());
            int outNum = int.Parse(row["outnum"].ToString());
            int inNum = int.Parse(row["innum"].ToString());
            string[] counts = row["eqcount"].ToString().Split(',');
            string[] fcs = row["eqfc"].ToString().Split(',');
            short q = Convert.ToInt16(row["eqq"].ToString());

            for (int i = 0; i < outNum; i++)
            {
                string chn = "Out" + i;
                // One band count per output, each band at its default frequency, flat.
                int count = int.Parse(counts[i]);
                Dictionary<int, EqBand> bands = new Dictionary<int, EqBand>();
                for (int k = 0; k < count; k++)
                    bands.Add(k, new EqBand { Fc = Convert.ToUInt16(fcs[k]), Q = q });
                this.EqList.Add(chn, bands);

                // Both filters start open (bypassed) at the ends of the band.
                this.HpList.Add(chn, new HpLp { Fc = 20, Bypass = 1 });
                this.LpList.Add(chn, new HpLp { Fc = 20000, Bypass = 1 });

                Dictionary<string, MixCh> mix = new Dictionary<string, MixCh>();
                for (int m = 0; m < inNum; m++)
                    mix.Add("In" + m, new MixCh { Gain = 50 });
                this.MixList.Add(chn, mix);

                this.OutModeList.Add(chn, 0);
            }
        }
    }

    public class DevInfoT
    {
        /// <summary>
        /// The device model id (DeviceDt's proid).
        /// </summary>
        public ushort ProId;
    }

    public class PstInfoT
    {
        /// <summary>
        /// The device's current preset number.
        /// </summary>
        public byte Current;
    }

    /// <summary>
    /// The input sources in use; each is a key of DeviceDt's inputs list (0 = none for the second).
    /// </summary>
    public class InSrcT
    {
        public byte InSrc1 = 1;
        public byte InSrc2 = 0;
    }

    /// <summary>
    /// Power-on and power-off delay in ms.
    /// </summary>
    public class RemDelayT
    {
        public short TimeOn;
        public short TimeOff;
    }

    public class NoiseGateT
    {
        /// <summary>
        /// The noise gate threshold in dB.
        /// </summary>
        public short Thd = -90;
    }

    /// <summary>
    /// One EQ band in device units: Fc in Hz, Gain in 1/100 dB, Q in 1/100.
    /// </summary>
    public class EqBand
    {
        public short Gain;
        public byte Bypass;
        public ushort Fc;
        public short Q;
        public byte Type;

        public EqBand Copy()
        {
            return (EqBand)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A high-pass or low-pass filter: Fc in Hz, Type indexes DeviceDt's typelist.
    /// </summary>
    public class HpLp
    {
        public ushort Fc;
        public byte Bypass;
        public byte Type;

        public HpLp Copy()
        {
            return (HpLp)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// One input's mix gain into an output (0..100).
    /// </summary>
    public class MixCh
    {
        public byte Gain;
    }
}
