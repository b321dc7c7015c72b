/*
 * Keeps an editable list of camera defect-correction entries (column, row, correction code) in the
 * static array myListSet, whose first ListSetLen slots are live, and moves that list between the
 * screen, .def text files and the camera. Most edits (Add, file load, the pattern buttons) end in
 * cmdSort_Click, which orders the list by row and then by column and redraws it through
 * RefreshPDMListedText. Writes, reads and resets pick a storage place from two inputs: the checked
 * defect-type button selects the EEPROM region or word layout, and PDC_TABLE_IN_SPI, set in the
 * Load handler, sends pixel lists to SPI flash pages instead. The corrector checkboxes send enable
 * and disable commands to the camera. The remaining handlers print raw SPI pages and FPGA RAM
 * through the same SerialFunctions read and write calls. The Load handler must run before the
 * other handlers, because it sets the SPI flag, the code limit and the register combo box that
 * they use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using SerialFunctions;

namespace ControlAppCSharp
{
    public partial class frmPDC_COL_HSV : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it. Each path that fills the list (Add,
        /// file load, camera read, the pattern buttons) writes at index ListSetLen and then
        /// increments it, within 1500 slots.
        /// </summary>
        public static pdm[] myListSet = new pdm[1500];
         
        /// <summary>
        /// Number of live entries in myListSet. Handlers that rebuild the list set it to 0 first,
        /// and the sort routines and the display take it as their length.
        /// </summary>
        public long ListSetLen;
        
        /// <summary>
        /// Set to 10 on load. cmdReadFromCamera_EEPROM treats any code above it as the end of the
        /// table, so the 0xff terminator byte (255) stops a pixel or column read.
        /// </summary>
        public long MaxPixelCorrections;
        
        /// <summary>
        /// Set on load when the last two hex digits of the micro revision are 0x50 or more. Write,
        /// read and reset then use SPI flash for a pixel list only; column and row lists still use
        /// EEPROM.
        /// </summary>
        public bool PDC_TABLE_IN_SPI;
        /// <summary>
        /// One defect entry. Col_H and Row_V go to the camera as 16-bit words, or as two bytes on
        /// the SPI path. Defect is the code from GetPDMType: 0–10 for pixel and column lists, 0–3
        /// for row lists.
        /// </summary>
        public struct pdm
        {
         public   long Col_H;
         public   long Row_V;
       	 public	  long Defect;
        }

        public frmPDC_COL_HSV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form from the camera: storage flag, offsets, corrector checkboxes, serial
        /// number and the register combo box.
        /// </summary>
        private void frmPDC_COL_HSV_Load(object sender, EventArgs e)
        {
           long val;
           long bit20 = 0x40;
            long bit21 = 0x20;
            
            long bit22 = 0x10;
            
            CameraFunctions.Common.dummy_read();
			this.Text = "Pixel Defect Map " + Global.var.CameraName + " " + Global.var.CameraType;
			// The last two characters of the micro revision are parsed as hex. For example, a
			// revision ending in "52" gives 0x52, which is at least 0x50 and selects SPI storage
			// for pixel lists. long.Parse throws if those characters are not hex.
			long tempa = long.Parse(SerialFunctions.strings.right(Global.var.MicroRevison, 2), System.Globalization.NumberStyles.HexNumber);
            PDC_TABLE_IN_SPI = false;
            if (tempa >= 0x50)
            {
                PDC_TABLE_IN_SPI = true;
            }
			
			// Fills the three offset boxes from EEPROM. The Load arguments are passed along, but
			// that handler does not use them.
			cmdReadOffsets_Click(sender, e);
			ListSetLen = 0;
			richTxtPDM.Text = "";
            richTxtPDM.ReadOnly = true;
			rad0.Checked = true;
			val = CameraFunctions.Common.serial_number;
			txtSerialNum.Text = String.Format("{0}", val);
			String datain;
			
			// Reads the mode register once. Its bits 0x20, 0x10 and 0x40 set the pixel, column and
			// row corrector checkboxes below.
			datain = SerialFunctions.strings.ReadCamera("05", "00", "0001", "Read Mode 2 reg");
			
			long int32val = long.Parse(datain, System.Globalization.NumberStyles.HexNumber);
			if ((int32val & bit21) == bit21)
			{
				// Setting Checked raises CheckedChanged only when the value changes. The boxes
				// start unchecked, so a set bit also sends the matching enable command to the
				// camera, while a clear bit sends nothing.
				chkCommonPDC.Checked = true;
			}
			else
			{
				chkCommonPDC.Checked = false;
			}
			
			if ((int32val & bit22) == bit22)
			{
				chkCDM.Checked = true;
			}
			else
			{
				chkCDM.Checked = false;
			}
			if ((int32val & bit20) == bit20)
			{
				chkRDM.Checked = true;
			}
			else
			{
				chkRDM.Checked = false;
			}
		
				txtRow.Text = "0";
				txtCol.Text = "0";
			    radWhite.Checked = true;
			
				// Upper limit for valid codes read back from EEPROM. 10 is the highest pixel code
				// (rad10).
				MaxPixelCorrections = 10;
				txtSPISector.Text = "0";
                txtSPIPage.Text = "0";
				// Called only here. A second call would add a second copy of the register names
				// and shift the indices both switch tables expect.
				Build_combo_box();

            this.Text = this.Text + "  :   " + Global.var.CameraName + "    Micro " + Global.var.MicroRevison + "  FPGA " + Global.var.FPGARevison;
		}


        /// <summary>
        /// Enables or disables the eleven pixel/column correction buttons, leaving rad0 checked
        /// when enabled and none checked when disabled. Unchecking matters because GetPDMType tests
        /// rad0–rad10 before the row buttons. These buttons sit in a different group box from
        /// radRow0–3, so each group can hold a checked button at the same time.
        /// </summary>
        private void Status_Pix_Defect(bool status)
        {

            rad0.Enabled = status;
            rad1.Enabled = status;
            rad2.Enabled = status;
            rad3.Enabled = status;
            rad4.Enabled = status;
            rad5.Enabled = status;
            rad6.Enabled = status;
            rad7.Enabled = status;
            rad8.Enabled = status;
            rad9.Enabled = status;
            rad10.Enabled = status;
            if (status == true)
            {
                rad0.Checked = true;
            }
            else
            {
                rad0.Checked = false;
            }
            rad1.Checked = false;
            rad2.Checked = false;
            rad3.Checked = false;
            rad4.Checked = false;
            rad5.Checked = false;
            rad6.Checked = false;
            rad7.Checked = false;
            rad8.Checked = false;
            rad9.Checked = false;
            rad10.Checked = false;
        }
        /// <summary>
        /// Row version of Status_Pix_Defect, for radRow0–3. It always disables the default-map
        /// group box, whatever status is, so a caller that wants that box enabled must enable it
        /// afterwards, as radPixelType_CheckedChanged does.
        /// </summary>
        private void Status_Row_Defect(bool status)
        {
            radRow0.Enabled = status;
            radRow1.Enabled = status;
            radRow2.Enabled = status;
            radRow3.Enabled = status;
            if (status == true)
            {
                radRow0.Checked = true;
            }
            else
            {
                radRow0.Checked = false;
            }
            radRow1.Checked = false;
            radRow2.Checked = false;
            radRow3.Checked = false;
            groupBox4.Enabled = false;
        }
		
        /// <summary>
        /// CheckedChanged also fires for the button losing its check, so each type handler acts
        /// only when its own button becomes checked. Column entries are given row 0 and a locked
        /// row box, which matches the EEPROM column write: that write refuses any entry with a
        /// non-zero row.
        /// </summary>
        private void radColumnType_CheckedChanged(object sender, EventArgs e)
        {
            if (radColumnType.Checked == true)
            {
                txtRow.Text = "0";
                txtRow.Enabled = false;
                txtCol.Enabled = true;
                label16.Text = "Column Defect";
                Status_Pix_Defect(true);
                Status_Row_Defect(false);
                groupBox4.Enabled = false;
            }
        }
        

		/// <summary>
		/// Pixel entries use both coordinates and are the only type that can use the default-map
		/// patterns. groupBox4 is enabled after Status_Row_Defect runs, because that call disables
		/// it.
		/// </summary>
		private void radPixelType_CheckedChanged(object sender, EventArgs e)
        {
			if (radPixelType.Checked ==  true)
				{
					txtRow.Enabled = true;
					txtCol.Enabled = true;
					label16.Text = "Pixel Defect";
					Status_Pix_Defect(true);
					Status_Row_Defect(false);
					groupBox4.Enabled = true;
				}
       }

		/// <summary>
		/// Row entries are given column 0 and a locked column box, because the row EEPROM write
		/// refuses a non-zero column and stores only the row and the code. Only the row codes 0–3
		/// stay selectable.
		/// </summary>
		private void radRowType_CheckedChanged(object sender, EventArgs e)
        {
			if (radRowType.Checked == true)
			{
				txtRow.Enabled = true;
				txtCol.Enabled = false;
				txtCol.Text = "0";
				label16.Text = "Row Defect";
				Status_Pix_Defect(false);
				Status_Row_Defect(true);
			}
       }

		/// <summary>
		/// Appends one entry built from the two boxes and the selected code, then re-sorts. A blank
		/// box adds nothing, and non-numeric text makes long.Parse throw. Duplicates are accepted;
		/// RefreshPDMListedText flags them.
		/// </summary>
		private void cmdAdd_Click(object sender, EventArgs e)
        {
			if (txtCol.Text != "" && txtRow.Text != "")
			{
				myListSet[ListSetLen].Col_H = long.Parse(txtCol.Text);
				myListSet[ListSetLen].Row_V = long.Parse(txtRow.Text);
				myListSet[ListSetLen].Defect = GetPDMType();
				ListSetLen++;
				cmdSort_Click(sender, e);
				RefreshPDMListedText(ListSetLen);
			}
        }

		/// <summary>
		/// Removes the last slot, not the entry typed most recently. Add sorts the list, so this is
		/// the entry with the highest row, and the highest column within that row. An empty list is
		/// left unchanged.
		/// </summary>
		private void cmdDelete_Click(object sender, EventArgs e)
		{
			if (ListSetLen > 0)
			{
				ListSetLen--;
				myListSet[ListSetLen].Col_H = 0;
				myListSet[ListSetLen].Row_V = 0;
				myListSet[ListSetLen].Defect = 0;
				RefreshPDMListedText(ListSetLen);
			}
		}

		/// <summary>
		/// Zeroes every live slot and resets the length. Slots past ListSetLen are not touched.
		/// </summary>
		private void cmdClearAll_Click(object sender, EventArgs e)
		{
			for (long clrindex = 0; clrindex < ListSetLen; clrindex++)
			{
				myListSet[clrindex].Col_H = 0;
				myListSet[clrindex].Row_V = 0;
				myListSet[clrindex].Defect = 0;
			}
			ListSetLen = 0;
			RefreshPDMListedText(ListSetLen);
		}
		
		/// <summary>
		/// The row sort must run first, because BubbleSortCol only sorts runs of equal rows that
		/// are already next to each other.
		/// </summary>
		private void cmdSort_Click(object sender, EventArgs e)
		{
    
			BubbleSortRow(ListSetLen);
			BubbleSortCol(ListSetLen);
			RefreshPDMListedText(ListSetLen);
		}
		
		/// <summary>
		/// Left-pads in_str with spaces to len characters. A longer string is returned whole, not
		/// cut. For example, ("95", 5) gives three spaces followed by "95".
		/// </summary>
		String SpacePadString(String in_str, int len)
		{
			 int i;

			 String out_str = "";
			 for (i = 0; i<(len - in_str.Length); i++)
				 out_str = out_str + " ";
			 out_str = out_str + in_str;
    
			 return out_str;
		}
		
		/// <summary>
		/// Rewrites the list box with one line per entry. For example, entry 3 at column 100, row
		/// 95, code 4 becomes " 3 -   100,    95,  4". An entry with the same column and row as the
		/// line before gets " **". This catches every duplicate only when the list is sorted, since
		/// only then are duplicates adjacent.
		/// </summary>
		private void RefreshPDMListedText (long len)
		{
			richTxtPDM.Text = "";
			
		    String fulltext = "";
			// These start values only stop the first line from being flagged. A first entry at
			// exactly column 65534, row 65535 would still match.
			long Oldcolval  = 65534;
            long Oldrowval  = 65535;

            richTxtPDM.ForeColor = System.Drawing.Color.Black;
			for (long line = 0; line<len; line++)
			{
				fulltext = SpacePadString((line+1).ToString(), 2) + " - " + SpacePadString(myListSet[line].Col_H.ToString(), 5);
				fulltext = fulltext + ", "    + SpacePadString(myListSet[line].Row_V.ToString(), 5);
				fulltext = fulltext + ", "    + SpacePadString(myListSet[line].Defect.ToString(), 2);
				if((Oldcolval == myListSet[line].Col_H)&&(Oldrowval == myListSet[line].Row_V))
				{
					fulltext = fulltext + " **";
					// ForeColor applies to the whole box, so one duplicate turns all the text red
					// until the next refresh resets it to black.
					richTxtPDM.ForeColor = System.Drawing.Color.Red;
				}
				Oldcolval = myListSet[line].Col_H;
				Oldrowval = myListSet[line].Row_V;
                richTxtPDM.Text = richTxtPDM.Text + fulltext;
                richTxtPDM.Text = richTxtPDM.Text + System.Environment.NewLine;
            }
        }
		/// <summary>
		/// Bubble sort on Row_V over the first len entries, repeating passes until a pass makes no
		/// swap. The comparison is strict, so entries with equal rows keep their order. With len 0
		/// or 1 the inner loop never runs.
		/// </summary>
		private void BubbleSortRow(long len)
		{
			 bool goodToGo;
			 long i;

			 long TempCol;
			 long TempRow;
			 long TempDef;

			 do 
			 {
				 goodToGo = true;
				 for (i = 0; i<(len -1); i++)
				 {
					 if (myListSet[i].Row_V > myListSet[i+1].Row_V)
					 {
						 TempCol = myListSet[i].Col_H;
						 TempRow = myListSet[i].Row_V;
						 TempDef = myListSet[i].Defect;
						 myListSet[i].Col_H   = myListSet[i+1].Col_H;
						 myListSet[i].Row_V   = myListSet[i+1].Row_V;
						 myListSet[i].Defect  = myListSet[i+1].Defect;
						 myListSet[i+1].Col_H = TempCol;
						 myListSet[i+1].Row_V = TempRow;
						 myListSet[i+1].Defect= TempDef;
						 goodToGo = false;
					 }
				 }
			 }while(goodToGo != true);
		}

		

		/// <summary>
		/// Walks the row-sorted list. Where a run of equal rows starts, it finds the run's last
		/// index EndRef, bubble-sorts Col_H inside StartRef..EndRef, and resumes after the run.
		/// Trace for rows [5,5,5,7]: StartRef is 0, the scan stops at i = 2 where 5 differs from 7,
		/// so EndRef is 2; indices 0–2 are sorted and p becomes 3, which ends the walk.
		/// </summary>
		private void BubbleSortCol(long len) //This function will sort previously sorted rows allow for columns
		{
			 bool goodToGo;
			 long i,j,StartRef, EndRef;

			 long TempCol;
			 long TempRow;
			 long TempDef;

			 long p = 0;
			EndRef = 0;
			StartRef = 0;
			while (p<(len-1))
			{
				 if (myListSet[p].Row_V == myListSet[p+1].Row_V) //if we found possible sort
				 {
					 StartRef = p;
					 // Value kept when the run reaches the end of the list, because then the scan
					 // below finds no change of row.
					 EndRef = (len - 1);
					 //Find the end of the same rows
					 for (i = StartRef; (i < (len -1)); i++) 
					 {
						 if(myListSet[i].Row_V != myListSet[i+1].Row_V) 
						 {
							 EndRef = i;
							 break;
						 }
					 }
					 //sort columns.
					 do 
					 {
						 goodToGo = true;
						 for(j = StartRef; j<EndRef; j++)
						 {
    						
							 if (myListSet[j].Col_H > myListSet[j+1].Col_H) 
							 {
								 TempCol = myListSet[j].Col_H;
								 TempRow = myListSet[j].Row_V;
								 TempDef = myListSet[j].Defect;
								 myListSet[j].Col_H = myListSet[j+1].Col_H;
								 myListSet[j].Row_V = myListSet[j+1].Row_V;
								 myListSet[j].Defect= myListSet[j+1].Defect;
								 myListSet[j+1].Col_H = TempCol;
								 myListSet[j+1].Row_V = TempRow;
								 myListSet[j+1].Defect= TempDef;
								 goodToGo = false;
							 }
						 }
					 }while(goodToGo != true);
					 p = EndRef;
					 p++;
				 }
				 else
				 {
					 p++;
				 }
			 }
		}

		/// <summary>
		/// Returns the number in the label of the first checked correction button, testing the
		/// pixel buttons before the row buttons, or 0 if none is checked. Row and pixel codes share
		/// the numbers 0–3 but name different corrections: 3 is Copy Average for a pixel and Force
		/// Black for a row. A code therefore only means something together with the selected defect
		/// type.
		/// </summary>
		private long GetPDMType()
		{
			long defectType = 0;
			if (rad0.Checked == true)
			{
				defectType = 0;
			}
			else if (rad1.Checked == true)
			{
				defectType = 1;
			}
			else if (rad2.Checked == true)
			{
				defectType = 2;
			}
			else if (rad3.Checked == true)
			{
				defectType = 3;
			}
			else if (rad4.Checked == true)
			{
				defectType = 4;
			}
			else if (rad5.Checked == true)
			{
				defectType = 5;
			}
			else if (rad6.Checked == true)
			{
				defectType = 6;
			}
			else if (rad7.Checked == true)
			{
				defectType = 7;
			}
			else if (rad8.Checked == true)
			{
				defectType = 8;
			}
			else if (rad9.Checked == true)
			{
				defectType = 9;
			}
			else if (rad10.Checked == true)
			{
				defectType = 10;
			}
			else if (radRow0.Checked == true)
			{
				defectType = 0;
			}
			else if (radRow1.Checked == true)
			{
				defectType = 1;
			}
			else if (radRow2.Checked == true)
			{
				defectType = 2;
			}
			else if (radRow3.Checked == true)
			{
				defectType = 3;
			}
			return defectType;
		}

		private void radRow0_CheckedChanged(object sender, EventArgs e)
		{
    
		}

		private void radRow1_CheckedChanged(object sender, EventArgs e)
		{
    
		}

		private void radRow2_CheckedChanged(object sender, EventArgs e)
		{
    
		}

		private void radRow3_CheckedChanged(object sender, EventArgs e)
		{
    
		}

		/// <summary>
		/// Reads the EEPROM words at 0x9260, 0x9262 and 0x9264, which come back as hex text, and
		/// shows them in decimal. cmdWriteOffsets_Click writes the same three addresses.
		/// </summary>
		private void cmdReadOffsets_Click(object sender, EventArgs e)
        {
           	String reg_ptr = "0d";
			long EE_data;
			EE_data = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_ptr, "9260", "Read EE Full PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
            txtHOffsetFull.Text = String.Format("{0}", EE_data);
 			EE_data = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_ptr, "9262", "Read EE Full PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
             txtVOffsetFull.Text = String.Format("{0}", EE_data);
			EE_data = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_ptr, "9264", "Read CDF Offset"), System.Globalization.NumberStyles.HexNumber);
             txtColOffsetFull.Text = String.Format("{0}", EE_data);
           
        }

        /// <summary>
        /// Converts each decimal box to hex, passes it through Make_4, and writes it at base 37376
        /// (0x9200) plus 0x60, 0x62 or 0x64. A blank or non-numeric box makes long.Parse throw,
        /// which skips that write and every write after it.
        /// </summary>
        private void cmdWriteOffsets_Click(object sender, EventArgs e)
        {
            SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(long.Parse(txtHOffsetFull.Text).ToString("X")), 37376, 0x60, "Wr PDM H Offset");
			SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(long.Parse(txtVOffsetFull.Text).ToString("X")), 37376, 0x62, "Wr PDM V Offset");
			SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(long.Parse(txtColOffsetFull.Text).ToString("X")), 37376, 0x64, "Wr CDF Offset");
        }

		/// <summary>
		/// Sends a pixel list to SPI flash when PDC_TABLE_IN_SPI is set. Every other case goes to
		/// EEPROM, including column and row lists on newer cameras. The read and reset handlers use
		/// the same test, so as long as the type selection is not changed, a table is read and
		/// cleared where it was written.
		/// </summary>
		private void cmdWriteToCamera_Click(object sender, EventArgs e)
        {

            if (PDC_TABLE_IN_SPI && radPixelType.Checked)
            {
                cmdWriteToCamera_SPI(sender, e);
                return;
            }
            cmdWriteToCamera_EEPROM(sender, e);
        }

        /// <summary>
        /// Erases the SPI sector, then streams the sorted list into the camera's page buffer one
        /// byte at a time with spi_byte_write, committing each filled page with a "64","01" write.
        /// The list text is saved first and put back at the end; in between the box shows progress
        /// dots. If the list is empty the user may cancel; on OK the reset runs and no pages are
        /// written after the erase.
        /// </summary>
        private void cmdWriteToCamera_SPI(object sender, EventArgs e)
        {
            long buf_indx, LoopCtr, Idx, page;
            if (ListSetLen <= 0)
            {
                if (System.Windows.Forms.MessageBox.Show("List is empty, Clear space in EEPROM?", "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                cmdResetDefect_Click(sender, e);

            }
            cmdSort_Click(sender, e);
            SerialFunctions.strings.WriteCamera("64", "00", "0000", "Ease PDC SPI Sector");

            String myListSetText = richTxtPDM.Text;
            String textprefix = "Writing PDC To Camera" + Environment.NewLine;
            richTxtPDM.Text = textprefix;
            richTxtPDM.ForeColor = System.Drawing.Color.Black;
            LoopCtr = 0;
            Idx = 0;
            buf_indx = 0;
            page = 0;
            // Records are five bytes each: column high, column low, row high, row low, defect. A
            // 256-byte page does not hold a whole number of records, so a record can straddle two
            // pages. page counts pages and is the number sent with each "64","01" page write,
            // starting at page 0.
            while (Idx < ListSetLen)
            {
                while ((buf_indx <= 255) && (Idx < ListSetLen))
                {
                    // The whole record fits in this page. Record start offsets move back one byte
                    // per page: 0, 4, 3, 2, 1. So on every fifth page the last record ends exactly
                    // at 256, the inner loop exits, and the commit below runs. The pattern repeats
                    // every 1280 bytes, which is 256 records.
                    if (buf_indx <= 251)
                    {
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx++].Defect));
                    }
                    else if (buf_indx == 252)
                    {
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V));
                        SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx++].Defect));
                    }
                    else if (buf_indx == 253)
                    {
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V >> 8));
                        SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx++].Defect));
                    }
                    else if (buf_indx == 254)
                    {
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H));
                        SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx++].Defect));
                    }
                    else if (buf_indx == 255)
                    {
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H >> 8));
                        SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Col_H));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V >> 8));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx].Row_V));
                        CameraFunctions.Common.spi_byte_write(buf_indx++, (myListSet[Idx++].Defect));
                    }

                    // The post-increment makes this true on every fourth record. A page commit
                    // clears the dots.
                    if (LoopCtr++ > 2)
                    {
                        LoopCtr = 0;
                        richTxtPDM.Text += ".";
                        richTxtPDM.Refresh();
                    }

                }

                // After the last record, the rest of the page is filled with 0xff. Two such bytes
                // in a column position read back as 0xffff, the end mark cmdReadFromCamera_SPI
                // looks for.
                if (Idx == ListSetLen)
                {
                    LoopCtr = 0;
                    while (buf_indx <= 255)
                    {
                        CameraFunctions.Common.spi_byte_write(buf_indx++, 0xff);
                        if (LoopCtr++ > 10)
                        {
                            LoopCtr = 0;
                            richTxtPDM.Text += ".";
                            richTxtPDM.Refresh();
                        }
                    }
                }
                // Commits the page when it filled exactly or when the list ended.
                SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
                page++;
                buf_indx = 0;
                richTxtPDM.Text = textprefix;
            }

            //done
            richTxtPDM.Text = myListSetText;
        }
        /// <summary>
        /// Writes the sorted list into one of three EEPROM regions chosen by type: pixel
        /// 0xC00–0x13FF (2048 bytes), column 0x1400–0x1FFF (3072) or row 0x8200–0x87FF (1536). The
        /// row region is used whenever neither Pixel nor Column is checked. Each list ends with the
        /// terminator ffff, ffff, ff, and the display text is saved and restored around the write.
        /// </summary>
        private void cmdWriteToCamera_EEPROM(object sender, EventArgs e)
       {   

			long address;
           long address_end;
			// On OK with an empty list, the region is cleared and read back into the list. Writing
			// then continues with whatever that read returned, followed by the terminator.
			if (ListSetLen <= 0)
			{
                if (System.Windows.Forms.MessageBox.Show("List is empty, Clear space in EEPROM?", "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
				{
					return;
				}
                cmdResetDefect_Click(sender, e);

			}

			if(radPixelType.Checked)
			{
				address = 0xc00;
                address_end = 0x1400;
			}
			else if(radColumnType.Checked)
			{
				address = 0x1400;
				address_end = 0x2000;
                // Every column entry must have row 0. One non-zero row stops the write before
                // anything is written.
                for(long i=0 ; i<ListSetLen;i++)
                {
                    if( myListSet[i].Row_V != 0)
                    {
                        System.Windows.Forms.MessageBox.Show("ERROR - Non zero row value when saving column data.", "", System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }
                }
			}
			else
			{
				address = 0x8200;
				address_end = 0x8800;
                // A row list must have column 0 throughout, because only the row and the code are
                // stored.
                for (long i = 0; i < ListSetLen; i++)
                {
                    if (myListSet[i].Col_H != 0)
                    {
                        System.Windows.Forms.MessageBox.Show("ERROR - Non zero row value when saving column data.", "", System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }
                }
			}
			// Sorting first makes the stored order the same as the displayed order.
			cmdSort_Click(sender, e);
            string myListSetText = richTxtPDM.Text;
            richTxtPDM.Text = "";
            richTxtPDM.ForeColor = System.Drawing.Color.Black;
			long EE_ptr=0;
    
			if(radPixelType.Checked || radColumnType.Checked)
			{
				for (long LineCnt = 0; LineCnt < ListSetLen; LineCnt++)
				{
					// Each pixel or column record is five bytes from the region base: column word
					// at EE_ptr, row word at EE_ptr+2, code byte at EE_ptr+4.
					SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(myListSet[LineCnt].Col_H.ToString("x")), address, EE_ptr, "Write Defect Space");
					EE_ptr += 2;
					SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(myListSet[LineCnt].Row_V.ToString("x")), address, EE_ptr, "Write Defect Space");
					EE_ptr += 2;
					SerialFunctions.strings.WriteCameraEEPROM_BYTE(SerialFunctions.strings.Make_4(myListSet[LineCnt].Defect.ToString("x")), address, EE_ptr, "Write Defect Space"); 
					EE_ptr++;
                    richTxtPDM.Text += ".";
                    // Writing stops once the offset passes address_end - 10, leaving room for the
                    // terminator, and later entries are not written. Worked: the pixel region is
                    // 0x800 = 2048 bytes, so the loop ends after 408 records (2040 > 2038). The
                    // column region allows 613.
                    if ((address + EE_ptr) > (address_end - 10))
                    {
                        break;
                    }
				}		
				// The reader stops on the 0xff code byte of this terminator, because 255 is above
				// MaxPixelCorrections.
				SerialFunctions.strings.WriteCameraEEPROM("ffff", address, EE_ptr, "Write Defect Space");
				EE_ptr += 2;
				SerialFunctions.strings.WriteCameraEEPROM("ffff", address, EE_ptr, "Write Defect Space");
				EE_ptr += 2;
				SerialFunctions.strings.WriteCameraEEPROM_BYTE("00ff", address, EE_ptr, "Write Defect Space");
                richTxtPDM.Text = myListSetText;
				return;
			}
			else
			{
				
				long rowdat;
				for (long LineCnt = 0; LineCnt < ListSetLen; LineCnt++)
				{
					// A row entry is packed into one word: the row in bits 0–12 and the code from
					// bit 13 up. For example, row 200 with code 2 gives 200 + (2 << 13) = 0x40C8;
					// the reader gets back 0x40C8 & 0x1fff = 200 and (0x40C8 >> 13) & 3 = 2. Rows
					// below 8192 with codes 0–3 survive the round trip, and such a word can never
					// equal the 0xffff end mark.
					rowdat = myListSet[LineCnt].Row_V;
					rowdat = rowdat + (myListSet[LineCnt].Defect << 13);
					SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(rowdat.ToString("x")), address, EE_ptr, "Write Defect Space");
					EE_ptr += 2;
                    richTxtPDM.Text += ".";
                    // Two bytes per row entry, leaving room for the terminator, so the 0x600-byte
                    // region stops after 765 entries.
                    if ((address + EE_ptr) > (address_end - 7))
                    {
                        break;
                    }
                }
						
				// A row read stops at the first 0xffff word, so only this first terminator word
				// ends it.
				SerialFunctions.strings.WriteCameraEEPROM("ffff", address, EE_ptr, "Write Defect Space");
				EE_ptr += 2;
				SerialFunctions.strings.WriteCameraEEPROM("ffff", address, EE_ptr, "Write Defect Space");
				EE_ptr += 2;
                SerialFunctions.strings.WriteCameraEEPROM_BYTE("00ff", address, EE_ptr, "Write Defect Space");
                richTxtPDM.Text = myListSetText;
				return;
			}
        }

        /// <summary>
        /// Reads one byte of the camera's SPI page buffer at buf_index with a "60","10" read and
        /// keeps the low eight bits of the hex reply.
        /// </summary>
        private long spi_byte_read(long buf_index)
        {
            String result;
            result = SerialFunctions.strings.ReadCamera("60", "10", SerialFunctions.strings.Make_4(buf_index.ToString("X")), "Rd SPI x" + SerialFunctions.strings.Make_2(buf_index.ToString("X")));
            return long.Parse(result, System.Globalization.NumberStyles.HexNumber) & 0xff;
        }
        /// <summary>
        /// Reads the word at buf_index with a "65" read, sending the index as the two-digit
        /// register field. The reply is parsed as hex with no mask. Used for column and row values
        /// that lie wholly inside one page.
        /// </summary>
        private long spi_word_read(long buf_index)
        {
            String result;
            result = SerialFunctions.strings.ReadCamera("65", SerialFunctions.strings.Make_2(buf_index.ToString("X")), "0000", "Rd SPI x" + SerialFunctions.strings.Make_2(buf_index.ToString("X")));
            return long.Parse(result, System.Globalization.NumberStyles.HexNumber);

        }

        private void cmdReadFromCamera_Click(object sender, EventArgs e)
        {
            if (PDC_TABLE_IN_SPI && radPixelType.Checked)
            {
                cmdReadFromCamera_SPI(sender, e);
                return;
            }
            cmdReadFromCamera_EEPROM(sender, e);
        }

        /// <summary>
        /// Rebuilds the list from SPI flash. It loads pages into the camera buffer one after
        /// another and decodes five-byte records laid out and split across pages exactly as
        /// cmdWriteToCamera_SPI writes them. It stops at the first record whose column reads 0xffff
        /// and drops that record. The list is shown in stored order, without sorting.
        /// </summary>
        private void cmdReadFromCamera_SPI(object sender, EventArgs e)
        {
            bool Last_Defect_Found;

            long buf_indx, LoopCtr, page;
            long LocalDef, LocalCol, LocalRow;
            
            Last_Defect_Found = false;

            ListSetLen = 0;

            String myListSetText = richTxtPDM.Text;
            String textprefix = "Reading PDC From Camera" + Environment.NewLine;
            richTxtPDM.Text = textprefix;
            richTxtPDM.ForeColor = System.Drawing.Color.Black;
            LoopCtr = 0;
            page = 0;
            // Mirrors the layout written by cmdWriteToCamera_SPI. Each "64","01" command loads
            // the next page into the camera buffer, then records are read from it five bytes at a
            // time.
            do
            {
                SerialFunctions.strings.ReadCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "Read Page to Buf");
                page++;

                buf_indx = 0;
                richTxtPDM.Text = textprefix;
                while ((buf_indx <= 255) && (Last_Defect_Found == false))
                {

                    // A record that starts at 252–255 is read partly from this page; the next page
                    // is then loaded and the rest is read from offset 0. Values split into single
                    // bytes are rejoined high byte first. For example, at 253 the row is (byte 255
                    // << 8) | byte 0 of the next page.
                    if (buf_indx == 252)
                    {
                        LocalCol = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        LocalRow = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        SerialFunctions.strings.ReadCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "Read Page to Buf");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        LocalDef = spi_byte_read(buf_indx);
                        buf_indx++;
                    }
                    else if (buf_indx == 253)
                    {
                        LocalCol = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        LocalRow = (spi_byte_read(buf_indx) << 8);
                        buf_indx++;
                        SerialFunctions.strings.ReadCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "Read Page to Buf");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        LocalRow |= spi_byte_read(buf_indx);
                        buf_indx++;
                        LocalDef = spi_byte_read(buf_indx);
                        buf_indx++;
                    }
                    else if (buf_indx == 254)
                    {
                        LocalCol = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        SerialFunctions.strings.ReadCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "Read Page to Buf");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        LocalRow = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        LocalDef = spi_byte_read(buf_indx);
                        buf_indx++;
                    }
                    else if (buf_indx == 255)
                    {
                        LocalCol = spi_byte_read(buf_indx) << 8;
                        buf_indx++;
                        SerialFunctions.strings.ReadCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "Read Page to Buf");
                        page++;
                        buf_indx = 0;
                        richTxtPDM.Text = textprefix;
                        LocalCol |= spi_byte_read(buf_indx);
                        buf_indx++;
                        LocalRow = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        LocalDef = spi_byte_read(buf_indx);
                        buf_indx++;
                    }
                    else
                    {
                        LocalCol = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        LocalRow = spi_word_read(buf_indx);
                        buf_indx = buf_indx + 2;
                        LocalDef = spi_byte_read(buf_indx);
                        buf_indx++;
                    }

                    if (LoopCtr++ > 2)
                    {
                        LoopCtr = 0;
                        richTxtPDM.Text += ".";
                        richTxtPDM.Refresh();
                    }
                    // Only the column is tested for the end mark, so column 65535 cannot appear in
                    // a stored entry.
                    if (LocalCol != 0xffff)
                    {
                        myListSet[ListSetLen].Col_H = LocalCol;
                        myListSet[ListSetLen].Row_V = LocalRow;
                        myListSet[ListSetLen].Defect = LocalDef;
                        ListSetLen++;
                    }
                    else
                    {
                        Last_Defect_Found = true;
                    }
                }
            } while (Last_Defect_Found == false);

            RefreshPDMListedText(ListSetLen);

        }

        /// <summary>
        /// Reads entries from the selected type's EEPROM region, using the same bounds as the
        /// write, until an end mark or the end of the region. A pixel or column record is read as
        /// column word, row word and code byte: the word reads use register "0D" and the byte read
        /// uses "0E". A row entry is one packed word.
        /// </summary>
        private void cmdReadFromCamera_EEPROM(object sender, EventArgs e)
        {

            bool Last_Defect_Found;
			
			long address;
			long address_end;
            long address_offset;
			
			long LocalDef, LocalCol, LocalRow;
			Last_Defect_Found = false;
			String EE_data;
			String reg_ptr="0E";
			String reg_type="0D";
			ListSetLen = 0;
			address_offset = 0;

            if (radPixelType.Checked)
			{
				address = 0xc00;
                address_end = 0x1400;
            }
			else if(radColumnType.Checked)
			{
				address = 0x1400;
                address_end = 0x2000;
            }
			else
			{
				address = 0x8200;
                address_end = 0x8800;
			}
			richTxtPDM.Text = "";
            richTxtPDM.ForeColor = System.Drawing.Color.Black;
			do
			{
				if (radPixelType.Checked || radColumnType.Checked)
				{
					EE_data = address.ToString("X");
					EE_data = SerialFunctions.strings.Make_4(EE_data);
					LocalCol = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_type, EE_data, "Rd EE DM Column"), System.Globalization.NumberStyles.HexNumber);
					address = address + 2;
					address_offset = address_offset + 2;
					EE_data = address.ToString("X");
					EE_data = SerialFunctions.strings.Make_4(EE_data);
					LocalRow = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_type, EE_data, "Rd EE DM Row"), System.Globalization.NumberStyles.HexNumber);
					address = address + 2;
					address_offset = address_offset + 2;
					EE_data = address.ToString("X");
			EE_data = SerialFunctions.strings.Make_4(EE_data);
             LocalDef = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_ptr, EE_data, "Rd EE DM defect"), System.Globalization.NumberStyles.HexNumber);
				address = address + 1;
				address_offset = address_offset + 1;
                    richTxtPDM.Text += ".";
                }
				else
				{
					EE_data=address.ToString("X");
                  EE_data = SerialFunctions.strings.Make_4(EE_data);
                   Int64 temp = long.Parse(SerialFunctions.strings.ReadCamera("03", reg_type, EE_data, "Rd EE DM Column"), System.Globalization.NumberStyles.HexNumber);
					address = address + 2;
					address_offset = address_offset + 2;
					LocalRow = (temp & 0x1fff);
					LocalCol = 0;
					// 0xffff, which is the terminator or cleared space, becomes a code above
					// MaxPixelCorrections, so the shared test below ends the loop.
					if (temp == 0xffff)
					{
						LocalDef = MaxPixelCorrections + 1;
					}
					else
					{
						LocalDef = ((temp >> 13) & 0x3);
					}
				}
				// An entry is kept only if its code is at most MaxPixelCorrections and the address
				// after it is still below address_end. A record that ends exactly at address_end
				// is therefore dropped and also ends the read.
				if((LocalDef <= MaxPixelCorrections)&&(address < address_end))
				{
					myListSet[ListSetLen].Col_H = LocalCol;
					myListSet[ListSetLen].Row_V = LocalRow;
					myListSet[ListSetLen].Defect = LocalDef;
					ListSetLen++;
				}
				else
				{
					Last_Defect_Found = true;
				}
			}while(Last_Defect_Found == false);
			RefreshPDMListedText(ListSetLen);
        }

		/// <summary>
		/// Sorts and writes the list, then turns on the matching corrector and sends its load
		/// command. The explicit WriteCamera is needed because setting Checked to true raises
		/// CheckedChanged only when the box was unchecked. When it was unchecked, the same command
		/// goes out twice.
		/// </summary>
		private void cmdTestInCamera_Click(object sender, EventArgs e)
        {
			cmdSort_Click(sender, e);
			cmdWriteToCamera_Click(sender, e);
			if(radColumnType.Checked)
			{
				chkCDM.Checked = true;
                SerialFunctions.strings.WriteCamera("04", "1c", "0001", "Wr Enable CDM");
            }
			else if(radPixelType.Checked)
			{
				chkCommonPDC.Checked = true;
                SerialFunctions.strings.WriteCamera("04", "1C", "0002", "Load Pixels");
			}
			else
			{
				chkRDM.Checked = true;
                SerialFunctions.strings.WriteCamera("04", "1C", "000A", "Load Row Defect");
            }
        }

		/// <summary>
		/// Writes a text .def file: a "Serial Number" header line, one decimal "column,row,code"
		/// line per entry (for example "100,95,4"), and a closing "ffff,ffff,ff" line.
		/// </summary>
		private void cmdSaveToFile_Click(object sender, EventArgs e)
        {
          long LocalIndex;
  			string line;
            Stream myStream;
			SaveFileDialog savefiledialog = new SaveFileDialog();
			savefiledialog.OverwritePrompt = true;
            savefiledialog.Filter = "Camera File|*.def";
			savefiledialog.DefaultExt = "def";
			savefiledialog.Title = "Save Camera to .def File";
			savefiledialog.FileName = "";
			if ( savefiledialog.ShowDialog() == DialogResult.OK)
			{
				
				if ((myStream = savefiledialog.OpenFile()) != null)
				{
				    using (StreamWriter sw = new StreamWriter(myStream))
				    {
					line = "Serial Number " + txtSerialNum.Text;
					sw.WriteLine(line);
					for (LocalIndex = 0; LocalIndex < ListSetLen; LocalIndex++)
					{
						line = String.Format("{0}", myListSet[LocalIndex].Col_H) + ',' + String.Format("{0}", myListSet[LocalIndex].Row_V) + ',' + String.Format("{0}", myListSet[LocalIndex].Defect);
						sw.WriteLine(line);
					}
					sw.WriteLine("ffff,ffff,ff");
				    }
					myStream.Close();
                    System.Windows.Forms.MessageBox.Show("File Saved Complete", "def", System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
        }

		/// <summary>
		/// Replaces the list with the entries in a .def file, then sorts it. ListSetLen is reset
		/// before the dialog opens, so cancelling also empties the list; the completion message and
		/// the sort run either way.
		/// </summary>
		private void cmdLoadFromFile_Click(object sender, EventArgs e)
        {
  			string line;
			string[] substring;
            Stream myStream;
			OpenFileDialog openfiledialog = new OpenFileDialog();
			openfiledialog.Filter = "Camera File|*.def";
			openfiledialog.Title = "Load Camera from .def File";
			ListSetLen = 0;

			if ( openfiledialog.ShowDialog() == DialogResult.OK)
			{
				
				if ((myStream = openfiledialog.OpenFile()) != null)
				{
					using (StreamReader sr = new StreamReader(myStream))
					{
					// The first line, the serial-number header, is read, but its fields are not
					// used.
					if ((line = sr.ReadLine()) != null)
					{
						substring = line.Split(',');
						while ((line = sr.ReadLine()) != null)
						{
							substring = line.Split(',');
							// The closing ffff,ffff,ff line is skipped by its "ff" code field. A
							// line with fewer than three comma fields makes substring[2] throw,
							// and a non-numeric field makes long.Parse throw.
							if (substring[2] != "ff" && substring[2] !="")
							{
							myListSet[ListSetLen].Col_H = long.Parse(substring[0]);
							myListSet[ListSetLen].Row_V = long.Parse(substring[1]);
							myListSet[ListSetLen].Defect = long.Parse(substring[2]);
							ListSetLen++;
							}
						}
					}
					}
					myStream.Close();
				}
			}
            System.Windows.Forms.MessageBox.Show("File Load Complete", " Def", System.Windows.Forms.MessageBoxButtons.OK);
			cmdSort_Click(sender, e);
        }

        /// <summary>
        /// Erases the PDC SPI sector with the same "64","00" command the SPI write starts with, and
        /// blanks the list box. The list in memory is left unchanged.
        /// </summary>
        private void cmdResetDefect_SPI(object sender, EventArgs e)
        {
            SerialFunctions.strings.WriteCamera("64", "00", "0000", "Ease PDC SPI Sector");
            richTxtPDM.Text = "";
        }

        /// <summary>
        /// Fills the selected region with 0xFFFF words from offset 0 until the offset reaches
        /// address_end − address, then reads the region back into the list. Pixel covers
        /// 0xC00–0x13FF in 1024 writes and column covers 0x1400–0x1BFF. For row, datasize is 0x5FF
        /// = 1535, so the last write, at offset 1534, covers 0x87FE–0x87FF.
        /// </summary>
        private void cmdResetDefect_EEPROM(object sender, EventArgs e)
        {
            Int64 address;
            Int64 address_end;
            Int64 address_offset;
            bool Last_Defect_Found;
            Int64 datasize;
           

            datasize = 511;

            Last_Defect_Found = false;
            address_offset = 0;
            if (radPixelType.Checked)
            {
                address = 0xc00;
                address_end = 0x1400;
            }
            else if (radColumnType.Checked)
            {
                address = 0x1400;
                address_end = 0x1c00;
            }
            else
            {
                address = 0x8200;
                address_end = 0x87ff;
            }
            datasize = address_end - address;
            

            String myListSetText = richTxtPDM.Text;
           
            richTxtPDM.Text = "";
            do
            {
                SerialFunctions.strings.WriteCameraEEPROM("FFFF", address, address_offset, "Clr Defect Space");
                address_offset = address_offset + 2;
                if (address_offset >= datasize) { Last_Defect_Found = true; }
                richTxtPDM.Text += ".";
            } while (Last_Defect_Found == false);
            System.Windows.Forms.MessageBox.Show("PDM EEPROM Space Cleared", "", System.Windows.Forms.MessageBoxButtons.OK);
            // The read-back refreshes the display from the cleared region. When reached from a
            // write with an empty list, it also sets ListSetLen before that write continues.
            cmdReadFromCamera_Click(sender, e);
        }

        private void cmdResetDefect_Click(object sender, EventArgs e)
        {
            if (PDC_TABLE_IN_SPI && radPixelType.Checked)
            {
                cmdResetDefect_SPI(sender, e);
                return;
            }
            cmdResetDefect_EEPROM(sender, e);
        }
		
		/// <summary>
		/// Sends the trigger command, then puts Global.var.timeout back to its value from before
		/// the write, so no change made to it during the write remains.
		/// </summary>
		private void cmdSoftTrigger_Click(object sender, EventArgs e)
        {
             int holdtime;
			holdtime = Global.var.timeout;
             SerialFunctions.strings.WriteCamera("02", "05", "0100", "Soft Trigger");
			 Global.var.timeout = holdtime;			
        }

		/// <summary>
		/// Replaces the list with a 21-pixel cross centred on column 100, row 100. It has eleven
		/// pixels down column 100 (rows 95–105) and five on each side along row 100; column 100 is
		/// skipped there because the vertical arm already holds it. The code is 4 (Force White)
		/// when White is selected, otherwise 5 (Force Black).
		/// </summary>
		private void CmdXHair_Click(object sender, EventArgs e)
        {
 			Int64 index;
			long fillvalue;
 			ListSetLen = 0;			
			fillvalue = 5;
			if (radWhite.Checked)
			{
				fillvalue = 4;
			}
			
			for (index = 95; index <= 105; index++)
			{
				myListSet[ListSetLen].Col_H = 100;
				myListSet[ListSetLen].Row_V = index;
				myListSet[ListSetLen].Defect = fillvalue;
				ListSetLen++;
			}
			for (index = 95; index <= 99; index++)
			{
				myListSet[ListSetLen].Col_H = index;
				myListSet[ListSetLen].Row_V = 100;
				myListSet[ListSetLen].Defect = fillvalue;
				ListSetLen++;
			}
			for (index = 101; index <= 105; index++)
			{
				myListSet[ListSetLen].Col_H = index;
				myListSet[ListSetLen].Row_V = 100;
				myListSet[ListSetLen].Defect = fillvalue;
				ListSetLen++;
			}
			cmdSort_Click(sender, e);
        }

		/// <summary>
		/// Replaces the list with a 21-pixel L whose corner is at column 100, row 100: column 100
		/// for rows 90–100, then row 100 for columns 101–110. Codes are chosen as in
		/// CmdXHair_Click.
		/// </summary>
		private void cmdLForm_Click(object sender, EventArgs e)
        {
			Int64 index;
			long fillvalue;
			ListSetLen = 0;			
			fillvalue = 5;
			if (radWhite.Checked)
			{
				fillvalue = 4;
			}
			for (index = 90; index <= 100; index++)
			{
				myListSet[ListSetLen].Col_H = 100;
				myListSet[ListSetLen].Row_V = index;
				myListSet[ListSetLen].Defect = fillvalue;
				ListSetLen++;
			}
			for (index = 101; index <= 110; index++)
			{
				myListSet[ListSetLen].Col_H = index;
				myListSet[ListSetLen].Row_V = 100;
				myListSet[ListSetLen].Defect = fillvalue;
				ListSetLen++;
			}
			cmdSort_Click(sender, e);
        }
		/// <summary>
		/// Each corrector checkbox sends an enable or disable code through the same "04","1c"
		/// command: pixel 0002/0006, column 0001/0003, row 000a/000b. These handlers also run when
		/// code sets Checked, as the Load handler and cmdTestInCamera_Click do.
		/// </summary>
		private void chkCommonPDC_CheckedChanged(object sender, EventArgs e)
        {
			if (chkCommonPDC.Checked == true)
			{
				SerialFunctions.strings.WriteCamera("04", "1c", "0002", "Wr Enable PDM");
			}
			else
			{
                SerialFunctions.strings.WriteCamera("04", "1c", "0006", "Wr Disable PDM");
			}
        }
		private void chkCDM_CheckedChanged(object sender, EventArgs e)
        {
			if (chkCDM.Checked == true)
			{
                SerialFunctions.strings.WriteCamera("04", "1c", "0001", "Wr Enable CDM");
			}
			else
			{
                SerialFunctions.strings.WriteCamera("04", "1c", "0003", "Wr Disable CDM");
			}
        }
		private void chkRDM_CheckedChanged(object sender, EventArgs e)
        {
			if (chkRDM.Checked == true)
			{
                SerialFunctions.strings.WriteCamera("04", "1c", "000a", "Wr Enable RDM");
			}
			else
			{
                SerialFunctions.strings.WriteCamera("04", "1c", "000b", "Wr Disable RDM");
			}
        }
		/// <summary>
		/// Writes value 0002 of register 03 to "FB" and then to "FC" (labelled set bit and clear
		/// bit), then reads "FE" register 52 four times per line. Only the fourth value of a line
		/// is tested, so the dump ends after the first line whose last value is "00"; a "00"
		/// earlier in a line does not stop it.
		/// </summary>
		private void cmdDumpCDCPathAB_Click(object sender, EventArgs e)
        {
			String Result;
            richTxtPDM.Text = "Path AB" + Environment.NewLine;
			SerialFunctions.strings.WriteCamera("FB", "03", "0002", "Set Bit");
			SerialFunctions.strings.WriteCamera("FC", "03", "0002", "Clear Bit");
			do
			{
				
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "52", "0000", "Read CDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "52", "0000", "Read CDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "52", "0000", "Read CDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "52", "0000", "Read CDC RAM"));
				richTxtPDM.Text += Result + Environment.NewLine;
			}while(Result != "00");
		}

		/// <summary>
		/// Same loop as cmdDumpCDCPathAB_Click, reading register 72.
		/// </summary>
		private void cmdDumpCDCPathCD_Click(object sender, EventArgs e)
        {
			String Result;
			richTxtPDM.Text = "Path CD" + Environment.NewLine;
			SerialFunctions.strings.WriteCamera("FB", "03", "0002", "Set Bit");
			SerialFunctions.strings.WriteCamera("FC", "03", "0002", "Clear Bit");
			do
			{
				
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "72", "0000", "Read CDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "72", "0000", "Read CDC RAM"));
                richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "72", "0000", "Read CDC RAM"));
                richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "72", "0000", "Read CDC RAM"));
                richTxtPDM.Text += Result + Environment.NewLine;
			}while(Result != "00");
        }

		/// <summary>
		/// Same loop as cmdDumpCDCPathAB_Click, reading register 51.
		/// </summary>
		private void cmdDumpPDCPathAB_Click(object sender, EventArgs e)
        {
			String Result;
            richTxtPDM.Text = "Path AB" + Environment.NewLine;
			SerialFunctions.strings.WriteCamera("FB", "03", "0002", "Set Bit");
			SerialFunctions.strings.WriteCamera("FC", "03", "0002", "Clear Bit");
			do
			{
				
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "51", "0000", "Read PDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "51", "0000", "Read PDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "51", "0000", "Read PDC RAM"));
                richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "51", "0000", "Read PDC RAM"));
                richTxtPDM.Text += Result + Environment.NewLine;
			}while(Result != "00");
		}

		/// <summary>
		/// Same loop as cmdDumpCDCPathAB_Click, reading register 71.
		/// </summary>
		private void cmdDumpPDCPathCD_Click(object sender, EventArgs e)
        {
			String Result;
            richTxtPDM.Text = "Path AB" + Environment.NewLine;
			SerialFunctions.strings.WriteCamera("FB", "03", "0002", "Set Bit"); 
			SerialFunctions.strings.WriteCamera("FC", "03", "0002", "Clear Bit");
			do
			{
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "71", "0000", "Read PDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "71", "0000", "Read PDC RAM"));
				richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "71", "0000", "Read PDC RAM"));
                richTxtPDM.Text += Result + "  ";
				Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", "71", "0000", "Read PDC RAM"));
                richTxtPDM.Text += Result + Environment.NewLine;
			}while(Result != "00");
		}

		/// <summary>
		/// Replaces the list with the pattern below and sorts it. Codes 4 and 5 are chosen by White
		/// and Black as in the other patterns.
		/// </summary>
		private void cmdSplater_Click(object sender, EventArgs e)
        {
			
			Int64 index;
			
			Int64 SpaternIndex;
		
			ListSetLen = 0;
			
			long defType = 5;
			if (radWhite.Checked)
			{
				defType = 4;
			}
			// Rows 100 and 200, each with ten 21-pixel runs starting at columns 100, 1100, ...,
			// 9100: 420 entries. On the EEPROM path only 408 fit the pixel region.
			for (SpaternIndex = 100; SpaternIndex < 300; SpaternIndex = SpaternIndex + 100)
			{
				for (index = 100; index <= 120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 1100; index <= 1120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 2100; index <= 2120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 3100; index <= 3120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 4100; index <= 4120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 5100; index <= 5120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 6100; index <= 6120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 7100; index <= 7120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 8100; index <= 8120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
				for (index = 9100; index <= 9120; index++)
				{
					myListSet[ListSetLen].Col_H = index;
					myListSet[ListSetLen].Row_V = SpaternIndex;
					myListSet[ListSetLen].Defect = defType;
					ListSetLen++;
				}
			}
			cmdSort_Click(sender, e);
        }

		/// <summary>
		/// Copies the left dump text into the right pane, leaving the left pane free for the next
		/// dump.
		/// </summary>
		private void cmdPDCCopy_Click(object sender, EventArgs e)
        {
			richTextPDC2.Text = richTextPDC.Text;
        }

		/// <summary>
		/// Clears the left dump pane and writes value 0002 of register 03 with the same FB/FC pair
		/// the CDC and PDC dumps start with.
		/// </summary>
		private void cmdResetAdd_Click(object sender, EventArgs e)
        {
			richTextPDC.Text = "";
			SerialFunctions.strings.WriteCamera("FB", "03", "0002", "Set Bit Reg3 BIT1");
			SerialFunctions.strings.WriteCamera("FC", "03", "0002", "Clr Bit Reg3 BIT1");
        }

		/// <summary>
		/// Loads one SPI page into the camera buffer and prints it. The page number is sector ×
		/// 0x100 + page, both typed in decimal; for example, sector 30 page 1 gives 30 × 256 + 1 =
		/// 7681 = 0x1E01. Then 128 word reads ("62", offsets 0, 2, …, 254) are printed four per
		/// line, each line headed by its byte offset.
		/// </summary>
		private void cmdDumpSPISector_Click(object sender, EventArgs e)
        {
			 String Result;
			 String RegAddr;
			 long loopbak;

            richTextPDC.Text = "SPI Sec " + txtSPISector.Text + " Page " + txtSPIPage.Text + Environment.NewLine;

			 long SectorVal = long.Parse(txtSPISector.Text);
			 long PageVal = long.Parse(txtSPIPage.Text);

			PageVal = PageVal + (SectorVal * 0x100);
			Result =  PageVal.ToString("X");
			Result = SerialFunctions.strings.Make_4(Result);
			Result = (SerialFunctions.strings.ReadCamera("60", "04", Result, "SPI Sec " + txtSPISector.Text + " Page " + txtSPIPage.Text));
			for(loopbak = 0; loopbak < 256 ; loopbak = loopbak + 2)
			{
				RegAddr = loopbak.ToString("X");
				RegAddr = SerialFunctions.strings.Make_2(RegAddr);
                Result =SerialFunctions.strings.ReadCamera("62", RegAddr, "0000", "SPI Read " + RegAddr);
               if( ((loopbak & 0x07)== 0 ))
                {
                    if(loopbak != 0)
						richTextPDC.Text += Environment.NewLine;
                    richTextPDC.Text += SerialFunctions.strings.Make_2(RegAddr) + " " + Result + " ";
                }
                else
                    richTextPDC.Text +=  Result + " ";
            }
        }

        /// <summary>
        /// Both boxes are parsed as hex before the combo selection is synced. Setting SelectedIndex
        /// can fire comboBox_SPI_REG_SelectedIndexChanged and overwrite TxtSPI_Reg, but the dump
        /// uses the pointer already parsed. Combo text whose last two characters are not in the
        /// table selects UNKNOWN (index 0).
        /// </summary>
        private void cmdDumpRAM_Click(object sender, EventArgs e)
        {

            Int64 ram_ptr = long.Parse(TxtSPI_Reg.Text, System.Globalization.NumberStyles.HexNumber);
            Int64 ram_address = long.Parse(TxtFPGA_RAM.Text, System.Globalization.NumberStyles.HexNumber);
            comboBox_SPI_REG.SelectedIndex = table_lookup(comboBox_SPI_REG.Text);
            Dump_FPGA_RAM_Space(comboBox_SPI_REG.Text, ram_address, ram_ptr);
        }
        /// <summary>
        /// Writes value 000A of register 03 via FB/FC, then reaches Address by issuing Address
        /// reads of register reg_ptr and discarding the results; for example, Address 0x400 costs
        /// 1024 reads before anything is shown. It then prints 256 more reads, eight per line, each
        /// line labelled in hex with Address plus its count.
        /// </summary>
        private void Dump_FPGA_RAM_Space(String desc, Int64 Address, Int64 reg_ptr)
        {
            String Result;
            String RegPtr;
            long loopbak, Loopcnt, loopbak1;

            richTextPDC.Text = desc + Environment.NewLine;
            SerialFunctions.strings.WriteCamera("FB", "03", "000A", "Set Bit");
            SerialFunctions.strings.WriteCamera("FC", "03", "000A", "Clear Bit");
            richTextPDC.Text += "Moving To Address" + Environment.NewLine;
            RegPtr = reg_ptr.ToString("X");
            RegPtr = SerialFunctions.strings.Make_4(RegPtr);

            for (loopbak = 0; loopbak < Address; loopbak++)
            {
                Result = SerialFunctions.strings.Make_2(SerialFunctions.strings.ReadCamera("FE", RegPtr, "0000", SerialFunctions.strings.left(desc, 7)));

                // True once in every 128 values (32, 160, 288, …), giving one progress dot per 128
                // reads.
                if (((loopbak & 0x7f) == 0x20))
                    richTextPDC.Text += ".";
            }

            // Replaces the progress dots with the heading again before the data lines.
            richTextPDC.Text = desc + Environment.NewLine;
            RegPtr = reg_ptr.ToString("X");
            RegPtr = SerialFunctions.strings.Make_4(RegPtr);

            loopbak = 0;
            do
            {

                if (((loopbak & 0x07) == 0))
                {
                    if (loopbak != 0)
                        richTextPDC.Text += Environment.NewLine;
                    richTextPDC.Text += " " + SerialFunctions.strings.Make_4((loopbak + Address).ToString("X"));
                }
                // Word view reads four values per pass and byte view reads eight, each passed
                // through Make_2. Either way a line holds eight reads, and the loop ends after
                // 256.
                Loopcnt = 4;
                if (chkViewAsByte.Checked)
                    Loopcnt *= 2;
                for (loopbak1 = 0; loopbak1 < Loopcnt; loopbak1++)
                {
                    Result = SerialFunctions.strings.ReadCamera("FE", RegPtr, "0000", desc);
                    if (chkViewAsByte.Checked)
                        Result = SerialFunctions.strings.Make_2(Result) + "  ";

                    richTextPDC.Text += "  " + Result;

                }
                loopbak = loopbak + Loopcnt;
            }
            while (loopbak < 256);

        }
        /// <summary>
        /// Maps the last two characters of a combo entry to its index in Build_combo_box. For
        /// example, "CDC Path AB x52" gives "52", which gives 3; anything else gives 0, the UNKNOWN
        /// entry. This switch, comboBox_SPI_REG_SelectedIndexChanged and Build_combo_box must list
        /// the same registers in the same order.
        /// </summary>
        private int table_lookup(String str)
        {
            String temp;
            int temp1 = 0;
            temp = SerialFunctions.strings.right(str, 2);
            switch(temp)
            {
                case "A0":
                    temp1 = 1;
                    break;
                case "A2":
                    temp1 = 2;
                    break;
                case "52":
                    temp1 =3;
                    break;
                case "72":
                    temp1 =4;
                    break;
                case "73":
                    temp1 =5;
                    break;
                case "74":
                    temp1 =6;
                    break;
                case "50":
                    temp1 =7;
                    break;
                case "75":
                    temp1 =8;
                    break;
                case "70":
                    temp1 =9;
                    break;
                case "76":
                    temp1 =10;
                    break;

            }
            return temp1;  
        }
        /// <summary>
        /// The reverse of table_lookup: puts the selected entry's register into TxtSPI_Reg, or "0"
        /// for UNKNOWN or no selection.
        /// </summary>
        private void comboBox_SPI_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            TxtSPI_Reg.Text = "0";
        switch(comboBox_SPI_REG.SelectedIndex)
            {
                case 1:
                    TxtSPI_Reg.Text = "A0";
                    break;
                case 2:
                    TxtSPI_Reg.Text = "A2";
                    break;
                case 3:
                    TxtSPI_Reg.Text = "52";
                    break;
                case 4:
                    TxtSPI_Reg.Text = "72";
                    break;
                case 5:
                    TxtSPI_Reg.Text = "73";
                    break;
                case 6:
                    TxtSPI_Reg.Text = "74";
                    break;
                case 7:
                    TxtSPI_Reg.Text = "50";
                    break;
                case 8:
                    TxtSPI_Reg.Text = "75";
                    break;
                case 9:
                    TxtSPI_Reg.Text = "70";
                    break;
                case 10:
                    TxtSPI_Reg.Text = "76";
                    break;
            }
        }
        /// <summary>
        /// Item positions are the indices both switch tables use. Selecting index 1 fires
        /// comboBox_SPI_REG_SelectedIndexChanged, which fills TxtSPI_Reg with "A0".
        /// </summary>
        private void Build_combo_box()
        {
            comboBox_SPI_REG.Items.Add("UNKNOWN");
            comboBox_SPI_REG.Items.Add("PDC Path AB xA0");
            comboBox_SPI_REG.Items.Add("PDC Path CD xA2");
            comboBox_SPI_REG.Items.Add("CDC Path AB x52");
            comboBox_SPI_REG.Items.Add("CDC Path CD x72");
            comboBox_SPI_REG.Items.Add("RDC Path AB x73");
            comboBox_SPI_REG.Items.Add("RDC Path CD x74");
            comboBox_SPI_REG.Items.Add("FFT Path AB x50");
            comboBox_SPI_REG.Items.Add("FFT Path CD x75");
            comboBox_SPI_REG.Items.Add("OFFSET Path AB x70");
            comboBox_SPI_REG.Items.Add("OFFSET Path CD x76");
            comboBox_SPI_REG.SelectedIndex = 1;
            TxtFPGA_RAM.Text = "0";
        }
    }
}
