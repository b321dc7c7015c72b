/*
 * run_tests shows the setup dialog and then runs the chosen tests. In AUTO_RUN mode it runs every
 * enabled test in a fixed order; otherwise it runs the single test selected in Global.var.test.
 * Several managers return before their work ends, so the caller pumps UI messages until the
 * matching *_PROCESSING_COMPLETE flag is set, then clears it for the next run. Elapsed minutes are
 * recorded in Global.var.REPORT, and a report is made when the report conditions hold.
 */
using CameraFunctions;
using selsaVel;
using System;
using System.Windows.Forms;
namespace selsaVel
{
	internal class Test_Parser
	{
		public static void run_tests()
		{
			// DateTime ticks are 100 ns, so dividing by 600,000,000 gives whole minutes.
			Global.var.REPORT.START_TIME = DateTime.Now.Ticks / 600000000L;
			Form plotForm = new FrmPlot();
			Form progressForm = new frmTestProgress();
			frmTestSetup setupForm = new frmTestSetup();
			if (Global.var.REPORT.AUTO_RUN)
			{
				progressForm.Show();
				// Places the progress window against the viewer's right edge.
				progressForm.Left = FrmViewer.Viewerinstance.Left + FrmViewer.Viewerinstance.Width;
			}
			// Modal, so no test starts until the setup dialog closes.
			setupForm.ShowDialog();
			if (Global.var.REPORT.AUTO_RUN)
			{
				if (Global.var.STDDEV.RUN_TEST)
				{
					Global.var.STDDEV_BEEN_RUN = true;
					Linearity.std_dev_manager();
				}
				if (Global.var.Linearity_Test.RUN_TEST)
				{
					Global.var.LIN_BEEN_RUN = true;
					Linearity.linearity_manager();
					// linearity_manager returns before processing ends. This loop keeps the UI
					// responsive until the flag is set, and the reset below lets the next run wait
					// again.
					do
					{
						Application.DoEvents();
					}
					while (!Global.var.LIN_PROCESSING_COMPLETE);
					Global.var.LIN_PROCESSING_COMPLETE = false;
					frmTestProgress.Progressinstance.checkLin = true;
				}
				if (Global.var.SUB.RUN_TEST)
				{
					Global.var.SUB_BEEN_RUN = true;
					SUB.SUB_manager();
					frmTestProgress.Progressinstance.checkSUB = true;
				}
				if (Global.var.PTC_Test.RUN_TEST)
				{
					Global.var.PTC_BEEN_RUN = true;
					PTC.PTC_manager();
					do
					{
						Application.DoEvents();
					}
					while (!Global.var.PTC_PROCESSING_COMPLETE);
					Global.var.PTC_PROCESSING_COMPLETE = false;
					frmTestProgress.Progressinstance.checkPTC = true;
				}
				if (Global.var.SYSTEM_GAIN_TEST.RUN_TEST)
				{
					Global.var.GAIN_BEEN_RUN = true;
					GAIN.gain_manager();
					do
					{
						Application.DoEvents();
					}
					while (!Global.var.GAIN_PROCESSING_COMPLETE);
					Global.var.GAIN_PROCESSING_COMPLETE = false;
					frmTestProgress.Progressinstance.checkGAIN = true;
				}
				if (Global.var.PDC.RUN_TEST)
				{
					Global.var.PDC_BEEN_RUN = true;
					PDC.PDC_manager();
					do
					{
						Application.DoEvents();
					}
					while (!Global.var.PDC_PROCESSING_COMPLETE);
					Global.var.PDC_PROCESSING_COMPLETE = false;
					frmTestProgress.Progressinstance.checkPDC = true;
				}
				if (Global.var.COC.RUN_TEST)
				{
					COC.COC_manager();
					frmTestProgress.Progressinstance.checkCOC = true;
				}
				plotForm.Show();
			}
			else
			{
				switch (Global.var.test)
				{
					case Global.var.TEST.LINEARITY:
						Global.var.LIN_BEEN_RUN = true;
						Linearity.linearity_manager();
						do
						{
							Application.DoEvents();
						}
						while (!Global.var.LIN_PROCESSING_COMPLETE);
						Global.var.LIN_PROCESSING_COMPLETE = false;
						plotForm.Show();
						break;
					case Global.var.TEST.PTC:
						Global.var.PTC_BEEN_RUN = true;
						PTC.PTC_manager();
						do
						{
							Application.DoEvents();
						}
						while (!Global.var.PTC_PROCESSING_COMPLETE);
						Global.var.PTC_PROCESSING_COMPLETE = false;
						plotForm.Show();
						break;
					case Global.var.TEST.GAIN:
						Global.var.GAIN_BEEN_RUN = true;
						GAIN.gain_manager();
						do
						{
							Application.DoEvents();
						}
						while (!Global.var.GAIN_PROCESSING_COMPLETE);
						Global.var.GAIN_PROCESSING_COMPLETE = false;
						plotForm.Show();
						break;
					case Global.var.TEST.PDC:
						PDC.PDC_manager();
						break;
					case Global.var.TEST.SUB:
						SUB.SUB_manager();
						break;
					case Global.var.TEST.DIGITAL_SAT:
						SUB.Digital_Sat_Manager();
						break;
					case Global.var.TEST.DRIFT:
						Linearity.std_dev_manager();
						break;
					// The FFT and live-tools forms open non-modally, so run_tests carries on to
					// the timing and report steps without waiting for them.
					case Global.var.TEST.FFT:
						frmFFT fftForm = new frmFFT();
						fftForm.Show();
						break;
					case Global.var.TEST.CURRENT_STABILITY:
						frmLiveTools liveToolsForm = new frmLiveTools();
						liveToolsForm.Show();
						break;
				}
			}
			// Elapsed whole minutes since START_TIME, replacing the end time with a duration.
			Global.var.REPORT.END_TIME = DateTime.Now.Ticks / 600000000L - Global.var.REPORT.START_TIME;
			// A report needs at least one of the linearity, PTC, gain or PDC flags, and
			// GENERATE_REPORT and AUTO_RUN both set. The flags are not cleared here, so they carry
			// over from earlier calls.
			if ((Global.var.LIN_BEEN_RUN || Global.var.PTC_BEEN_RUN || Global.var.GAIN_BEEN_RUN || Global.var.PDC_BEEN_RUN) && Global.var.REPORT.GENERATE_REPORT && Global.var.REPORT.AUTO_RUN)
			{
				frmTestProgress.Progressinstance.checkReport = true;
				Report.make_report();
			}
			// The progress form is disposed in both modes, even when it was never shown.
			progressForm.Dispose();
		}
	}
}
