/*
 * Opens the four-tap ADC window from program 1's main window and checks it against the simulated
 * camera. A register written over serial appears on its slider after Refresh, and a user scroll
 * writes the slider's value back. The gain button raises all four tap gains by one, which is
 * confirmed by reloading from the camera.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ControlAppCSharp;
using SerialFunctions;
using Xunit;

namespace Tests
{
    /// <summary>frmFourTapADC opened from program 1's main window, against the simulated camera.</summary>
    [Collection("camera")]
    public class FourTapAdcTests
    {
        static T Find<T>(Form f, string name) where T : Control
        {
            // Searches nested controls too, and throws when no control has that name.
            return (T)f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void LoadsFromCameraWritesASliderAndStepsAllGainsReadBackOnRefresh()
        {
            var main = new frmMain();
            main.Show();
            Application.DoEvents();
            // The tool button is found by its caption. The window it opens must then be the only
            // open frmFourTapADC.
            main.pnlTools.Controls.Cast<Button>().First(b => b.Text == "Four Tap ADC").PerformClick();
            Application.DoEvents();
            var f = Application.OpenForms.OfType<frmFourTapADC>().Single();
            try
            {
                // Channel B's RG positive edge is loaded from register 00/2E; a user scroll writes it.
                strings.WriteCamera("00", "2E", "0021", "test");
                Find<Button>(f, "cmdRefresh").PerformClick();
                TrackBar sld = Find<TrackBar>(f, "sldBRGPE");
                Assert.Equal(0x21, sld.Value);
                sld.Value = 40;
                // Setting Value does not raise Scroll, so the protected OnScroll is invoked
                // through reflection to act like a user drag.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sld, new object[] { EventArgs.Empty });
                // 40 is 0x28, so the write frame carries register 00/2E and data 0028.
                Assert.Contains("{w002E0028", Global.var.term.Text);

                string[] gains = { "sldAGain", "sldBGain", "sldCGain", "sldDGain" };
                int[] before = Array.ConvertAll(gains, g => Find<TrackBar>(f, g).Value);
                Find<Button>(f, "cmdGainMore").PerformClick();
                // Zeroing the slider without a scroll writes nothing, so Refresh must bring 40
                // back from the camera.
                sld.Value = 0;
                Find<Button>(f, "cmdRefresh").PerformClick();

                Assert.Equal(40, sld.Value);
                Assert.Equal("40", Find<TextBox>(f, "txtBRGPE").Text);
                for (int i = 0; i < 4; i++)
                    Assert.Equal(before[i] + 1, Find<TrackBar>(f, gains[i]).Value);
            }
            finally
            {
                f.Close();
                main.Close();
            }
        }
    }
}
