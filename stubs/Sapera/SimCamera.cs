// Stand-in for the camera behind the frame grabber: it makes the synthetic frames that the
// grabber stand-in (SapClassBasic.cs) delivers. It reads the simulated camera's registers from
// the serial-link stand-in (stubs/native/clallserial.c, export sim_get_register), so the frames
// follow what the programs write over the serial link.
//
// Frame model (per pixel, 12-bit output, 0..4095):
//   exposure t [ms]   = register 02/00 / 100 (trigger exposure, 10 us units); when that is 0,
//                       register 02/03 / 1000 (exposure in us) is used instead
//   tap               = from register 04/00 low nibble: 0 one tap (A), 1 two taps (A left half,
//                       B right half), 3 four taps (A top left, B top right, C bottom left,
//                       D bottom right)
//   tap gain g        = (1 + gainReg / 1024) * mismatch, gainReg signed 16-bit of 00/01 (A),
//                       00/21 (B), 01/01 (C), 01/21 (D); mismatch A 1.000 B 1.015 C 0.990 D 1.010
//   tap offset [DN]   = offsetReg (signed 16-bit) of 00/02 (A), 00/22 (B), 01/02 (C), 01/22 (D)
//                       + register 00/80 (signed) + 100 DN pedestal + tap mismatch (0, 3, -2, 2)
//   electrons e       = min(FULL_WELL, RATE * t * prnu), prnu = 1 + 0.5 % fixed per pixel
//   mean [DN]         = e / K * g + offset + dsnu (fixed per pixel, sigma 1 DN)
//   noise [DN]        = gaussian, variance (e / K^2) * g^2 + READ^2 (shot noise plus read noise,
//                       e taken without PRNU)
//   output            = round and clip to 0..4095 (so long exposures saturate at 4095)
//   RATE 400 e-/ms, K 4 e-/DN, FULL_WELL 20000 e-, READ 2 DN: at gain 0 the level is about
//   100 DN + 100 DN per ms and reaches 4095 near 40 ms.
//   Defects: 16 bright pixels (+1200 DN, in every frame, light or dark) and 8 dark pixels (20 %
//   response) at fixed places, one per 4x4 tile position, listed in BrightDefects/DarkDefects.
//   Test patterns: 04/06 = 1 input pattern (value (4 * x) & 0xFFF), 04/06 = 2 output pattern
//   ((2 * (x + y)) & 0xFFF); a non-zero serdes word at 7F/01, 7F/04, 7F/10, 7F/40 fills tap A, B,
//   C, D with that word & 0xFFF. Patterns carry no noise.
//   Light: the light box stand-in (stubs/lightbox) keeps its state in <link>.state, link from the
//   environment variable SIM_LIGHTBOX or /tmp/selsaVel-lightbox (the shipped INI's port). With
//   "panel=off" there the signal is 0 (offset, read noise and defects only); without the file
//   the panel counts as on.
//   Defect correction: while register 04/1C was last written 0002 or 0005 (PDC enabled), the
//   table PDC.cs writes to the EEPROM at 0x0C00 (x word, y word, correction byte, ..., x = FFFF
//   ends it) is applied: correction 4 paints the pixel white (4095), any other code replaces it
//   with the mean of its left and right neighbours. The EEPROM is read through a second export,
//   sim_get_eeprom(address) (the word at that address); without it no correction is made.
// When the native export is missing every register reads 0 (gain 1, exposure 0: a dark frame).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace DALSA.SaperaLT.SapClassBasic
{
    internal static class SimCamera
    {
        public const int Width = 1024;
        public const int Height = 1024;
        const double RATE = 400, K = 4, FULL_WELL = 20000, READ = 2, PEDESTAL = 100;
        static readonly double[] TapMismatchGain = { 1.000, 1.015, 0.990, 1.010 };
        static readonly double[] TapMismatchOffset = { 0, 3, -2, 2 };
        static readonly int[] GainTarget = { 0x00, 0x00, 0x01, 0x01 }, GainIndex = { 0x01, 0x21, 0x01, 0x21 };
        static readonly int[] OffsetIndex = { 0x02, 0x22, 0x02, 0x22 };
        static readonly int[] SerdesPort = { 0x01, 0x04, 0x10, 0x40 };

        // Fixed defective pixels (x, y); x % 4 and y % 4 go through every tile position.
        public static readonly int[,] BrightDefects = new int[16, 2];
        public static readonly int[,] DarkDefects = new int[8, 2];

        static readonly float[] prnu = new float[Width * Height];
        static readonly float[] dsnu = new float[Width * Height];
        static readonly float[] gauss = new float[1 << 16];
        static uint seed = 2463534242;

        [DllImport("clallserial.dll")]
        static extern int sim_get_register(int target, int index);

        [DllImport("clallserial.dll")]
        static extern int sim_get_eeprom(int address);

        static bool noCamera, noEeprom;
        const int DEFECT_TABLE = 0x0C00;

        static SimCamera()
        {
            Random r = new Random(1234);
            for (int i = 0; i < gauss.Length; i++)
                gauss[i] = (float)(Math.Sqrt(-2 * Math.Log(1 - r.NextDouble())) * Math.Cos(2 * Math.PI * r.NextDouble()));
            for (int i = 0; i < prnu.Length; i++)
            {
                prnu[i] = 1 + 0.005f * gauss[r.Next(gauss.Length)];
                dsnu[i] = gauss[r.Next(gauss.Length)];
            }
            for (int i = 0; i < 16; i++)
            {
                BrightDefects[i, 0] = new[] { 57, 322, 587, 852 }[i % 4];
                BrightDefects[i, 1] = new[] { 83, 348, 613, 878 }[i / 4];
            }
            for (int i = 0; i < 8; i++)
            {
                DarkDefects[i, 0] = 160 + 96 * i + (i % 4);
                DarkDefects[i, 1] = 620 - 40 * i + (3 - i % 4);
            }
        }

        /// <summary>The register's current 16-bit value, or -1 when there is no camera.</summary>
        public static int Register(int target, int index)
        {
            if (noCamera) return -1;
            try { return sim_get_register(target, index) & 0xFFFF; }
            catch (DllNotFoundException) { noCamera = true; }
            catch (EntryPointNotFoundException) { noCamera = true; }
            return -1;
        }

        static int Eeprom(int address)
        {
            if (noEeprom) return -1;
            try { return sim_get_eeprom(address) & 0xFFFF; }
            catch (DllNotFoundException) { noEeprom = true; }
            catch (EntryPointNotFoundException) { noEeprom = true; }
            return -1;
        }

        static int Reg(int target, int index)
        {
            int v = Register(target, index);
            return v < 0 ? 0 : v;
        }

        static bool PanelOn()
        {
            string link = Environment.GetEnvironmentVariable("SIM_LIGHTBOX");
            try
            {
                foreach (string line in File.ReadAllLines((String.IsNullOrEmpty(link) ? "/tmp/selsaVel-lightbox" : link) + ".state"))
                    if (line.Trim() == "panel=off") return false;
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return true;
        }

        static int Tap(int x, int y, int taps)
        {
            if (taps == 1) return x < Width / 2 ? 0 : 1;
            if (taps == 3) return (x < Width / 2 ? 0 : 1) + (y < Height / 2 ? 0 : 2);
            return 0;
        }

        static float Noise()
        {
            seed ^= seed << 13; seed ^= seed >> 17; seed ^= seed << 5;
            return gauss[seed & 0xFFFF];
        }

        /// <summary>Writes one frame into buf (2 bytes a pixel, low byte first, pitch in bytes).</summary>
        public static unsafe void MakeFrame(IntPtr buf, int width, int height, int pitch)
        {
            double t = Reg(0x02, 0x00) / 100.0;
            if (t == 0) t = Reg(0x02, 0x03) / 1000.0;
            int taps = Reg(0x04, 0x00) & 0xF;
            int pattern = Reg(0x04, 0x06);
            double[] g = new double[4], off = new double[4];
            int[] serdes = new int[4];
            for (int k = 0; k < 4; k++)
            {
                g[k] = Math.Max(0, (1 + (short)Reg(GainTarget[k], GainIndex[k]) / 1024.0) * TapMismatchGain[k]);
                off[k] = PEDESTAL + (short)Reg(GainTarget[k], OffsetIndex[k]) + (short)Reg(0x00, 0x80) + TapMismatchOffset[k];
                serdes[k] = Reg(0x7F, SerdesPort[k]) & 0xFFF;
            }
            double signal = PanelOn() ? RATE * t : 0;
            // Shot noise is taken at the tap's mean signal (PRNU is 0.5 %, too small to matter).
            double[] gk = new double[4], sigma = new double[4];
            for (int k = 0; k < 4; k++)
            {
                double e = Math.Min(FULL_WELL, signal);
                gk[k] = g[k] / K;
                sigma[k] = Math.Sqrt(e / (K * K) * g[k] * g[k] + READ * READ);
            }
            int split = taps == 1 || taps == 3 ? width / 2 : width;
            for (int y = 0; y < height; y++)
            {
                ushort* row = (ushort*)((byte*)buf + (long)y * pitch);
                int kBase = taps == 3 && y >= height / 2 ? 2 : 0;
                int p = (y % Height) * Width;
                for (int x = 0; x < width; x++, p++)
                {
                    int k = x < split ? kBase : kBase + 1;
                    if (pattern == 1) { row[x] = (ushort)((4 * x) & 0xFFF); continue; }
                    if (pattern == 2) { row[x] = (ushort)((2 * (x + y)) & 0xFFF); continue; }
                    if (serdes[k] != 0) { row[x] = (ushort)serdes[k]; continue; }
                    double e = signal * prnu[p];
                    if (e > FULL_WELL) e = FULL_WELL;
                    double dn = e * gk[k] + off[k] + dsnu[p] + sigma[k] * Noise();
                    row[x] = (ushort)(dn <= 0 ? 0 : dn >= 4095 ? 4095 : dn + 0.5);
                }
            }
            if (pattern == 1 || pattern == 2) return;
            for (int i = 0; i < BrightDefects.GetLength(0); i++)
                Poke(buf, pitch, width, height, BrightDefects[i, 0], BrightDefects[i, 1], v => v + 1200);
            for (int i = 0; i < DarkDefects.GetLength(0); i++)
            {
                int k = Tap(DarkDefects[i, 0], DarkDefects[i, 1], taps);
                Poke(buf, pitch, width, height, DarkDefects[i, 0], DarkDefects[i, 1], v => off[k] + 0.2 * (v - off[k]));
            }
            int pdc = Reg(0x04, 0x1C);
            if (pdc != 0x0002 && pdc != 0x0005) return;
            for (int a = DEFECT_TABLE; a < DEFECT_TABLE + 5 * 4096; a += 5)
            {
                int x = Eeprom(a), y = Eeprom(a + 2), correction = Eeprom(a + 4) & 0xFF;
                if (x < 0 || x == 0xFFFF) break;
                if (x >= width || y >= height) continue;
                ushort* row = (ushort*)((byte*)buf + (long)y * pitch);
                row[x] = correction == 4 ? (ushort)4095 : (ushort)((row[Math.Max(0, x - 1)] + row[Math.Min(width - 1, x + 1)] + 1) / 2);
            }
        }

        static unsafe void Poke(IntPtr buf, int pitch, int width, int height, int x, int y, Func<double, double> f)
        {
            if (x >= width || y >= height) return;
            ushort* px = (ushort*)((byte*)buf + (long)y * pitch) + x;
            double v = f(*px);
            *px = (ushort)(v <= 0 ? 0 : v >= 4095 ? 4095 : v + 0.5);
        }
    }
}
