/*
 * Mirrors a camera's trigger and strobe settings in a dialog. On load it reads GPIO registers, and
 * for one camera type serial camera queries, then sets the radio buttons, check boxes and TPD
 * combo to match. Each control's change handler writes the matching bit back.
 * Global.var.CameraType chooses the load path: a register-based one for 00F0, 00F4 and 00EF, and a
 * serial-command one for 00F1. frmLoadFlag is raised while loading so that change events fired by
 * setting controls from code do not write to the camera. Handlers re-read a register before a
 * read-modify-write, so only the intended bit changes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CameraFunctions;
using SerialFunctions;
using Global;

namespace ControlAppCSharp
{
    public partial class frmTriggerStrobe : Form
    {
        /// <summary>
        /// Cached copies of GPIO registers 0x01, 0x2f, 0x5b, 0x56 and 0x58. They are filled at load
        /// and refreshed by each handler before it modifies a bit.
        /// </summary>
        public UInt16 Reg0x01;
        public UInt16 Reg0x2f;
        public UInt16 Reg0x5b;
        public UInt16 Reg0x56;
        public UInt16 Reg0x58;
        /// <summary>
        /// TPD_MASK picks the two low bits of register 0x56, which hold the combo box index 0-3.
        /// NOT_TPD_MASK keeps the other bits of the byte when that field is replaced.
        /// </summary>
        public UInt16 TPD_MASK = 0x03;
        public UInt16 NOT_TPD_MASK = 0xfc;
        /// <summary>
        /// Value of register 0x7d. Below 0x0073 the meaning of the trigger polarity bit depends on
        /// which trigger input is selected.
        /// </summary>
        private Int64 version_reg;
        /// <summary>
        /// True while controls are being set from camera state; every change handler does nothing
        /// while it is set.
        /// </summary>
        private Boolean frmLoadFlag;

        public frmTriggerStrobe()
        {
            InitializeComponent();
        }

        private void frmLoad_TG6_HSV(object sender, EventArgs e)
        {
            Int64 myclk;
            Double clk,per;
            clk = 0.0;
            per = 0.0;
            // All registers are read first so the checks below work on one snapshot.
            Reg0x01 = Common.GPIO_read_byte(0x01);
            Reg0x2f = Common.GPIO_read_byte(0x2f);
            Reg0x5b = Common.GPIO_read_byte(0x5b);
            Reg0x58 = Common.GPIO_read_byte(0x58);
            Reg0x56 = Common.GPIO_read_byte(0x56);
            version_reg = Common.GPIO_read_byte(0x7d);
            if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4" || Global.var.CameraType == "00EF")
            {
                // Bit 7 of 0x2f set selects the external connector; clear selects CC1.
                if ((Reg0x2f & 0x0080)==0x0080) this.radExtern.Checked = true;
                else this.radCC1.Checked = true;

                // Below version 0x0073, bit 7 of 0x5b is inverted for the external input: set
                // means active low there but active high for CC1. From 0x0073 on, set always means
                // active high.
                if (version_reg < 0x0073)
                {
                    if (radExtern.Checked)
                    {
                        if ((Reg0x5b & 0x0080) == 0x0080) this.radTrigPolarityLow.Checked = true;
                        else this.radTrigPolarityHigh.Checked = true;
                    }
                    else
                    {
                        if ((Reg0x5b & 0x0080) == 0x0080) this.radTrigPolarityHigh.Checked = true;
                        else this.radTrigPolarityLow.Checked = true;
                    }

                }
                else
                {
                    if ((Reg0x5b & 0x0080) == 0x0080) this.radTrigPolarityHigh.Checked = true;
                    else this.radTrigPolarityLow.Checked = true;
                }


                // Bit 7 of register 0x01 set means strobe active low.
                if ((Reg0x01 & 0x0080) == 0x0080) this.radStrobePolarityLow.Checked = true;
                else this.radStrobePolarityHigh.Checked = true;
                // The clock reply is a hex string in hundredths of a MHz. For example "0FA0" is
                // 4000, giving clk 40.00 MHz and a period per of 0.025 us.
                myclk = Int64.Parse(SerialFunctions.strings.ReadCamera("07", "00", "0006", "Read Clock Rate"), NumberStyles.HexNumber);
                clk = Convert.ToDouble(myclk) / 100.0;
                per = 1.0 / clk;
                txtClockRate.Text = String.Format("{0:0.00}", clk) + " Mhz";
                // Cleared because the input handlers can rerun this method on older versions,
                // which would otherwise duplicate the entries.
                comboBoxTPD.Items.Clear();
                // The four entries are the clock period times 4, 16, 64 and 1024. With the 40 MHz
                // example they read 0.100us, 0.400us, 1.600us and 25.600us, in the order of
                // register field values 0-3.
                Double tpd = per *4.0;
                comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
                tpd = per * 16.0;
                comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
                tpd = per * 64.0;
                comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
                tpd = per * 1024.0;
                comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
                // The low two bits of 0x56 index straight into the four entries above, so the
                // order in which they are added must match the field values.
                comboBoxTPD.SelectedIndex = Reg0x56 & TPD_MASK;

                // Bit 2 of 0x5b is echo trigger and bit 0 of 0x58 is standard external trigger.
                if ((Reg0x5b & 0x0004) == 0x0004) chkEchoTrigger.Checked = true;
                else chkEchoTrigger.Checked = false;
                if ((Reg0x58 & 0x0001) == 0x0001) chkStdExternTrig.Checked = true;
                else chkStdExternTrig.Checked = false;
            }
        }

        private void frmLoad_Recce5P5(object sender, System.EventArgs e)
        {
            Int64 myclk;
            Double clk,per;
            Reg0x01 = Common.GPIO_read_byte(0x01);
            Reg0x2f = Common.GPIO_read_byte(0x2f);
            Reg0x5b = Common.GPIO_read_byte(0x5b);
            Reg0x58 = Common.GPIO_read_byte(0x58);
            Reg0x56 = Common.GPIO_read_byte(0x56);
            version_reg = Common.GPIO_read_byte(0x7d);
            // For this camera type the trigger source is fixed to CC1, and the input and standard
            // external trigger controls are disabled.
            this.radCC1.Checked = true;
            this.radCC1.Enabled = false;
            this.radExtern.Enabled = false;
            this.chkStdExternTrig.Enabled = false;

        //polarity
           string str = SerialFunctions.strings.ReadCamera("04", "0e", "0004", "Read Trig Polaity");
            // Polarity comes from serial queries here. A trigger reply of "0004" maps to active
            // high and any other reply to active low.
            if (str == "0004")
                this.radTrigPolarityHigh.Checked = true;
            else
                this.radTrigPolarityLow.Checked = true;
           // For the strobe query, only a reply of "0001" maps to active high.
           str = SerialFunctions.strings.ReadCamera("04", "0e", "0000", "Read Strobe Polaity");
            if (str == "0001" )
                this.radStrobePolarityHigh.Checked = true;
            else
                this.radStrobePolarityLow.Checked = true;
 
            // Same clock parsing and TPD list as frmLoad_TG6_HSV; the selected entry and echo
            // trigger still come from registers.
            myclk = Int64.Parse(SerialFunctions.strings.ReadCamera("07", "00", "0006", "Read Clock Rate"), NumberStyles.HexNumber);
            clk = Convert.ToDouble(myclk) / 100.0;
            per = 1.0 / clk;
            txtClockRate.Text = String.Format("{0:0.00}", clk) + " Mhz";
            Double tpd = per * 4.0;
            comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
            tpd = per * 16.0;
            comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
            tpd = per * 64.0;
            comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
            tpd = per * 1024.0;
            comboBoxTPD.Items.Add(String.Format("{0:0.000}", tpd) + "us");
            comboBoxTPD.SelectedIndex = Reg0x56 & TPD_MASK;

            if ((Reg0x5b & 0x0004) == 0x0004) chkEchoTrigger.Checked = true;
            else chkEchoTrigger.Checked = false;

        }

        private void frmTriggerStrobe_Load(object sender, EventArgs e)
        {
            // The flag stops the events raised by the loaders from writing back to the camera.
            // Camera types matching neither branch leave every control at its designer default.
            frmLoadFlag = true;
            if(Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4" || Global.var.CameraType=="00EF")
                frmLoad_TG6_HSV(sender, e);
            else if ( Global.var.CameraType == "00F1") 
                frmLoad_Recce5P5(sender, e);
            frmLoadFlag = false;
        }

        /// <summary>
        /// Clears bit 7 of 0x2f to select CC1, writing only if the bit is set. On versions below
        /// 0x0073 the form is reloaded, because the trigger polarity radio must be re-derived from
        /// bit 7 of 0x5b under the new input's meaning.
        /// </summary>
        private void radCC1_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                if (radCC1.Checked == true)
                {
                    Reg0x2f = Common.GPIO_read_byte(0x2f);
                    if ((Reg0x2f & 0x0080) == 0x0080)
                    {
                        // 0xff7f clears only bit 7.
                        Reg0x2f = (UInt16)(Reg0x2f & 0xff7f);
                        Common.GPIO_write_byte(0x2f, Reg0x2f);
                    }
                    if (version_reg < 0x0073) //force a reload
                        frmTriggerStrobe_Load(sender, e);
                }
            }

        }

        /// <summary>
        /// Sets bit 7 of 0x2f to select the external connector, with the same reload on older
        /// versions as radCC1_CheckedChanged.
        /// </summary>
        private void radExtern_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                if (radExtern.Checked == true)
                {
                    Reg0x2f = Common.GPIO_read_byte(0x2f);
                    if ((Reg0x2f & 0x0080) == 0)
                    {
                        Reg0x2f = (UInt16)(Reg0x2f | 0x0080);
                        Common.GPIO_write_byte(0x2f, Reg0x2f);
                    }
                    if (version_reg < 0x0073) //force a reload
                        frmTriggerStrobe_Load(sender, e);
                }
            }

        }

        /// <summary>
        /// For 00F1 this sends a serial write. Otherwise it uses the loader's rule for bit 7 of
        /// 0x5b: with the external input below version 0x0073, active high means the bit is clear;
        /// in every other case it means the bit is set. Only the button that becomes checked acts,
        /// so the paired button's uncheck event does nothing.
        /// </summary>
        private void radTrigPolarityHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                if (Global.var.CameraType == "00F1")
                {
                        if (radTrigPolarityHigh.Checked == true)
                            SerialFunctions.strings.WriteCamera("04", "0e", "0004", "Trig Pol Positive");

                }
                else
                {
                    if (radTrigPolarityHigh.Checked == true)
                    {
                        Reg0x5b = Common.GPIO_read_byte(0x5b);
                        if (radExtern.Checked == true && version_reg < 0x0073)
                        {
                            if ((Reg0x5b & 0x0080) == 0x0080)
                            {
                                Reg0x5b = (UInt16)(Reg0x5b & 0xff7f);
                                Common.GPIO_write_byte(0x5b, Reg0x5b);
                            }
                        }
                        else
                        {
                            if ((Reg0x5b & 0x0080) == 0x0000)
                            {
                                Reg0x5b = (UInt16)(Reg0x5b | 0x0080);
                                Common.GPIO_write_byte(0x5b, Reg0x5b);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Mirror of radTrigPolarityHigh_CheckedChanged. Active low sets bit 7 for the external
        /// input on older versions and clears it in every other case.
        /// </summary>
        private void radTrigPolarityLow_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                if (Global.var.CameraType == "00F1")
                {
                    if (radTrigPolarityLow.Checked == true)
                        SerialFunctions.strings.WriteCamera("04", "0e", "0005", "Trig Pol Negative");
                }
                else
                {
                    if (radTrigPolarityLow.Checked == true)
                    {
                        Reg0x5b = Common.GPIO_read_byte(0x5b);
                        if (radExtern.Checked == true && version_reg < 0x0073)
                        {
                            if ((Reg0x5b & 0x0080) == 0x0000)
                            {
                                Reg0x5b = (UInt16)(Reg0x5b | 0x0080);
                                Common.GPIO_write_byte(0x5b, Reg0x5b);
                            }
                        }
                        else
                        {
                            if ((Reg0x5b & 0x0080) == 0x0080)
                            {
                                Reg0x5b = (UInt16)(Reg0x5b & 0xff7f);
                                Common.GPIO_write_byte(0x5b, Reg0x5b);
                            }
                        }
                    }

                }
                
            }
        }

        /// <summary>
        /// Active high strobe clears bit 7 of register 0x01, writing only when the bit is set.
        /// </summary>
        private void radStrobePolarityHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                if (Global.var.CameraType == "00F1")
                {
                    if (radStrobePolarityHigh.Checked == true)
                        SerialFunctions.strings.WriteCamera("04", "0e", "0001", "Strobe Pol Positive");
                }
                else
                {
                    if (radStrobePolarityHigh.Checked == true)
                    {
                        Reg0x01 = Common.GPIO_read_byte(0x01);
                        if ((Reg0x01 & 0x0080) == 0x0080)
                        {
                            Reg0x01 = (UInt16)(Reg0x01 & 0xff7f);
                            Common.GPIO_write_byte(0x01, Reg0x01);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Active low strobe sets bit 7 of register 0x01, writing only when the bit is clear.
        /// </summary>
        private void radStrobePolarityLow_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                if (Global.var.CameraType == "00F1")
                {
                    if (radStrobePolarityLow.Checked == true)
                        SerialFunctions.strings.WriteCamera("04", "0e", "0000", "Strobe Pol Negative");
                }
                else
                {
                    if (radStrobePolarityLow.Checked == true)
                    {
                        Reg0x01 = Common.GPIO_read_byte(0x01);
                        if ((Reg0x01 & 0x0080) == 0)
                        {
                            Reg0x01 = (UInt16)(Reg0x01 | 0x0080);
                            Common.GPIO_write_byte(0x01, Reg0x01);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Writes the selected index into the low two bits of 0x56 only when it differs. For
        /// example, register 0x5E holds field 2; selecting index 1 gives 0x5E &amp; 0xfc = 0x5C,
        /// then 0x5C | 1 = 0x5D.
        /// </summary>
        private void comboBoxTPD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                Reg0x56 = Common.GPIO_read_byte(0x56);
                if ((Reg0x56 & TPD_MASK) != comboBoxTPD.SelectedIndex)
                {
                    Reg0x56 = (UInt16)(Reg0x56 & NOT_TPD_MASK);
                    Reg0x56 = (UInt16)(Reg0x56 | comboBoxTPD.SelectedIndex);
                    Common.GPIO_write_byte(0x56, Reg0x56);

                }

            }
        }

        /// <summary>
        /// Sets or clears bit 2 of 0x5b; 0xfffb clears only that bit. Unlike the radio handlers,
        /// this writes even when the bit already matches.
        /// </summary>
        private void chkEchoTrigger_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                Reg0x5b = Common.GPIO_read_byte(0x5b);
                if (chkEchoTrigger.Checked == true)
                {
                    Reg0x5b = (UInt16)(Reg0x5b | 0x0004);
                    Common.GPIO_write_byte(0x5b, Reg0x5b);
                }
                else
                {
                    Reg0x5b = (UInt16)(Reg0x5b & 0xfffb);
                    Common.GPIO_write_byte(0x5b, Reg0x5b);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0 of 0x58, and 0xfffe clears only that bit. It always writes back,
        /// like the echo trigger handler.
        /// </summary>
        private void chkStdExternTrig_CheckedChanged(object sender, EventArgs e)
        {
            if (frmLoadFlag == false)
            {
                Reg0x58 = Common.GPIO_read_byte(0x58);
                if (chkStdExternTrig.Checked == true)
                {
                    Reg0x58 = (UInt16)(Reg0x58 | 0x0001);
                    Common.GPIO_write_byte(0x58, Reg0x58);
                }
                else
                {
                    Reg0x58 = (UInt16)(Reg0x58 & 0xfffe);
                    Common.GPIO_write_byte(0x58, Reg0x58);
                }
            }
        }
        
    }
}
