using System;
using System.Net.Sockets;

namespace DevOpt
{
    /// <summary>
    /// The TCP link to the device. Commands go one way; only the info read has an answer.
    /// </summary>
    public static class DevLink
    {
        private static TcpClient _client;
        private static NetworkStream _stream;

        /// <summary>
        /// Connects, reads the device's proid and current preset and keeps the link open.
        /// Returns false (proId and preset 0) when no device answers.
        /// </summary>
        public static bool Connect(string host, int port, out ushort proId, out byte preset)
        {
            proId = 0;
            preset = 0;
            Close();
            try
            {
                _client = new TcpClient();
                IAsyncResult ar = _client.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(1500) || !_client.Connected)
                {
                    Close();
                    return false;
                }
                _client.EndConnect(ar);
                _client.NoDelay = true;
                _stream = _client.GetStream();
                _stream.ReadTimeout = 1500;

                byte[] ask = AmFunBuild.Frame(0, AmFunBuild.CmdInfo, new byte[0]);
                _stream.Write(ask, 0, ask.Length);

                // The answer: header, length, 0x81, proid, preset, checksum.
                byte[] head = ReadBytes(3);
                int len = head[1] | (head[2] << 8);
                if (head[0] != AmFunBuild.Header || len != 8)
                    throw new InvalidOperationException("bad answer");
                byte[] f = new byte[len];
                head.CopyTo(f, 0);
                ReadBytes(len - 3).CopyTo(f, 3);
                if (f[3] != AmFunBuild.CmdInfoAnswer || f[len - 1] != AmFunBuild.Checksum(f, len - 1))
                    throw new InvalidOperationException("bad answer");
                proId = (ushort)(f[4] | (f[5] << 8));
                preset = f[6];
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        /// <summary>
        /// Writes one frame. On any failure the link is closed and the program goes offline.
        /// </summary>
        public static bool Send(byte[] frame)
        {
            try
            {
                // The device never talks first, so a readable socket with nothing to read means
                // it has closed the connection.
                if (_client == null)
                    throw new InvalidOperationException("not connected");
                Socket s = _client.Client;
                if (s.Poll(0, SelectMode.SelectRead) && s.Available == 0)
                    throw new InvalidOperationException("closed by the device");
                _stream.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception)
            {
                Close();
                if (CSysMess.Dm != null)
                    CSysMess.Dm.Online = false;
                return false;
            }
        }

        /// <summary>
        /// Closes the link (no effect when it is not open).
        /// </summary>
        public static void Close()
        {
            if (_client != null)
                _client.Close();
            _client = null;
            _stream = null;
        }

        private static byte[] ReadBytes(int count)
        {
            byte[] b = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = _stream.Read(b, got, count - got);
                if (n == 0)
                    throw new InvalidOperationException("closed by the device");
                got += n;
            }
            return b;
        }
    }
}
