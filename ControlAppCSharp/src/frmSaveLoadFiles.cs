/*
 * Moves camera data between text files and a connected camera, using SerialFunctions.strings for
 * every serial command. Factory files (.fct) come from saveCameraSettings, which writes version,
 * model and serial details as "//" lines and then dumps EEPROM words as address,data,region lines.
 * LoadFactoryFile sends each pair back as a data write followed by an address write. Flat-field
 * files (.fff) come from Save_Flat_Field_tables, which saves each user's keyed offset and gain
 * tables page by page. Load_Flat_Field_tables uses Load_Table to erase a sector, write its key
 * page and refill its pages. All methods share progressBar1, the status labels and the line-count
 * text boxes, and both loaders depend on every "//" line preceding the data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ControlAppCSharp
{
	/// <summary>
	/// Dialog form whose buttons each start one load or save. All work runs on the UI thread, and
	/// Application.DoEvents between camera commands keeps the window responsive.
	/// </summary>
	public class frmSaveLoadFiles : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox cmd;
		private System.Windows.Forms.GroupBox grp71MFlatField;
		private System.Windows.Forms.Button cmd71MLoadFF;
		private System.Windows.Forms.Button cmdFFF;
		private System.Windows.Forms.Button cmdSaveFactory;
		private System.Windows.Forms.Button cmdLoadFactory;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtFactoryLinesRemain;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtFactoryLines;
		private System.Windows.Forms.TextBox txtFactoryFileSize;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label_section;
		private System.Windows.Forms.Label labelCurrentStatus;
		/// <summary>
		/// Shared by every load and save below. Each operation sets its own range before it uses
		/// the bar.
		/// </summary>
		public System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.GroupBox groupBox1;

		public frmSaveLoadFiles()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clears the designer's placeholder texts so both status labels start out blank.
		/// </summary>
		private void frmSaveLoadFiles_Load(object sender, System.EventArgs e)
		{
			label_section.Text = "";
			label_section.Refresh();
			labelCurrentStatus.Text = "";
			labelCurrentStatus.Refresh();
		}

		/// <summary>
		/// Value is assigned last so it lies inside the new range. For example, SetProgressBar(0,
		/// 2048) leaves the bar empty at 0.
		/// </summary>
		public void SetProgressBar(int start, int stop)
		{
			this.progressBar1.Minimum = start;
			this.progressBar1.Maximum = stop;
			this.progressBar1.Value = start;
		}

		/// <summary>
		/// Clamps the value because ProgressBar.Value throws ArgumentOutOfRangeException outside
		/// Minimum..Maximum. With a range of 0..2048, a value of 2100 is shown as 2048.
		/// </summary>
		private void SetProgressBarValue(int value)
		{
			if (value > this.progressBar1.Maximum) value = this.progressBar1.Maximum;
			else
			{
				if (value < this.progressBar1.Minimum) value = this.progressBar1.Minimum;
			}
			this.progressBar1.Value = value;
		}

		private void ClearProgressBar()
		{
			this.progressBar1.Value = this.progressBar1.Minimum;
		}

		/// <summary>
		/// Streams a factory file back to the camera as EEPROM writes. It takes the file from a
		/// dialog, or from a fixed extract folder when Global.var.From_Zipload is set. The zip path
		/// also skips the final message box.
		/// </summary>
		private void LoadFactoryFile(object sender, System.EventArgs e)
		{

			string[] s = new string[10];
			string address, data, crc, length;
			double FileLength , nLines ;
			int count = 0;
			int commcount = 0;
			string filename= "";
			TimeSpan elapsedtime;
			
			// datetime1 marks the start of the load, and elapsedtime is recomputed once all lines
			// have been sent.
			DateTime datetime2 = DateTime.Now ;
			DateTime datetime1 = DateTime.Now ;
			elapsedtime = datetime2 - datetime1;

			System.Windows.Forms.OpenFileDialog  openFileDialog1 =  
				new System.Windows.Forms.OpenFileDialog ();

			// The "?" wildcard accepts any three-letter extension beginning with "fc", which
			// includes the .fct files written by saveCameraSettings.
			openFileDialog1.Filter = "Camera File|*.fc?";
			openFileDialog1.Title = "Load Camera from .fct? File";
			if (!Global.var.From_Zipload)
			{
				if(openFileDialog1.ShowDialog () == DialogResult.OK)
				{
					filename =openFileDialog1.FileName ;  // so you can use it later
				}
			}
			else
			{
				// No dialog is shown on this path; the name comes from Global.var.file_name.
				filename = "C:\\belbetec_extract\\" + Global.var.file_name;
			}
			// The name stays empty when the dialog is cancelled, so nothing is opened.
			if (filename != "")
			{

				StreamReader sr = new StreamReader(filename); 
          
				try 
				{
					labelCurrentStatus.Text = "Loading File " + filename;
					labelCurrentStatus.Refresh();
					FileLength = sr.BaseStream.Length;
					count = 0;
					// First pass counts every line in the file. Because this is a do-while loop,
					// at least one read happens even on an empty file.
					do
					{
						s[0] = sr.ReadLine();
						count++;
					} while (!sr.EndOfStream);
					txtFactoryFileSize.Text = FileLength.ToString();


					//count comment lines
					sr.BaseStream.Seek(0L,SeekOrigin.Begin);
					// Second pass counts lines up to and including the first line that does not
					// start with "//". That leaves s[0] holding the first data line. The seek on
					// the base stream takes effect because the first pass left the reader's buffer
					// empty at end of stream.
					do
					{
						s[0] = sr.ReadLine();
						commcount++;
					} while (SerialFunctions.strings.left(s[0],2) == "//");

					// With 14 header lines and 100 data lines, count is 114 and commcount is 15,
					// so nLines is 99. The bar then runs from 0 to 99 while the remaining 99 lines
					// are sent after the first pair.
					nLines = count - commcount;
				    
					progressBar1.Minimum = 0;
					progressBar1.Maximum = (int)(nLines);
					txtFactoryLines.Text = nLines.ToString();
					count = 0;
					Application.DoEvents();
					progressBar1.Value = count;

					// The first data line was already consumed by the comment-counting pass, so it
					// is parsed here before the loop.
					s = s[0].Split(new Char [] {','});
				
					address = s[0];
					// Data is sent before its address, the same order used for every pair in the
					// loop. Each 4-digit field carries its own checksum from
					// SerialFunctions.strings.checksum.
					data = SerialFunctions.strings.Make_4(s[1]);
					crc = SerialFunctions.strings.checksum(data);
					SerialFunctions.strings.Send("{w030c" + data + crc + "}", true, "Write EEPROM Data"); //Write factory data

					length = SerialFunctions.strings.Make_4(address);
					crc = SerialFunctions.strings.checksum(length);
					SerialFunctions.strings.Send("{w030d" + length + crc + "}", true, "Write EEPROM Address"); //Write Factory length
					txtFactoryLinesRemain.Text = (nLines - count).ToString();
					count++;
				    
					// Runs until ReadLine returns null. Every line must hold at least an address
					// and a data field. The third region column written by saveCameraSettings is
					// ignored.
					while ((s[0] = sr.ReadLine()) != null)
					{
						Application.DoEvents();
						progressBar1.Value = count;
						s = s[0].Split(new Char [] {','});
				
						address = s[0];
						data = SerialFunctions.strings.Make_4(s[1]);
						// The address must be valid hex, or int.Parse throws FormatException and
						// the load stops partway.
						int iaddress = int.Parse (address, System.Globalization.NumberStyles.HexNumber);
						crc = SerialFunctions.strings.checksum(data);
						SerialFunctions.strings.Send("{w030c" + data + crc + "}", true, "Write EEPROM Data"); //Write factory data

						length = SerialFunctions.strings.Make_4(address);
						crc = SerialFunctions.strings.checksum(length);
						SerialFunctions.strings.Send("{w030d" + length + crc + "}", true, "Write EEPROM Address"); //Write Factory length
						txtFactoryLinesRemain.Text = (nLines - count).ToString();
						count++;
					}
					sr.Close();
					datetime2 = DateTime.Now;
					elapsedtime = datetime2 - datetime1;
					// Only the Minutes and Seconds components are shown, so a load lasting an hour
					// or more wraps.
					this.Text = "File Load Complete - took " + elapsedtime.Minutes.ToString() + " Minutes" + elapsedtime.Seconds.ToString() + " Seconds";
					this.UseWaitCursor = false;
					progressBar1.Value = 0;
					labelCurrentStatus.Text = "Finished Loading File " + filename;
					labelCurrentStatus.Refresh();
					// For these three camera type codes, a final command asks the camera to create
					// a new CRC once all words are written.
					if (Global.var.CameraType == "00EF" ||
						Global.var.CameraType == "00F0" ||
						Global.var.CameraType == "00F4")
						SerialFunctions.strings.WriteCamera("03", "09", "0000", "Create New CRC"); //Create New CRC
					if (!Global.var.From_Zipload)
						MessageBox.Show("Repower Camera for changes to take effect.",
							"Boot Load Complete", MessageBoxButtons.OK);

				}
				finally 
				{
					// Runs even when a parse or send throws, so the file handle is always
					// released.
					if (sr != null) ((IDisposable)sr).Dispose();
				}
			}
		}

		/// <summary>
		/// Writes a .fct file with a "//" header of camera details, followed by EEPROM words from
		/// two user blocks and the factory region. The file is in the address,data,region format
		/// that LoadFactoryFile reads.
		/// </summary>
		private void saveCameraSettings(object sender, System.EventArgs e)
		{
			string CameraBootPn="XXXXXXX";
			string CameraMicroMajorVer="";
			string CameraMicroMinorVer="";
			string CameraFPGAMajorVer="";
			string CameraFPGAMinorVer="";
		
			string address, Inc_address, CameraModel;
			long ClockRate, eeAddress;
			int i;
			long start,end;
			long data ;
			// EEPROM layout used below: two user blocks of 0x800 from address 0, each with PIO at
			// 0x000, mode at 0x200 and name at 0x400 (0x80 long). The factory MFG area starts at
			// 0x4000 and the sensor area at 0x4200, each 0x200 long.
			long user0InventoryStart = 0x0000;
			long userBlockSize = 0x0800;
			long userPioStart = 0x0000;
			long userModeStart = 0x200;
			long userNameStart = 0x400;
			long factoryMfgStart = 0x4000;
			long factorySensorStart = 0x4200;
			long userPioSize = 0x200;
			long userModeSize = 0x200;
			long userNameSize = 0x80;
			long factorySensorSize = 0x200;
			long factoryMfgSize = 0x200;
            System.IO.Stream myStream;
			System.Windows.Forms.SaveFileDialog saveFileDialog1 = 
				new System.Windows.Forms.SaveFileDialog();

			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.Filter = "Camera File|*.fct";
			saveFileDialog1.Title = "Save Camera to .fct File";

			ClockRate = long.Parse(SerialFunctions.strings.Send("{r07000006fa}", true, "Read Clock Rate"), System.Globalization.NumberStyles.HexNumber);
			ClockRate /= 100;
			string.Format("{0:0.00}",ClockRate);

			// The suggested file name combines the camera name, serial number, FPGA revision and
			// micro revision.
			string camName = Global.var.CameraName 
				+ " Sn-" + Global.var.CameraSerlNum;
			camName = camName + " Fpga" + Global.var.FPGARevison 
				+ " Micro" + Global.var.MicroRevison + ".fct";

			saveFileDialog1.FileName = camName;

			Inc_address = "";

			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if((myStream = saveFileDialog1.OpenFile())!= null)
				{
					StreamWriter sw = new StreamWriter(myStream);
					try 
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						labelCurrentStatus.Text = "Saving Factory File " 
							+ saveFileDialog1.FileName;
						labelCurrentStatus.Refresh();

						CameraMicroMajorVer = SerialFunctions.strings.Send("{r07000003fd}", true, "Read Micro Major Version");
						CameraFPGAMajorVer = SerialFunctions.strings.Send("{r07000004fc}", true, "Read FPGA Major Version");
						CameraMicroMinorVer = SerialFunctions.strings.Send("{r07000008f8}", true, "Read Micro Minor Rev");
						CameraFPGAMinorVer = SerialFunctions.strings.Send("{r07000007f9}", true, "Read FPGA Major Rev");

						address = (0x1C82).ToString("X4");
						CameraBootPn = SerialFunctions.strings.Send 
							("{r030d" + address + SerialFunctions.strings.checksum(address) + "}", 
							true, "Read EE Word");

						address = (0x1C84).ToString("X4");
						CameraBootPn = CameraBootPn + SerialFunctions.strings.Send 
							("{r030d" + address + SerialFunctions.strings.checksum(address) + "}", 
							true, "Read EE Word");

						CameraBootPn = SerialFunctions.strings.left(CameraBootPn,2) 
							+ "-" + SerialFunctions.strings.right(CameraBootPn,6);

						CameraModel = SerialFunctions.strings.Send("{r0700000000}", 
							true, "Read Camera Model");
						// The model reply is hex, and the file records it in decimal; "00EF" is
						// written as "239".
						CameraModel = int.Parse(CameraModel, System.Globalization.NumberStyles.HexNumber).ToString();

						data = long.Parse(SerialFunctions.strings.Send("{r07000002fe}", true, 
							"Read Serial Number"), System.Globalization.NumberStyles.HexNumber);

						// Folds a negative value into the 16-bit unsigned range, so -1 becomes
						// 65535.
						if(data < 0) data = 65536 + data;

						// Every header line starts with "//", so the loaders' comment counters
						// skip all of them before reaching the data.
						sw.WriteLine("// Camera serial number ," + data.ToString());
						sw.WriteLine("// Micro Major rev ," + CameraMicroMajorVer);
						sw.WriteLine("// Micro Minor rev ," + CameraMicroMinorVer);
						sw.WriteLine("// FPGA Major rev ," + CameraFPGAMajorVer);
						sw.WriteLine("// FPGA Minor rev ," + CameraFPGAMinorVer);
						sw.WriteLine("// Model ," + CameraModel);
						sw.WriteLine("// Date," + System.DateTime.Now);
						sw.WriteLine("// Firmware PN ," + CameraBootPn );

						sw.WriteLine("//********************Comments********************");
						sw.WriteLine("// All comments must preceed data");
						sw.WriteLine("// Don't put comments between address, data pairs");
						sw.WriteLine("// Don't put comments at end of address, data pair lines");
						sw.WriteLine("//");
						sw.WriteLine("//");
						sw.WriteLine("//************************************************");


						// i = 0 and i = 1 select the two user blocks, whose base addresses are
						// 0x0000 and 0x0800. Within each block, data is the offset from the block
						// start and also drives the progress bar.
						for (i=0; i<=1; i++)
						{
							eeAddress = user0InventoryStart + i * userBlockSize;
							start = 0;
							end = start + userBlockSize;
							SetProgressBar((int)start,(int)end);
							for (data=start; data<=end;data+=2)
							{
								progressBar1.Value = (int)data;
								Inc_address = string.Format("{0:0000}",eeAddress);
								Inc_address = SerialFunctions.strings.Make_4(Inc_address);
								// Written as four hex digits; block 1 at offset 0x10 gives
								// eeAddress 0x810 and the text "0810".
								address = (eeAddress).ToString("X4");
								CameraBootPn = SerialFunctions.strings.Send ("{r030d" 
									+ address + SerialFunctions.strings.checksum(address) + "}", 
									true, "Read EE Word");

								// The region tag is chosen by offset within the block: 0x000-0x1FF
								// is PIO, 0x200-0x3FF is mode and 0x400-0x47F is name. At offset
								// 0x480 the loop breaks, so each block writes 576 lines and the
								// word read at 0x480 is dropped.
								Inc_address = "USER";
								if (data >= userPioStart && data < userPioStart + userPioSize)
								{
									Inc_address = Inc_address + " PIO Space";
								}
								else if (data >= userModeStart && data < userModeStart + userModeSize)
								{
									Inc_address = Inc_address + " Mode Space";
								}
								else if (data >= userNameStart && data < userNameStart + userNameSize)
								{
									Inc_address = Inc_address + " Name Space";
								}
								else break;
								eeAddress = eeAddress + 2;
								Application.DoEvents();
								sw.WriteLine(address+","+CameraBootPn+","+Inc_address);
							}
						}//for (i=0; i<=1; i++)


						// The factory pass uses absolute addresses from 0x4000, while start and
						// end give a 0..0x400 progress range.
						eeAddress = factoryMfgStart;
						start = eeAddress - factoryMfgStart;
						end = start + factoryMfgSize + factorySensorSize;
						SetProgressBar((int)start,(int)end);
						for (data=start; data<=end;data+=2)
						{
							progressBar1.Value = (int)data;
							Inc_address = string.Format("{0:0000}",eeAddress);
							Inc_address = SerialFunctions.strings.Make_4(Inc_address);
							address = (eeAddress).ToString("X4");
							CameraBootPn = SerialFunctions.strings.Send ("{r030d" 
								+ address + SerialFunctions.strings.checksum(address) 
								+ "}", true, "Read EE Word");
							Inc_address = "USER";
							// 0x4000-0x41FF is tagged MFG and 0x4200-0x43FF is tagged Sensor;
							// reaching 0x4400 ends the loop. Both tags carry the same "USER"
							// prefix, which the loaders ignore.
							if (eeAddress >= factoryMfgStart && eeAddress < factoryMfgStart + factoryMfgSize)
							{
								Inc_address = Inc_address + " MFG Space";
							}
							else if (eeAddress >= factorySensorStart && eeAddress < factorySensorStart + factorySensorSize)
							{

								Inc_address = Inc_address + " Sensor Space";
							}
							else break;
							eeAddress = eeAddress + 2;
							Application.DoEvents();
							sw.WriteLine(address+","+CameraBootPn+","+Inc_address);
						}
					} 
					finally 
					{
						if (sw != null) ((IDisposable)sw).Dispose();
					}
					// Leaves the bar empty with a 0..32000 range once the file is written.
					SetProgressBar(0,32000);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					labelCurrentStatus.Text = "Finished Saving Factory File " 
							+ saveFileDialog1.FileName + ".";
					labelCurrentStatus.Refresh();
					myStream.Close();
				}
			}
		}


		/// <summary>
		/// An offset table (0) maps to sector User + 64, and any other table value maps to User +
		/// 72. For users 0..7 this gives offset sectors 64..71 and gain sectors 72..79, which never
		/// overlap. Example: user 3 offset is 67 and user 3 gain is 75.
		/// </summary>
		private long Get_Sector_Num ( ushort User , ushort Gain_Offset_table)
		{
			ushort OffsetTable = 0;

			long Sector;
			if (Gain_Offset_table == OffsetTable)
			{
				Sector = User + 64; //0x40
			}
			else
			{
				Sector = User + (64 + 8);
			}
			return Sector; 
		}

		/// <summary>
		/// The flash page number is sent as at least four hex digits. Page 67 * 256 + 2 = 17154 is
		/// sent as "4302".
		/// </summary>
		private void Get_Page_In_Xfer_Buffer(long SPI_base_address)
		{
			string addr = SPI_base_address.ToString("X");
			addr = SerialFunctions.strings.Make_4(addr);
			SerialFunctions.strings.ReadCamera("60", "04", addr,"FFT Read Page to Buff"); //FFT Read Page to Buff
		}

		/// <summary>
		/// Written only before user 0, so the header appears once at the top of the .fff file. All
		/// its lines start with "//" so Load_Flat_Field_tables counts them as comments.
		/// </summary>
		private void Save_File_Header (StreamWriter wFile)
		{
			string Micro_Major_Ver = SerialFunctions.strings.Send ("{r07000003fd}", 
				true, "Read Micro Major Version");
			string FPGA_Major_Ver  = SerialFunctions.strings.Send ("{r07000004fc}", 
				true, "Read FPGA Major Version");
			string Micro_Minor_Ver = SerialFunctions.strings.Send ("{r07000008f8}", 
				true, "Read Micro Minor Rev");
			string FPGA_Minor_Ver  = SerialFunctions.strings.Send ("{r07000007f9}", 
				true, "Read FPGA Major Rev");
			wFile.WriteLine("// Flat Field File" + Global.var.CameraName 
				+ " Sn-" + Global.var.CameraSerlNum);
			wFile.WriteLine("// Micro " + Micro_Major_Ver + "." + Micro_Minor_Ver +",");
			wFile.WriteLine("// FPGA " + FPGA_Major_Ver + "." + FPGA_Minor_Ver);
			wFile.WriteLine("// Date," + System.DateTime.Now);
			wFile.WriteLine("//********************Comments********************");
			wFile.WriteLine("// All comments must preceed data");
			wFile.WriteLine("// Don't put comments between address, data pairs");
			wFile.WriteLine("// Don't put comments at end of address, data pair lines");
			wFile.WriteLine("//");
			wFile.WriteLine("//");
			wFile.WriteLine("//************************************************");

		}//void Save_File_Header

		/// <summary>
		/// Pages in the first page of the table's sector and reads buffer bytes 0 and 1. It returns
		/// 1 only when they equal "0012","0034" for an offset table, or "0056","0078" for any other
		/// table value. Load_Table writes this key page first.
		/// </summary>
		private ushort is_table_valid(ushort User , ushort table)
		{
			ushort valid;
			long Flash_sec, Flash_sec_address;
			long Offset_Flash_Offset = 0;
			long Gain_Flash_Offset = 0;

			valid = 0;
			// Turns a sector number into its first page number; user 0's offset sector 64 gives
			// page 16384 (0x4000).
			Flash_sec  = Get_Sector_Num(User, table) * 256; //shl 8; 
			if (table == 0)
			{
				//read the 2 key bytes 0x12, 0x34 from flash
				Flash_sec_address = Flash_sec + Offset_Flash_Offset;
				Get_Page_In_Xfer_Buffer(Flash_sec_address );
				string data0 = SerialFunctions.strings.ReadCamera("60", "10", "0000","FFT Rd Byte");  //FFT Rd Byte
				string data1 = SerialFunctions.strings.ReadCamera("60", "10", "0001","FFT Rd Byte");  //FFT Rd Byte
				if (data0 == "0012" && data1 == "0034")
				{
					valid = 1;
				}
				else
				{
					valid = 0;
				}
			}
			else
			{
				//read the 2 key bytes 0x56, 0x78 from flash
				Flash_sec_address = Flash_sec + Gain_Flash_Offset;
				Get_Page_In_Xfer_Buffer(Flash_sec_address);
				string data0 = SerialFunctions.strings.ReadCamera("60", "10", "0000", "FFT Rd Byte");  //FFT Rd Byte
				string data1 = SerialFunctions.strings.ReadCamera("60", "10", "0001", "FFT Rd Byte");  //FFT Rd Byte
				if (data0 == "0056" && data1 == "0078")
				{
					valid = 1;
				}
				else
				{
					valid = 0;
				}
			}
			return valid;

		}
	
		/// <summary>
		/// Reads the 128 words at transfer-buffer offsets 0x00..0xFE. Each becomes a line of user
		/// (hex), data, description and offset (decimal). Users 0..7 look the same in hex and
		/// decimal, so the loader's ushort.Parse reads them back unchanged.
		/// </summary>
		private void Save_Page_To_File(ushort User, StreamWriter wFile , string Descr, int Page)
		{
			for (int i = 0; i < 0x100; i += 2)
			{
				// Progress is Page * 0x100 + i; page 2, offset 0x10 shows 528.
				SetProgressBarValue(i + Page * 0x100);
				string addr = SerialFunctions.strings.Make_2(i.ToString("X"));
				string dat1 = SerialFunctions.strings.ReadCamera("62", addr, "0000", Descr);
				wFile.WriteLine(User.ToString("X") + "," + dat1 + "," + Descr + "," + String.Format("{0}",i));
			}
		}
	
		/// <summary>
		/// Saves one user's tables. The offset table is 8 pages starting 2 pages into its sector,
		/// giving 1024 lines. The gain table is 16 pages starting 0x42 pages in, giving 2048 lines.
		/// A table whose key fails is skipped, so a file can hold fewer than eight of each.
		/// </summary>
		private void Save_User_Gain_Offset(ushort User, StreamWriter wFile)
		{
			long i;
			int n;
			ushort OffsetTable = 0;
			ushort GainTable = 1;
			ushort ValidTable = 1;
			long Offset_Pages = 8;
			long Gain_Pages = 16;
			long Table_Offset = 2;
			long Gain_Flash_Offset = 0x42; //66
			if (User == 0)
			{
				Save_File_Header(wFile);
			}
			if (is_table_valid(User, OffsetTable) == ValidTable)
			{

				// For user 0 this starts at page 0x4002 and covers pages 0x4002..0x4009.
				i = Get_Sector_Num(User, OffsetTable) * 0x100 + Table_Offset;
				SetProgressBar(0,(int)(0x100 * Offset_Pages)); 
				SetProgressBarValue(progressBar1.Minimum);
				label_section.Text = "Offset Table " + User.ToString();
				labelCurrentStatus.Refresh ();
				for (n = 0; n < (Offset_Pages); n++)
				{
					Get_Page_In_Xfer_Buffer(i);
					Save_Page_To_File(User, wFile, "Offset Table " + User.ToString(), n);
					i += 1;
				}
				SetProgressBarValue(0);
			}
			if (is_table_valid(User, GainTable) == ValidTable)
			{
				// For user 0 the gain sector is 72 * 256 = 0x4800, so pages 0x4842..0x4851 are
				// saved.
				i = Get_Sector_Num(User, GainTable) * 0x100 + Gain_Flash_Offset;
				SetProgressBar(0,(int)(0x100 * Gain_Pages));
				SetProgressBarValue(progressBar1.Minimum);
				label_section.Text = "Gain Table " + User.ToString();
				labelCurrentStatus.Refresh ();

				for (n = 0; n < (Gain_Pages); n++)
				{
					Get_Page_In_Xfer_Buffer(i);
					Save_Page_To_File(User, wFile, "Gain Table " + User.ToString(), n);
					i += 1;
				}
			}
			SetProgressBarValue(0);
		}

		/// <summary>
		/// Saves the flat-field tables of users 0..7 to one .fff file. The serial timeout is raised
		/// to 40000 first and restored at the end, whether or not the dialog is accepted.
		/// </summary>
		private void Save_Flat_Field_tables(object sender, System.EventArgs e) 
		{
			string FileName,description;
			int savedTimeout;
			System.IO.Stream myStream;
			System.Windows.Forms.SaveFileDialog saveFileDialog1 = 
				new System.Windows.Forms.SaveFileDialog();

			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.Filter = "Camera File|*.fff";
			saveFileDialog1.Title = "Save Camera to .fff File";

			long ClockRate = long.Parse(SerialFunctions.strings.Send("{r07000006fa}", 
				true, "Read Clock Rate"), System.Globalization.NumberStyles.HexNumber) / 100;

			string camName = Global.var.CameraName 
				+ " Sn-" + Global.var.CameraSerlNum;
			camName = camName + " Fpga" + Global.var.FPGARevison 
				+ " Micro" + Global.var.MicroRevison + ".fff";

			saveFileDialog1.FileName = camName;
			Application.DoEvents();     
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			savedTimeout = Global.var.timeout; //Save timeout value
			Global.var.timeout = 40000; // Flat_Field_tables are big

			description = "Saving Flat Field Table";
			label_section.Text = description;
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{

				if((myStream = saveFileDialog1.OpenFile())!= null)
				{
					labelCurrentStatus.Text = "Saving File " 
						+ saveFileDialog1.FileName;
					labelCurrentStatus.Refresh();

					StreamWriter sw = new StreamWriter(myStream);
					ushort User;
					try 
					{
						// Users are saved in order 0..7, so the header written with user 0 comes
						// first in the file.
						for(User = 0; User <= 7; User++)
						{
							Save_User_Gain_Offset(User, sw);
						}
					} 
					finally 
					{
						if (sw != null) ((IDisposable)sw).Dispose();
					}
				}
				labelCurrentStatus.Text = "Finished Saving File " 
					+ saveFileDialog1.FileName + ".";
				label_section.Text = "";
				labelCurrentStatus.Refresh();
				MessageBox.Show("File Save Complete", 
					"Flat Field",MessageBoxButtons.OK );
			}
			Global.var.timeout = savedTimeout; // restore original timeout
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Sends 256 buffer writes. Each value is the address in hex followed by "FF", padded to
		/// four digits: address 0x5 sends "05FF" and 0xA3 sends "A3FF".
		/// </summary>
		private void Clear_Camera_Mem_buffer()
		{
			for(long addr = 0; addr < 0x100; addr += 1)
			{
				string ad =addr.ToString("X") + "FF";
				ad = SerialFunctions.strings.Make_4(ad);
				SerialFunctions.strings.WriteCamera("61", "10", ad, "Load Mem Buff " + addr.ToString("X"));

			}
		}

		/// <summary>
		/// Commits the current memory buffer to the flash page given by mem_ptr, sent as four hex
		/// digits.
		/// </summary>
		private void Commit_Mem_Buffer(long mem_ptr, string Descr)
		{
			SerialFunctions.strings.WriteCamera("61", "08",SerialFunctions.strings.Make_4(mem_ptr.ToString("X")),Descr);		
		}
	
		/// <summary>
		/// Writes one table from the file into its flash sector. line_ptr is the 1-based line
		/// number of the table's first data line, and the caller must rewind the reader first. The
		/// method returns the line number just after the table: 1024 lines later for an offset
		/// table and 2048 for a gain table.
		/// </summary>
		private long Load_Table(StreamReader wFile, ushort User, long line_ptr, ushort Table_type)
		{
			ushort OffsetTable = 0;
			long page;
			long offs_count = 0;
			ushort GainTable = 1;
			long Offset_Pages = 8;
			long Gain_Pages = 16;
			long Table_Offset = 2;
			long Gain_Flash_Offset = 66; //0x42;
			string[] sp;
			string line,RdCamera;
			long sec_ptr, mem_ptr, i;
			long page_base_ptr;
			long line_count;
			page_base_ptr = line_ptr;
			sec_ptr = Get_Sector_Num(User, Table_type) * 0x100;
		
			// Skips line_ptr - 1 lines so the next ReadLine returns line line_ptr. With 14 header
			// lines, line_ptr is 15 and 14 lines are skipped.
			for (line_count=0; line_count<(line_ptr-1); line_count++)
			{
				wFile.ReadLine();
			}
			// Each user's table has its own sector, so each load erases it and writes the key
			// page.
			//Erase Page
			SerialFunctions.strings.WriteCamera("61","09", SerialFunctions.strings.Make_4(sec_ptr.ToString("x")), (String.Format("Erase Sector {0}", sec_ptr.ToString("x"))));  //Erase Sector = {0}
			// The key page comes first. The buffer is cleared, two key entries are written and the
			// page is committed at sector offset 0 (offs_count stays 0), which is the page
			// is_table_valid checks.
			if (Table_type == OffsetTable)
			{
				//Initialize Key Mem Buffer
				{
					//Clear the Mem_Buff
					Clear_Camera_Mem_buffer();
					//Write "ID" to the offset table
					SerialFunctions.strings.WriteCamera("61","10", "0012", "Load Key Mem Buff");
					SerialFunctions.strings.WriteCamera("61", "10", "0134", "Load Key Mem Buff");
					//write Mem_buff to the flash 
					mem_ptr = sec_ptr + offs_count;
					Commit_Mem_Buffer(mem_ptr, "Load Key Mem Buff");
				}
				// Data pages start 2 pages into the sector, the same offset Save_User_Gain_Offset
				// reads from.
				mem_ptr = sec_ptr + Table_Offset;
				// The range is 0..1024, one step per word written.
				SetProgressBar(0,(int)(0x100 * Offset_Pages / 2)); 
				long wordptr = progressBar1.Minimum;
				for (page = 0; page < (Offset_Pages); page++)
				{
					// 128 words per page at offsets 0x00..0xFE, matching Save_Page_To_File. Only
					// column 1 is used, so lines must stay in the order they were saved.
					for(i = 0; i < (0xFF); i += 2)
					{
						string line1 = wFile.ReadLine();
						line_ptr++;
						txtFactoryLinesRemain.Text = line_ptr.ToString();

						sp = line1.Split(new Char []{','});

						line = SerialFunctions.strings.Make_2(i.ToString("X"));

						SerialFunctions.strings.WriteCamera("62", line, sp[1] , "FFT Wr Offset Word "); //FFT Wr Offset Word
						SetProgressBarValue((int)wordptr++);
					}
					// Commits the filled buffer, then moves to the next page.
					Commit_Mem_Buffer(mem_ptr++, "Load Offset Table");
				}
			}
			else
			{
				//Initialize Key Mem Buffer
				{
					//Clear the Mem_Buff
					Clear_Camera_Mem_buffer();
					//Write "ID" to the gain table
					SerialFunctions.strings.WriteCamera("61", "10", "0056", "Load Key Mem Buff");
					SerialFunctions.strings.WriteCamera("61", "10", "0178", "Load Key Mem Buff");
					//write Mem_buff to the flash 
					// Page 0 of the sector, where is_table_valid reads the gain key.
					mem_ptr = sec_ptr + offs_count;
					Commit_Mem_Buffer(mem_ptr, "Load Key Mem Buff");
				}
				// Gain data pages start 0x42 pages into the sector, and the bar runs 0..2048 for
				// 16 pages.
				mem_ptr = sec_ptr + Gain_Flash_Offset;
				SetProgressBar(0,(int)(0x100 * Gain_Pages / 2)); 
				long wordptr = progressBar1.Minimum;
				for (page = 0; page < (Gain_Pages); page++)
				{
					for(i = 0; i < (0xFF); i += 2)
					{
						string line1 = wFile.ReadLine();
						line_ptr++;
						txtFactoryLinesRemain.Text = line_ptr.ToString();

						sp = line1.Split(new Char []{','});

						line = SerialFunctions.strings.Make_2(i.ToString("X"));

						SerialFunctions.strings.WriteCamera("62", line, sp[1], "FFT Wr Offset Word "); //FFT Wr Offset Word
						SetProgressBarValue((int)wordptr++);
					}
					Commit_Mem_Buffer(mem_ptr++, "Load Offset Table");
				} //Next page
		  
		} //Else 'Table_type =  GainTable
		// Returns the line number of the first unread line, which is where the next table begins.
		SetProgressBarValue(progressBar1.Minimum);
		return line_ptr;

	}
	
		/// <summary>
		/// Loads every table listed in a .fff file. The user number and table type come from the
		/// current line, then Load_Table runs, and the reader is repositioned to the next table's
		/// first line until the line count is reached.
		/// </summary>
		private void Load_Flat_Field_tables(object sender, System.EventArgs e) 
		{
			string[] splitString = new string[10];
			ushort table;
			string filename,line;
			string[] split;
			ushort OffsetTable = 0;
			ushort GainTable = 1;
			System.Windows.Forms.OpenFileDialog openFileDialog1 = 
				new System.Windows.Forms.OpenFileDialog();

			openFileDialog1.Filter = "Camera File|*.fff";
			openFileDialog1.Title = "Load Camera from .fff File";

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				filename = openFileDialog1.FileName;
				if(filename != null)
				{
					StreamReader sr = new StreamReader(filename);
					int savedTimeout;

					//Get length of file
					double FileLength ;
					bool exitloop;
					int commentcount =0;
					long linecount, k;

					try
					{
						labelCurrentStatus.Text = "Loading File " 
							+ openFileDialog1.FileName + ".";
						labelCurrentStatus.Refresh();

						savedTimeout = Global.var.timeout;
						Global.var.timeout = 40000; // Flat_Field_tables are big
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						FileLength = sr.BaseStream.Length;

						linecount = 0;

						// Counts the total lines; the exit test below later parses this count back
						// out of txtFactoryLines.
						do
						{
							sr.ReadLine ();
							linecount++;
						} while (!sr.EndOfStream);
						txtFactoryLines.Text = linecount.ToString();

						txtFactoryFileSize.Text = FileLength.ToString();

						//count comment lines
						sr.BaseStream.Seek(0L,SeekOrigin.Begin);
						// Counts header lines plus the first data line. The result seeds k, the
						// 1-based line number of the first data line.
						do
						{
							line =sr.ReadLine();
							commentcount++;
						} while (SerialFunctions.strings.left(line,2) == "//");


						//rewind to the top
						sr.BaseStream.Seek(0L,SeekOrigin.Begin);
						line = sr.ReadLine();


						k = commentcount ;

						exitloop = false;

						do
						{

							split = line.Split(new Char []{','});
							// Column 0 is the user number, and only users 0 to 7 are loaded.
							table = ushort.Parse(split[0]);
							if ((table >=0) && (table <= 7))
							{
								//rewind to the top
								do
								{
									sr.ReadLine();
								} while (!sr.EndOfStream);
								sr.BaseStream.Seek(0L,SeekOrigin.Begin);
								// The type is read from the first four characters of the
								// description. "Offset Table 3" gives "Offs". Anything other than
								// offs, Offs, gain or Gain stops the load with an error box.
								if (SerialFunctions.strings.left(split[2],4) == "offs" || SerialFunctions.strings.left(split[2],4) == "Offs")
								{ 
									//Have to skip the header
									label_section.Text = "Offset Table " + table;
									labelCurrentStatus.Refresh();
									k = Load_Table (sr, table, k, OffsetTable);
								}
								else if (SerialFunctions.strings.left(split[2],4) == "gain" || SerialFunctions.strings.left(split[2],4) == "Gain")
								{
									label_section.Text = "Gain Table " + table;
									labelCurrentStatus.Refresh();
									k = Load_Table(sr, table, k, GainTable);
								}
								else
								{
									MessageBox.Show("Error in Flat Field File", "File Error", MessageBoxButtons.OK);
									break;
								}
								//rewind to the top
								do
								{
									sr.ReadLine();
								} while (!sr.EndOfStream);
								sr.BaseStream.Seek(0L,SeekOrigin.Begin);
								// Rereads the first k lines so that line holds line number k, the
								// first line of the next table. With 14 header lines, after one
								// offset table k is 1039.
								for (long kk=0; kk < k; kk++)
								{
									line = sr.ReadLine();
								}
							}
							// Ends once k reaches the total line count, meaning every table line
							// has been consumed.
							if (k >= long.Parse(txtFactoryLines.Text) )
							{
								exitloop = true;
							}
						} while (!exitloop);
					}
					finally
					{
						if (sr != null) ((IDisposable)sr).Dispose();
					}
					sr.Close();
					labelCurrentStatus.Text = "Finished Loading File " 
						+ filename + ".";
					label_section.Text = "";
					labelCurrentStatus.Refresh();
					MessageBox.Show("File Load Complete", 
						"Flat Field",MessageBoxButtons.OK );
					Global.var.timeout = savedTimeout; // restore original timeout
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		private void chkSplitFileFormat_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each button handler forwards its event arguments to the worker method for that job.
		/// </summary>
		private void cmdLoadFactory_Click(object sender, System.EventArgs e)
		{
			LoadFactoryFile ( sender,  e);
		}

		private void cmdSaveFactory_Click(object sender, System.EventArgs e)
		{
			saveCameraSettings (sender,  e);
		}

		private void cmd71MLoadFF_Click(object sender, System.EventArgs e)
		{
			Load_Flat_Field_tables(sender,  e);
		}

		private void cmdFFF_Click(object sender, System.EventArgs e)
		{
			Save_Flat_Field_tables(sender,  e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmd = new System.Windows.Forms.GroupBox();
			this.grp71MFlatField = new System.Windows.Forms.GroupBox();
			this.cmd71MLoadFF = new System.Windows.Forms.Button();
			this.cmdFFF = new System.Windows.Forms.Button();
			this.cmdSaveFactory = new System.Windows.Forms.Button();
			this.cmdLoadFactory = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFactoryLinesRemain = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.txtFactoryLines = new System.Windows.Forms.TextBox();
			this.txtFactoryFileSize = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label_section = new System.Windows.Forms.Label();
			this.labelCurrentStatus = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmd.SuspendLayout();
			this.grp71MFlatField.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmd
			// 
			this.cmd.Controls.Add(this.groupBox1);
			this.cmd.Controls.Add(this.grp71MFlatField);
			this.cmd.Controls.Add(this.label13);
			this.cmd.Controls.Add(this.txtFactoryLinesRemain);
			this.cmd.Controls.Add(this.label14);
			this.cmd.Controls.Add(this.label16);
			this.cmd.Controls.Add(this.txtFactoryLines);
			this.cmd.Controls.Add(this.txtFactoryFileSize);
			this.cmd.Location = new System.Drawing.Point(12, 12);
			this.cmd.Name = "cmd";
			this.cmd.Size = new System.Drawing.Size(567, 253);
			this.cmd.TabIndex = 4;
			this.cmd.TabStop = false;
			this.cmd.Text = "Camera Files Load / Save";
			// 
			// grp71MFlatField
			// 
			this.grp71MFlatField.Controls.Add(this.cmd71MLoadFF);
			this.grp71MFlatField.Controls.Add(this.cmdFFF);
			this.grp71MFlatField.Location = new System.Drawing.Point(274, 128);
			this.grp71MFlatField.Name = "grp71MFlatField";
			this.grp71MFlatField.Size = new System.Drawing.Size(242, 109);
			this.grp71MFlatField.TabIndex = 20;
			this.grp71MFlatField.TabStop = false;
			this.grp71MFlatField.Text = "Garvinor Flat Field";
			// 
			// cmd71MLoadFF
			// 
			this.cmd71MLoadFF.Location = new System.Drawing.Point(13, 58);
			this.cmd71MLoadFF.Name = "cmd71MLoadFF";
			this.cmd71MLoadFF.Size = new System.Drawing.Size(85, 37);
			this.cmd71MLoadFF.TabIndex = 20;
			this.cmd71MLoadFF.Text = "Load Flat Field File";
			this.cmd71MLoadFF.UseVisualStyleBackColor = true;
			this.cmd71MLoadFF.Click += new System.EventHandler(this.cmd71MLoadFF_Click);
			// 
			// cmdFFF
			// 
			this.cmdFFF.Location = new System.Drawing.Point(134, 58);
			this.cmdFFF.Name = "cmdFFF";
			this.cmdFFF.Size = new System.Drawing.Size(85, 37);
			this.cmdFFF.TabIndex = 19;
			this.cmdFFF.Text = "Save Flat Field File";
			this.cmdFFF.UseVisualStyleBackColor = true;
			this.cmdFFF.Click += new System.EventHandler(this.cmdFFF_Click);
			// 
			// cmdSaveFactory
			// 
			this.cmdSaveFactory.Location = new System.Drawing.Point(146, 58);
			this.cmdSaveFactory.Name = "cmdSaveFactory";
			this.cmdSaveFactory.Size = new System.Drawing.Size(84, 37);
			this.cmdSaveFactory.TabIndex = 16;
			this.cmdSaveFactory.Text = "Save Factory File";
			this.cmdSaveFactory.UseVisualStyleBackColor = true;
			this.cmdSaveFactory.Click += new System.EventHandler(this.cmdSaveFactory_Click);
			// 
			// cmdLoadFactory
			// 
			this.cmdLoadFactory.Location = new System.Drawing.Point(24, 58);
			this.cmdLoadFactory.Name = "cmdLoadFactory";
			this.cmdLoadFactory.Size = new System.Drawing.Size(85, 37);
			this.cmdLoadFactory.TabIndex = 15;
			this.cmdLoadFactory.Text = "Load Factory File";
			this.cmdLoadFactory.UseVisualStyleBackColor = true;
			this.cmdLoadFactory.Click += new System.EventHandler(this.cmdLoadFactory_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(114, 94);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(61, 13);
			this.label13.TabIndex = 12;
			this.label13.Text = "Lines to Go";
			// 
			// txtFactoryLinesRemain
			// 
			this.txtFactoryLinesRemain.Location = new System.Drawing.Point(18, 91);
			this.txtFactoryLinesRemain.Name = "txtFactoryLinesRemain";
			this.txtFactoryLinesRemain.Size = new System.Drawing.Size(90, 20);
			this.txtFactoryLinesRemain.TabIndex = 11;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(114, 68);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(59, 13);
			this.label14.TabIndex = 10;
			this.label14.Text = "Total Lines";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(114, 39);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(87, 13);
			this.label16.TabIndex = 7;
			this.label16.Text = "File Size Decimal";
			// 
			// txtFactoryLines
			// 
			this.txtFactoryLines.Location = new System.Drawing.Point(18, 65);
			this.txtFactoryLines.Name = "txtFactoryLines";
			this.txtFactoryLines.Size = new System.Drawing.Size(90, 20);
			this.txtFactoryLines.TabIndex = 2;
			// 
			// txtFactoryFileSize
			// 
			this.txtFactoryFileSize.Location = new System.Drawing.Point(18, 36);
			this.txtFactoryFileSize.Name = "txtFactoryFileSize";
			this.txtFactoryFileSize.Size = new System.Drawing.Size(90, 20);
			this.txtFactoryFileSize.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label_section);
			this.groupBox4.Controls.Add(this.labelCurrentStatus);
			this.groupBox4.Controls.Add(this.progressBar1);
			this.groupBox4.Location = new System.Drawing.Point(12, 271);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(567, 122);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Status";
			// 
			// label_section
			// 
			this.label_section.AutoSize = true;
			this.label_section.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_section.Location = new System.Drawing.Point(24, 76);
			this.label_section.Name = "label_section";
			this.label_section.Size = new System.Drawing.Size(72, 12);
			this.label_section.TabIndex = 7;
			this.label_section.Text = "Current Status 2";
			// 
			// labelCurrentStatus
			// 
			this.labelCurrentStatus.AutoSize = true;
			this.labelCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCurrentStatus.Location = new System.Drawing.Point(24, 56);
			this.labelCurrentStatus.Name = "labelCurrentStatus";
			this.labelCurrentStatus.Size = new System.Drawing.Size(65, 12);
			this.labelCurrentStatus.TabIndex = 4;
			this.labelCurrentStatus.Text = "Current Status";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(18, 19);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(543, 23);
			this.progressBar1.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdLoadFactory);
			this.groupBox1.Controls.Add(this.cmdSaveFactory);
			this.groupBox1.Location = new System.Drawing.Point(18, 128);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(250, 109);
			this.groupBox1.TabIndex = 22;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Camera Setting File(s)";
			// 
			// frmSaveLoadFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(589, 405);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.cmd);
			this.Name = "frmSaveLoadFiles";
			this.Text = "frmSaveLoadFiles";
			this.Load += new System.EventHandler(this.frmSaveLoadFiles_Load);
			this.cmd.ResumeLayout(false);
			this.cmd.PerformLayout();
			this.grp71MFlatField.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
