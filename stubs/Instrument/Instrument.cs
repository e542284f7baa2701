// Stand-in for the cable test instruments (devices, not rebuilt; not part of the program). It starts
// a socat pty pair, sits at its far end and plays a Lancaster Pro ST, which sends the results of a
// text file on a Full Download, or a TX Ranger, TX Ranger Edge or TX 6000, which computes its traces
// from described cables and answers the program's download, upload, live-trace settings and
// get-trace-status frames. Frames and records are laid out as SetTextCallback_tx reads them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace LorveLor.Stubs
{
    public class Instrument : IDisposable
    {
        // Each range's time window in ns: a TX Ranger or TX Ranger Edge has 9 ranges, a TX 6000 11.
        static readonly int[] ShortRanges = { 17, 34, 68, 136, 272, 544, 1088, 2176, 4352 };
        static readonly int[] LongRanges = { 52, 104, 208, 416, 832, 1670, 3300, 6700, 13300, 26700, 53000 };
        const int CableImpedance = 100;

        readonly Process socat;
        readonly Stream input;
        readonly Stream output;
        readonly int[] ranges;
        readonly List<byte[]> traces = new List<byte[]>();
        readonly Random noise = new Random();
        double liveLength = 100;
        bool liveOpen = true;
        int liveRange = 6;
        int liveImpedance = 50;
        int liveVp = 67;

        /// <summary>While set, the instrument reads the program's frames and answers none.</summary>
        public volatile bool Stopped;

        public Instrument(string model, string link)
        {
            ranges = model == "TX 6000" ? LongRanges : ShortRanges;
            string end = Path.Combine(Path.GetTempPath(), Path.GetFileName(link) + ".instrument");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " pty,raw,echo=0,link=" + end) { UseShellExecute = false });
            for (int wait = 0; !(File.Exists(link) && File.Exists(end)) && wait < 100; wait++)
            {
                Thread.Sleep(50);
            }
            input = new FileStream(end, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            output = new FileStream(end, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            if (model != "Lancaster Pro ST")
            {
                new Thread(Serve) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Takes the stored traces from a file, one cable a line: length in m, open or short, range
        /// index, VP in %, date and time (2026-12-01 09:30:00). The first cable is also the one that
        /// the live trace measures.
        /// </summary>
        public void Load(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                string[] field = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (field.Length == 6)
                {
                    if (traces.Count == 0)
                    {
                        liveLength = double.Parse(field[0], CultureInfo.InvariantCulture);
                        liveOpen = field[1] == "open";
                    }
                    DateTime time = DateTime.Parse(field[4] + " " + field[5], CultureInfo.InvariantCulture);
                    traces.Add(Record(0x75, traces.Count + 1, double.Parse(field[0], CultureInfo.InvariantCulture), field[1] == "open", int.Parse(field[2]), 50, int.Parse(field[3]), time, false));
                }
            }
        }

        /// <summary>
        /// The Lancaster Pro ST's Full Download: the file's results, one a line (Date,Port Ident,VP,
        /// Length,Wiring,Result), go out in chunks of four lines, the last chunk ended by 0x1A.
        /// </summary>
        public void FullDownload(string file)
        {
            string[] results = File.ReadAllLines(file);
            for (int i = 0; i < results.Length; i += 4)
            {
                string chunk = string.Join("\r\n", results, i, Math.Min(4, results.Length - i)) + "\r\n";
                if (i + 4 >= results.Length)
                {
                    chunk += (char)0x1A;
                }
                Send(System.Text.Encoding.ASCII.GetBytes(chunk));
                Thread.Sleep(300);
            }
        }

        void Serve()
        {
            byte[] buffer = new byte[4096];
            int count = 0;
            try
            {
                int read;
                while ((read = input.Read(buffer, count, buffer.Length - count)) > 0)
                {
                    count += read;
                    while (count >= 3)
                    {
                        int length = buffer[0] == 0x10 && buffer[1] == 0x3E ? buffer[2] + 3 : 1;
                        if (count < length)
                        {
                            break;
                        }
                        byte[] frame = new byte[length];
                        Array.Copy(buffer, frame, length);
                        count -= length;
                        Array.Copy(buffer, length, buffer, 0, count);
                        if (length > 1 && !Stopped)
                        {
                            Answer(frame);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // socat has gone: the instrument is switched off.
            }
        }

        void Answer(byte[] frame)
        {
            if (frame.Length == 222)
            {
                traces.Add(frame);
                Send(Frame(0x76, 0));
                return;
            }
            switch (frame[3])
            {
                case 0x75:
                    Send(Frame(0x75, (byte)traces.Count));
                    foreach (byte[] trace in traces)
                    {
                        Send(trace);
                    }
                    break;
                case 0x76:
                    Send(Frame(0x76, 0));
                    break;
                case 0x77:
                    if (frame[7] >= ranges.Length)
                    {
                        Send(Frame(0x77, 1));
                        break;
                    }
                    liveRange = frame[7];
                    liveImpedance = frame[8];
                    liveVp = frame[9];
                    goto case 0xA1;
                case 0xA1:
                    Send(Record(0xA1, 0, liveLength, liveOpen, liveRange, liveImpedance, liveVp, DateTime.Now, true));
                    break;
            }
        }

        static byte[] Frame(byte command, byte data)
        {
            return new byte[] { 0x10, 0x3E, 5, command, command, 2, data, 0xFF };
        }

        // A trace of the cable as the instrument measures it: the outgoing pulse, bigger or smaller
        // with the impedance mismatch at the launch, and the echo of the far end, upright for an open
        // and inverted for a short, weaker the longer the cable. A live trace is sent upside down and
        // with a little noise, measured afresh each time.
        byte[] Record(byte command, int number, double length, bool open, int range, int impedance, int vp, DateTime time, bool live)
        {
            byte[] record = new byte[222];
            byte[] head = { 0x10, 0x3E, 219, command, command, 3, (byte)number, (byte)time.Second, (byte)time.Minute, (byte)time.Hour, (byte)time.DayOfWeek, (byte)time.Day, (byte)time.Month, (byte)(time.Year - 2000), (byte)(ranges[range] >> 8), (byte)ranges[range], (byte)impedance, (byte)vp };
            head.CopyTo(record, 0);
            double launch = 0.5 + (CableImpedance - impedance) / (double)(CableImpedance + impedance);
            double echo = (open ? 1 : -1) * Math.Exp(-length / 2000);
            double far_end = length / (ranges[range] * 0.15 * vp / 100 / 128);
            for (int p = 0; p < 128; p++)
            {
                double signal = launch * Pulse(p - 2) + echo * Pulse(p - far_end) + (live ? (noise.NextDouble() - 0.5) * 0.1 : 0);
                int value = Math.Max(0, Math.Min(48, 24 + (int)Math.Round(20 * signal)));
                record[93 + p] = (byte)(live ? 48 - value : value);
            }
            record[221] = 0xFF;
            return record;
        }

        static double Pulse(double distance)
        {
            return Math.Exp(-distance * distance / 2);
        }

        void Send(byte[] data)
        {
            lock (output)
            {
                output.Write(data, 0, data.Length);
                output.Flush();
            }
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            input.Dispose();
            output.Dispose();
        }

        /// <summary>
        /// Instrument MODEL LINK FILE: the results file of a Lancaster Pro ST, or the cables of a TX
        /// instrument. Commands on standard input: download [FILE] (a Lancaster Pro ST's Full
        /// Download), stop and start (the instrument stops and starts answering).
        /// </summary>
        public static void Main(string[] args)
        {
            using (Instrument instrument = new Instrument(args[0], args[1]))
            {
                if (args[0] != "Lancaster Pro ST")
                {
                    instrument.Load(args[2]);
                }
                Console.WriteLine(args[0] + " on " + args[1]);
                string command;
                while ((command = Console.ReadLine()) != null)
                {
                    string[] word = command.Trim().Split(new char[] { ' ' }, 2);
                    if (word[0] == "download")
                    {
                        instrument.FullDownload(word.Length > 1 ? word[1] : args[2]);
                    }
                    else if (word[0] == "stop" || word[0] == "start")
                    {
                        instrument.Stopped = word[0] == "stop";
                    }
                }
            }
        }
    }
}
