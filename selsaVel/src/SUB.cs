/*
 * Digital_Sat_Manager tunes a camera's analog front end, but only when the FPGA reports "TG6". It
 * raises exposure until the tap A level stops changing, backs off to 90 percent of that level,
 * then raises each tap's gain in turn toward a fixed digital target. SUB_manager clears the shared
 * PTC and SUB result arrays and fields, then steps the substrate voltage down in 0.2 V passes,
 * sweeping 101 bright exposures per pass and logging each one to a CSV. Both methods fire frames
 * through Trigger.soft_trigger and read levels through ImageProcessing.Average_ROI. They show
 * progress in the viewer's title bar and call Application.DoEvents so the UI keeps running during
 * the long blocking loops.
 */
using DALSA.SaperaLT.SapClassBasic;
using DALSA.SaperaLT.SapClassGui;
using System;
using System.IO;
using System.Windows.Forms;
using selsaVel;
using CameraFunctions;
using SerialFunctions;

namespace selsaVel
{
	class SUB
	{
		/// <summary>
		/// Maps a step on a 256-step scale linearly onto the exposure range and stores it in
		/// Common.TPE. For example, with MIN 1 and MAX 257 each step is 1.0, so step 10 gives 11.
		/// Step 0 gives MIN and step 256 gives MAX, and nothing here limits step to that range.
		/// </summary>
		private static void set_exposure_step(int step)
		{
			CameraFunctions.Common.TPE = step * ((Global.var.CAMERA.MAX_TPE_EXP_MS - Global.var.CAMERA.MIN_TPE_EXP_MS) / 256.0) + Global.var.CAMERA.MIN_TPE_EXP_MS;
			double exposure = CameraFunctions.Common.TPE;
		}

		/// <summary>
		/// Formats value as uppercase hex with no padding (26 becomes "1A") and passes it through
		/// Make_4 before writing it to the given page and register.
		/// </summary>
		private static void write_gain(string page, string register, int value, string label)
		{
			string gainHex = SerialFunctions.strings.Make_4(value.ToString("X"));
			SerialFunctions.strings.WriteCamera(page, register, gainHex, label);
		}

		public static void Digital_Sat_Manager()
		{
			int step;
			int level = 0;
			int lastLevel = 999;
			int target;
			bool saturated = false;
			if (Global.var.CAMERA.FPGA == "TG6")
			{
				// Each reply is parsed as hex, so a reply that is not valid hex throws a
				// FormatException before any gain is written.
				int.Parse(SerialFunctions.strings.ReadCamera("00", "01", "0000", "Read A Gain"), System.Globalization.NumberStyles.HexNumber);
				int.Parse(SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain"), System.Globalization.NumberStyles.HexNumber);
				int.Parse(SerialFunctions.strings.ReadCamera("01", "01", "0000", "Read C Gain"), System.Globalization.NumberStyles.HexNumber);
				int.Parse(SerialFunctions.strings.ReadCamera("01", "21", "0000", "Read D Gain"), System.Globalization.NumberStyles.HexNumber);
				int.Parse(SerialFunctions.strings.ReadCamera("00", "48", "0000", "Read CDS Gain"), System.Globalization.NumberStyles.HexNumber);
				write_gain("00", "01", 0, "Write A Gain");
				write_gain("00", "21", 0, "Write B Gain");
				write_gain("01", "01", 0, "Write C Gain");
				write_gain("01", "21", 0, "Write D Gain");
				SerialFunctions.strings.WriteCamera("00", "48", "0000", "Write CDS Gain -3");
				Trigger.soft_trigger(false);
				// The dialog is shown only when Freeze returns true. If it closes with anything
				// but OK, the transfer is aborted, and Grab then restarts acquisition.
				AbortDlg abortDlg = new AbortDlg(FrmViewer.m_Xfer);
				if (FrmViewer.m_Xfer.Freeze() && abortDlg.ShowDialog() != DialogResult.OK)
				{
					FrmViewer.m_Xfer.Abort();
				}
				FrmViewer.m_Xfer.Grab();
				System.Threading.Thread.Sleep(1000);
				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(600);
				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(600);
				Global.var.LIN_BEEN_RUN = true;

				// raise the exposure until the tap A level stops changing
				step = 0;
				// lastLevel starts at 999, so the loop ends after the first pair of consecutive
				// integer readings that match. For example, readings 3900, 4010, 4010 stop it with
				// step at 2.
				while (!saturated)
				{
					set_exposure_step(step);
					Trigger.soft_trigger(false);
					System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
					level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
					Application.DoEvents();
					FrmViewer.Viewerinstance.Text = "Setting Exposure for Analog Saturation Light Level = " + level.ToString("0.0") + "       Digital Sat image " + (step + 1).ToString();
					if (level == lastLevel)
					{
						saturated = true;
					}
					else
					{
						lastLevel = level;
						step++;
					}
				}

				// back off to 90 percent of the analog saturation level
				target = (int)(level * 0.9);
				while (level > target)
				{
					step--;
					set_exposure_step(step);
					Trigger.soft_trigger(false);
					System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
					level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
					FrmViewer.Viewerinstance.Text = "Setting Exposure for Analog Saturation Light Level = " + level.ToString("0.0") + "       Need " + target.ToString();
					Application.DoEvents();
				}

				// raise each tap gain until the digital saturation level or the top gain, 0x3FF, is reached
				target = 3685;
				step = 0;
				// Because the check runs after the increment, the highest gain written is 0x3FF.
				// With step at 1022 the loop runs once more, writes 1023, and then exits.
				while (level < target && step < 0x3FF)
				{
					step++;
					write_gain("00", "01", step, "Write A Gain");
					Trigger.soft_trigger(false);
					System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
					level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
					FrmViewer.Viewerinstance.Text = "Setting A Gain for Digital Saturation Light Level = " + level.ToString("0.0") + "       Need " + target.ToString();
					Application.DoEvents();
				}

				// A frame is triggered before reading tap B, so its starting level comes from a
				// capture made after tap A's gain changed.
				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
				level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
				step = 0;
				while (level < target && step < 0x3FF)
				{
					step++;
					write_gain("00", "21", step, "Write B Gain");
					Trigger.soft_trigger(false);
					System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
					level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
					FrmViewer.Viewerinstance.Text = "Setting B Gain for Digital Saturation Light Level = " + level.ToString("0.0") + "       Need " + target.ToString();
					Application.DoEvents();
				}

				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
				level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
				step = 0;
				while (level < target && step < 0x3FF)
				{
					step++;
					write_gain("01", "01", step, "Write C Gain");
					Trigger.soft_trigger(false);
					System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
					level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
					FrmViewer.Viewerinstance.Text = "Setting C Gain for Digital Saturation Light Level = " + level.ToString("0.0") + "       Need " + target.ToString();
					Application.DoEvents();
				}

				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
				level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
				step = 0;
				while (level < target && step < 0x3FF)
				{
					step++;
					write_gain("01", "21", step, "Write D Gain");
					Trigger.soft_trigger(false);
					System.Threading.Thread.Sleep(2 * Global.var.CAMERA.DELAY);
					level = (int)ImageProcessing.Average_ROI(Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
					FrmViewer.Viewerinstance.Text = "Setting D Gain for Digital Saturation Light Level = " + level.ToString("0.0") + "       Need " + target.ToString();
					Application.DoEvents();
				}
			}
			// This title is set on every call, including when the FPGA is not "TG6" and no tuning
			// is done.
			FrmViewer.Viewerinstance.Text = "AFE Setup Complete ";
		}

		public static void SUB_manager()
		{
			// Each Array.Clear below clears indices 0 to 254 of its array. The scalar results are
			// then zeroed so a new run starts from empty statistics.
			frmTestSetup.Setupinstance.setLabel = "Running SUB Test";
			Trigger.soft_trigger(false);
			AbortDlg abortDlg = new AbortDlg(FrmViewer.m_Xfer);
			if (FrmViewer.m_Xfer.Freeze() && abortDlg.ShowDialog() != DialogResult.OK)
			{
				FrmViewer.m_Xfer.Abort();
			}
			System.Array.Clear(Global.var.PTC_Test.PTC_top_avg_sig_x, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.PTC_bot_avg_sig_x, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_A_fixed_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_A_shot_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_A_read_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_A_total_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_B_fixed_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_B_shot_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_B_read_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_B_total_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_C_fixed_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_C_shot_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_C_read_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_C_total_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_D_fixed_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_D_shot_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_D_read_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.tap_D_total_y, 0, 255);
			System.Array.Clear(Global.var.PTC_Test.ptc_exposure, 0, 255);
			System.Array.Clear(Global.var.SUB.tap_a_derivative, 0, 255);
			Global.var.PTC_Test.tap_A_mean0 = 0.0;
			Global.var.PTC_Test.tap_A_mean1 = 0.0;
			Global.var.PTC_Test.tap_A_mean2 = 0.0;
			Global.var.PTC_Test.tap_A_dark_bias = 0.0;
			Global.var.PTC_Test.tap_A_read_noise = 0.0;
			Global.var.PTC_Test.tap_A_std_dev0 = 0.0;
			Global.var.PTC_Test.tap_A_std_dev1 = 0.0;
			Global.var.PTC_Test.tap_A_std_dev2 = 0.0;
			Global.var.PTC_Test.tap_A_total = 0.0;
			Global.var.PTC_Test.tap_B_mean0 = 0.0;
			Global.var.PTC_Test.tap_B_mean1 = 0.0;
			Global.var.PTC_Test.tap_B_mean2 = 0.0;
			Global.var.PTC_Test.tap_B_dark_bias = 0.0;
			Global.var.PTC_Test.tap_B_read_noise = 0.0;
			Global.var.PTC_Test.tap_B_std_dev0 = 0.0;
			Global.var.PTC_Test.tap_B_std_dev1 = 0.0;
			Global.var.PTC_Test.tap_B_std_dev2 = 0.0;
			Global.var.PTC_Test.tap_B_total = 0.0;
			Global.var.PTC_Test.tap_C_mean0 = 0.0;
			Global.var.PTC_Test.tap_C_mean1 = 0.0;
			Global.var.PTC_Test.tap_C_mean2 = 0.0;
			Global.var.PTC_Test.tap_C_dark_bias = 0.0;
			Global.var.PTC_Test.tap_C_read_noise = 0.0;
			Global.var.PTC_Test.tap_C_std_dev0 = 0.0;
			Global.var.PTC_Test.tap_C_std_dev1 = 0.0;
			Global.var.PTC_Test.tap_C_std_dev2 = 0.0;
			Global.var.PTC_Test.tap_C_total = 0.0;
			Global.var.PTC_Test.tap_D_mean0 = 0.0;
			Global.var.PTC_Test.tap_D_mean1 = 0.0;
			Global.var.PTC_Test.tap_D_mean2 = 0.0;
			Global.var.PTC_Test.tap_D_dark_bias = 0.0;
			Global.var.PTC_Test.tap_D_read_noise = 0.0;
			Global.var.PTC_Test.tap_D_std_dev0 = 0.0;
			Global.var.PTC_Test.tap_D_std_dev1 = 0.0;
			Global.var.PTC_Test.tap_D_std_dev2 = 0.0;
			Global.var.PTC_Test.tap_D_total = 0.0;
			Global.var.SUB_BEEN_RUN = true;
			FrmViewer.m_Xfer.Grab();
			System.Threading.Thread.Sleep(1000);
			// These two values drive the substrate loop. They are reset at the start of every pass
			// and recomputed from that pass's tap A derivatives.
			double largestDerivative = 0.0;
			double derivativeSum = 0.0;
			// The "<serial>_Report" folder under REPORT_PATH must already exist. The StreamWriter
			// is created outside the try, so a failure here throws before anything is written.
			StreamWriter streamWriter = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" + "##SUB.csv");
			try
			{
				streamWriter.WriteLine("Date " + DateTime.Now);
				streamWriter.WriteLine("Substrate Value,Avg Signal,Fixed Pattern,Derivative");
				streamWriter.WriteLine("Tap A Largest " + Global.var.SUB.tap_a_largest.ToString());
				streamWriter.WriteLine("Tap A Low Mean " + Global.var.SUB.tap_a_low_mean.ToString());
				int index = 0;
				// Index 0 puts exposure at MIN_TPE_EXP_MS. The int cast drops any fractional part,
				// so 12.7 is stored as 12.
				CameraFunctions.Common.TPE = index * ((Global.var.CAMERA.MAX_TPE_EXP_MS - Global.var.CAMERA.MIN_TPE_EXP_MS) / 256.0) + Global.var.CAMERA.MIN_TPE_EXP_MS;
				int exposure = (int)CameraFunctions.Common.TPE;
				Global.var.PTC_Test.ptc_exposure[index] = exposure;
				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(400);
				Trigger.soft_trigger(false);
				System.Threading.Thread.Sleep(400);
				string subVoltage = CameraFunctions.Common.get_sub_voltage(CameraFunctions.Common.camera_family);
				// The substrate voltage is read back as text, parsed, offset by sub_adder and
				// written again before the stepping starts. double.Parse throws if the reply is
				// not numeric.
				double voltage = double.Parse(subVoltage) + Global.var.SUB.sub_adder;
				CameraFunctions.Common.set_sub_voltage(Global.var.CameraType, (float)voltage);
				// Seeding 4.0 against 3 × 1.0 forces at least one pass through the loop.
				derivativeSum = 1.0;
				largestDerivative = 4.0;
				// Passes repeat while the largest tap A derivative in indices 20–80 exceeds three
				// times the mean over indices 20–35. For example, a mean of 10 with a peak of 35
				// triggers another pass 0.2 V lower, while a peak of 28 ends the loop.
				while (largestDerivative > 3.0 * derivativeSum)
				{
					subVoltage = CameraFunctions.Common.get_sub_voltage(CameraFunctions.Common.camera_family);
					// Each pass starts from the voltage read back from the camera, not from a
					// stored value. The value is then read again so the CSV and the title show
					// what the camera reports.
					voltage = double.Parse(subVoltage) - 0.2;
					CameraFunctions.Common.set_sub_voltage(Global.var.CameraType, (float)voltage);
					subVoltage = CameraFunctions.Common.get_sub_voltage(CameraFunctions.Common.camera_family);
					// The dark capture is taken with the light panel off, and the panel is
					// switched back on before the bright sweep.
					FrmViewer.Viewerinstance.light_panel_off();
					Application.DoEvents();
					PTC.dark();
					FrmViewer.Viewerinstance.light_panel_on();
					derivativeSum = 0.0;
					largestDerivative = 0.0;
					// i runs over exposure steps 155–255 of 256, and the arrays are filled at
					// indices 0–100. The CSV row reads the values at that index after PTC.bright
					// has been called for it.
					for (int i = 155; i < 256; i++)
					{
						CameraFunctions.Common.TPE = i * ((Global.var.CAMERA.MAX_TPE_EXP_MS - Global.var.CAMERA.MIN_TPE_EXP_MS) / 256.0) + Global.var.CAMERA.MIN_TPE_EXP_MS;
						exposure = (int)CameraFunctions.Common.TPE;
						Global.var.PTC_Test.ptc_exposure[i - 155] = exposure;
						Trigger.soft_trigger(false);
						System.Threading.Thread.Sleep(Global.var.CAMERA.DELAY);
						PTC.bright(i - 155);
						streamWriter.WriteLine(subVoltage + "," + Global.var.PTC_Test.PTC_top_avg_sig_x[i - 155].ToString("F2") + "," + Global.var.PTC_Test.tap_A_fixed_y[i - 155].ToString("F2") + "," + Global.var.SUB.tap_a_derivative[i - 155].ToString("F2"));
						FrmViewer.Viewerinstance.Text = "Light Level = " + Global.var.PTC_Test.PTC_top_avg_sig_x[i - 155].ToString("F2") + "          SUB image " + (i - 155).ToString() + " of 100    Substrate = " + subVoltage;
						if (i - 155 >= 20 && i - 155 <= 35)
						{
							derivativeSum += Global.var.SUB.tap_a_derivative[i - 155];
						}
						if (i - 155 >= 20 && i - 155 <= 80 && Global.var.SUB.tap_a_derivative[i - 155] > largestDerivative)
						{
							largestDerivative = Global.var.SUB.tap_a_derivative[i - 155];
						}
					}
					// Indices 20 through 35 inclusive are 16 samples, so this turns the sum into
					// their mean.
					derivativeSum /= 16.0;
				}
				streamWriter.Close();
			}
			finally
			{
				if (streamWriter != null)
				{
					streamWriter.Dispose();
				}
			}
			// This flag is set only after the file is closed. An exception in the loop leaves it
			// unset.
			Global.var.SUB_PROCESSING_COMPLETE = true;
		}
	}
}
