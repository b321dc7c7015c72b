/*
 * Drives a camera's serial command link and reports its self-test state into Windows Forms text
 * boxes. ReadCamera, WriteCamera and the EEPROM and string helpers build frames: "{r" or "{w",
 * then a target and index, a four-hex-digit value, a two-hex-digit checksum and "}". They pass
 * each frame to Send. Send either hands it to Send_COMM for a COM port, or writes it through
 * CameraLinkSerial and waits for a '!' ack and, for reads, a 13-byte reply whose echo and checksum
 * parseRecievedPacket checks. All methods share the static fields in var: port handles, timeout,
 * receive buffer, terminal and BIT text boxes, and the retry label. Waits poll with
 * Application.DoEvents, so the form keeps processing messages, and its handlers can run, while a
 * command is outstanding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Global;

namespace SerialFunctions
{
    /// <summary>
    /// Every member is static, so every caller works on the same port, timeout, receive buffer and
    /// text boxes held in var.
    /// </summary>
    public class strings
    {

        //---------------------------------------------------------
        // Sends a command over the COM port and waits for the reply
        //---------------------------------------------------------
        public static string Send_COMM(string sendstring, bool wait_ack, string display_string)
        {
            // The read fills at most 14 of these 15 slots. Slots it does not fill stay '\0' and
            // are carried into the string built from the whole array.
            char[] reply_chars = new char[15];
            bool SHORT_ACK = false;
            // A lowercase 'w' anywhere in the frame, not only as the command letter, selects the
            // one-byte acknowledgement path. "{w030C..." takes it, and a "{r..." frame with no 'w'
            // in it does not.
            if (instr(sendstring, "w") != -1)
                SHORT_ACK = true;
            else
                SHORT_ACK = false;
            try
            {
                // The frame is written and echoed before the wait clock starts, so the reply
                // marker echoed later lands on the same terminal line as the frame.
                var.myport.Write(sendstring);
                echo_string(var.term, sendstring);
                DateTime wait_start = DateTime.Now;
                if (SHORT_ACK)
                {
                    // These loops wait, pumping messages, until at least 1 or 14 bytes are waiting
                    // or the timeout passes.
                    while (var.myport.BytesToRead < 1 && (DateTime.Now - wait_start).TotalMilliseconds < var.timeout) { Application.DoEvents(); }
                }
                else
                {
                    while (var.myport.BytesToRead < 14 && (DateTime.Now - wait_start).TotalMilliseconds < var.timeout) { Application.DoEvents(); }
                }
                // Only a completely silent port counts as a timeout here. A long reply that
                // stopped short of 14 bytes still goes on to be read and sliced.
                if (var.myport.BytesToRead == 0)
                {
                    // The line is closed with "?" and the description, and the caller gets an
                    // empty string.
                    echo_string(var.term, "? - " + display_string + "\r\n");
                    return "";
                }
                // The read asks for up to 14 chars even for a short ack and takes what is waiting.
                var.myport.Read(reply_chars, 0, 14);
                string reply = new string(reply_chars);
                if (SHORT_ACK)
                {
                     // A short acknowledgement is cut to its first character, so this path returns
                     // "!" on success or whatever single other character arrived.
                     reply = left(reply, 1);
                    if (left(reply, 1) == "!")
                    {
                        echo_string(var.term, "!");
                    }
                    else
                    {
                        echo_string(var.term, "?");
                    }
                    echo_string(var.term, " - " + display_string + "\r\n");
                }
                else
                {
                    if (left(reply, 1) == "!")
                    {
                        echo_string(var.term, "!");
                    }
                    else
                    {
                        echo_string(var.term, "?");
                    }
                    // The first slice drops the leading ack and keeps chars 2-14. The second takes
                    // chars 7-10 of that, which are chars 8-11 of the raw reply. For
                    // "!{r030e1234ba}" the result is "1234".
                    reply = mid(reply, 2, 13);
                    reply = mid(reply, 7, 4);
                    echo_string(var.term, reply + " - ");
                    echo_string(var.term, display_string + "\r\n");
                }
                // On this path the reply's echo and checksum are not checked, unlike the
                // CameraLinkSerial path in Send.
                return reply;
            }
            finally { }
        }//---------------------------------------------------------------------------------
        /// <summary>
        /// Sends one frame with up to three attempts. It returns the four-char data field of a good
        /// read reply, and an empty string for writes and for any attempt sequence that ends
        /// without a clean read. When var.COMM_PORT is set, Send_COMM replaces all of the logic
        /// below. Failures escalate: retries flush the port and bump the on-screen retry count, and
        /// a write error or a final short read ends the process after its message box.
        /// </summary>
        public static string Send(string sendstring, bool wait_ack, string display_string)
        {
            int status;
            string message, mid_string = "", scratch;
            string returnstring = "";
            int startm = 0, lengthm = 0; int rcnt, retry_cnt, text_len;
            int readLengthRead = 0;
            DialogResult dlgr;
            bool wait_ok;
            // var.pending stays raised for the whole exchange and is lowered on both return paths.
            var.pending = true;
            retry_cnt = 0;
            // The loop test increments retry_cnt, so inside the body it reads 1, 2 and 3.
            // "retry_cnt < rcnt" is true on the first two attempts and false on the third, and
            // that third attempt is where the prompts and exits sit.
            rcnt = 3;
            if (var.COMM_PORT)
            {
                returnstring = Send_COMM(sendstring, wait_ack, display_string);
                var.pending = false;
                return returnstring;
            }
            // Only this path echoes the frame here, because Send_COMM echoes it itself.
            echo_string(var.term, sendstring);
            while (retry_cnt++ < rcnt)
            {
                // Each attempt writes the full frame again, so a retry resends exactly the same
                // bytes.
                var.writeBufferSize = sendstring.Length;
                status = CameraLinkSerial.belbetec_clSerialWrite(ref var.serialRef, sendstring, var.writeBufferSize, var.timeout);

                // A nonzero write status is not retried. Its text is shown, and the process exits
                // once OK is chosen.
                if (status != 0)
                {
                    message = CameraLinkSerial.clErrorParse(status);
                    dlgr = MessageBox.Show(message, " cl ERROR", MessageBoxButtons.OK);
                    if (dlgr == DialogResult.OK)
                        Environment.Exit(0);
                }
                else
                {    //see if it is a Read or Write Command
                    // The second char of the frame is the command letter after '{'. "{r..."
                    // expects 13 reply bytes with the data at chars 7-10, and any other letter
                    // expects only the ack.
                    if (mid(sendstring, 2, 1) == "r")
                    {
                        var.readBufferSize = 13;
                        startm = 7; lengthm = 4;
                    }
                    else
                    {
                        var.readBufferSize = 1;
                        startm = 1; lengthm = 1;
                    }
                    // The shared receive buffer is emptied before the ack read, so characters left
                    // over from an earlier command cannot be taken for the '!' marker.
                    var.receivestring.Remove(0, var.receivestring.Length);
                    if (wait_ack)
                    {  // Check to see if sucessful
                        // wait_for_ack returns true on failure, meaning a timeout or a first byte
                        // other than '!'. That makes this branch the no-ack path.
                        wait_ok = wait_for_ack(var.timeout);
                        if (wait_ok)
                        {  // write nak then retry or quit
                            // When var.Baud_Change is set, a missing ack prints "???", clears the
                            // flag and forces retry_cnt to rcnt. The loop then ends without a
                            // flush or prompt, and the method returns an empty string.
                            if (var.Baud_Change)
                            {
                                echo_string(var.term, "???\r\n");
                                var.Baud_Change = false;
                                retry_cnt = rcnt;  // don't try to reset, just go on 
                            }
                            else if (retry_cnt < rcnt)
                            {
                                // On the first two attempts the port is flushed and the loop
                                // resends the frame.
                                CameraLinkSerial.belbetec_clFlushPort(ref var.serialRef);
                            }
                            else
                            {     //quit after the last retry
                                message = "No ack or Timeout";
                                // Retry prints "???", flushes and sets retry_cnt back to 0, which
                                // grants three more attempts. Cancel ends the process.
                                dlgr = MessageBox.Show(message, " cl ERROR", MessageBoxButtons.RetryCancel);
                                if (dlgr == DialogResult.Retry)
                                {
                                    echo_string(var.term, "???\r\n");
                                    CameraLinkSerial.belbetec_clFlushPort(ref var.serialRef);
                                    retry_cnt = 0;
                                }
                                if (dlgr == DialogResult.Cancel)
                                    Environment.Exit(0);
                            }
                        }
                        else
                        {     // saw ack, set up to read in the coming data blocks
                            //  number of bytes to read.  Move data out of read buffer.
                            if (var.readBufferSize == 13)
                            {
                                // wait_for_data clears var.receivestring and refills it with the
                                // bytes that follow the '!' that wait_for_ack already consumed.
                                status = wait_for_data(ref var.receivestring, var.readBufferSize,
                                                                        ref readLengthRead, var.timeout);
                                // A short read, including a timeout where readLengthRead stays 0,
                                // bumps the retry label and resends. On the last attempt it ends
                                // the process instead.
                                if (readLengthRead < var.readBufferSize)
                                {
                                    if (retry_cnt < rcnt)
                                    {
                                        // The retry label is a 16-char fixed caption followed by a
                                        // decimal count. The count is parsed, incremented and
                                        // written back. For "Retries:        4", the label becomes
                                        // "Retries:        5". A caption shorter than 16 chars
                                        // makes left throw.
                                        scratch = left(var.Retry_Cnt_Str.Text, 16);
                                        text_len = var.Retry_Cnt_Str.Text.Length;

                                        long int64_address = Int64.Parse((right(var.Retry_Cnt_Str.Text, (text_len - 16))));
                                        int64_address++;
                                        var.Retry_Cnt_Str.Text = scratch + int64_address.ToString();
                                        var.Retry_Cnt_Str.ForeColor = System.Drawing.Color.Red;
                                        var.Retry_Cnt_Str.Refresh();
                                        CameraLinkSerial.belbetec_clFlushPort(ref var.serialRef);
                                        continue;
                                    }
                                    else
                                    {
                                        dlgr = MessageBox.Show("Did Not Receive Enough Data", "Not enough data", MessageBoxButtons.OK);
                                        if (dlgr == DialogResult.OK)
                                            Environment.Exit(0);
                                    }
                                }
                                if (status != 0)
                                {
                                    if (retry_cnt < rcnt)
                                    {
                                        // Same label bump, flush and resend as for a short read.
                                        // On the final attempt the CameraLinkSerial error text is
                                        // shown instead.
                                        scratch = left(var.Retry_Cnt_Str.Text, 16);
                                        text_len = var.Retry_Cnt_Str.Text.Length;
                                        long int64_address = Int64.Parse((right(var.Retry_Cnt_Str.Text, (text_len - 16))));
                                        int64_address++;
                                        var.Retry_Cnt_Str.Text = scratch + int64_address.ToString();
                                        var.Retry_Cnt_Str.ForeColor = System.Drawing.Color.Red;
                                        var.Retry_Cnt_Str.Refresh();
                                        CameraLinkSerial.belbetec_clFlushPort(ref var.serialRef);
                                        continue;
                                    }
                                    else
                                    {
                                        message =  CameraLinkSerial.clErrorParse( status );
                                        dlgr = MessageBox.Show(message, " cl ERROR", MessageBoxButtons.OK);
                                        if (dlgr == DialogResult.OK)
                                           Environment.Exit(0);
                                        else
                                            continue;
                                    }
                                }
                                else
                                {
                                    // Checks the echoed command and the checksum held in
                                    // var.receivestring.
                                    status = parseRecievedPacket(var.receivestring.ToString(), sendstring);
                                    if(status!=0)
                                    {
                                        // A rejected packet bumps the label the same way and adds
                                        // a row of asterisks to the terminal. There is no
                                        // last-attempt check here, so a bad packet on the third
                                        // attempt ends the loop with an empty result.
                                        scratch = left(var.Retry_Cnt_Str.Text, 16);
                                        text_len = var.Retry_Cnt_Str.Text.Length;
                                        long int64_address = Int64.Parse((right(var.Retry_Cnt_Str.Text, (text_len - 16))));
                                        int64_address++;
                                        var.Retry_Cnt_Str.Text = scratch + int64_address.ToString();
                                        var.Retry_Cnt_Str.ForeColor = System.Drawing.Color.Red;
                                        var.Retry_Cnt_Str.Refresh();
                                        CameraLinkSerial.belbetec_clFlushPort(ref var.serialRef);
                                        echo_string(var.term, "\r\n*******************\r\n");
                                        continue;
                                    }
                                }
                                // The data field is chars 7-10 of the 13-byte reply, so
                                // "{r030e1234ba}" yields "1234".
                                mid_string = mid(var.receivestring.ToString(), startm, lengthm);
                                echo_string(var.term, mid_string + " - ");
                                echo_string(var.term, display_string + "\r\n");
                                break;  // this leaves the retry loop, everything went well
                            }
                            // A write only needs the ack. The line is finished after the '!' that
                            // wait_for_ack echoed, and mid_string is still empty when it is
                            // returned.
                            echo_string(var.term, " - " + display_string + "\r\n");
                            break;  // this leaves the retry loop, everything went well
                        }
                    }

                }       //  error if else statement for bad write
            }   // end of retry while loop
            // This point is reached by a break or by running out of attempts. mid_string is
            // non-empty only when a read reply passed every check.
            var.pending = false;
            return mid_string;
        }
        //---------------------------------------------------------
        // Checks the echoed command and the checksum of a reply
        //---------------------------------------------------------
        public static int parseRecievedPacket(string str, string sent_string)
        {
            // Returns 0 for a good reply, -6 when the first six chars differ from the sent frame
            // ignoring case, -2 when the data or checksum field is not hex, and -1 when the
            // checksum disagrees. It reads var.receivestring directly, which Send has just filled.
            int status = 0;
            string cmd_rec, rec_chksum, calc_chksum;
            string cmd_reced = mid(var.receivestring.ToString(), 1, 6);
            // The first six chars of a sent read frame are "{r" plus target and index, for example
            // "{r030e", so the reply must echo those.
            string cmd_sent_str = mid(sent_string, 1, 6);
            cmd_sent_str = cmd_sent_str.ToLower();
            cmd_reced = cmd_reced.ToLower();
            if(cmd_reced!=cmd_sent_str)
                status = -6; // got the wrong command back
            else
            {
                cmd_rec = mid(var.receivestring.ToString(), 7, 4);
                rec_chksum = mid(var.receivestring.ToString(), 11, 2);

                // Int64.Parse only runs once both fields have passed the hex test.
                if (IsStringHex(cmd_rec) && IsStringHex(rec_chksum))
                {

                    // The expected checksum is recomputed from the received data field. For "1234"
                    // it is "ba". Both sides are compared as numbers, so the case of the hex
                    // digits does not matter.
                    calc_chksum = checksum(Make_4(cmd_rec));
                    long rec_chksum_int = Int64.Parse(rec_chksum, System.Globalization.NumberStyles.HexNumber);
                    long calc_chksum_int = Int64.Parse(calc_chksum, System.Globalization.NumberStyles.HexNumber);
                    if (rec_chksum_int != calc_chksum_int)
                        status = -1; // checksum error
                }
                else
                    status = -2;
            }
            return status;
        }
                
        //---------------------------------------------------------
        // Pads a string with leading zeros
        //---------------------------------------------------------
        public static string PadToFiveChars(string instring)
        {
            // Left-pads strings of length 1 to 4 with zeros to five chars, so "42" becomes
            // "00042". An empty string and strings of five or more chars come back unchanged.
            string outstring;
            if (instring.Length == 1)
                outstring = "0000" + instring;
            else if (instring.Length == 2)
                outstring = "000" + instring;
            else if (instring.Length == 3)
                outstring = "00" + instring;
            else if (instring.Length == 4)
                outstring = "0" + instring;
            else
                outstring = instring;
            return outstring;
        }//-----------------------------------------------------------------------------------------
        /// <summary>
        /// Normalises to exactly four chars. Shorter strings are zero-padded, longer ones keep
        /// their last four, and an empty string becomes "0000". Values from ToString("X") above
        /// FFFF therefore lose their high digits: 0x12345 gives "2345".
        /// </summary>
        public static string Make_4(string instring)
        {
            string outstring = "0000";
            if (instring.Length == 1)
                outstring = "000" + instring;
            else if (instring.Length == 2)
                outstring = "00" + instring;
            else if (instring.Length == 3)
                outstring = "0" + instring;
            else if (instring.Length == 4)
                outstring = instring;
            else if (instring.Length > 4)
                outstring = instring.Substring(instring.Length - 4);
            return outstring;
        }//-----------------------------------------------------------------------------------------
        /// <summary>
        /// Keeps the last two chars of strings of length three or more and pads a single char with
        /// one zero. Strings of length 0 or 2 pass through unchanged, so "ffffff02" gives "02" and
        /// "f" gives "0f".
        /// </summary>
        public static string Make_2(string instring)
        {
            string outstring = "";
            if (instring.Length >= 3)
                outstring = instring.Substring(instring.Length - 2);
            else if (instring.Length == 1)
                outstring = "0" + instring;
            else
                outstring = instring;
            return outstring;
        }
        //----------------------------------------------------------
        // Create Checksum
        //--------------------------------------------------------
        public static string checksum(string instring)
        {
            // Adds the high and low bytes of a four-hex-digit value and returns, as two lowercase
            // hex digits, the byte that brings that sum to a multiple of 256.
            int subtot = 0;
            string valstr = "";
            string valstr2 = "";
            // left and right take the first and last two chars, so the input needs at least two.
            // Every caller passes it through Make_4 first.
            valstr = left(instring, 2);
            valstr2 = right(instring, 2);
            subtot = int.Parse(valstr, System.Globalization.NumberStyles.HexNumber) + int.Parse(valstr2, System.Globalization.NumberStyles.HexNumber);
            // For "1234": 0x12 + 0x34 = 0x46, and 0x100 - 0x46 = 0xba, giving "ba". A sum of zero
            // gives 0x100, printed "100" and cut to "00". Sums above 0x100 go negative and print
            // as eight hex digits, such as "ffffff02" for "FFFF", and Make_2 keeps the low byte
            // "02".
            subtot = 0x100 - subtot;
            return Make_2(subtot.ToString("x"));
        }//--------------------------------------------------------------------------
        //-------------------------------------------------------------------------
         //  functions written to be able to run old visual basic code
        //-------------------------------------------------------------------------
        //  Left
        public static string left(string instring, int numchar)
        {
            // Works like VB Left, except that an empty input returns the string "-1". Asking for
            // more chars than exist makes Substring throw.
            string outstring = "";
            if (instring == "")
                outstring = "-1";
            else
                outstring = instring.Substring(0, numchar);
            return outstring;
        }//-----------------------------------------------------------------------------------------
        //  Right
        public static string right(string instring, int numchar)
        {
            // Counts from the end, so right("Retries:        4", 1) is "4". An empty input returns
            // "-1".
            string outstring = "";
            if (instring == "")
                outstring = "-1";
            else
                outstring = instring.Substring(instring.Length - numchar);
            return outstring;
        }//-----------------------------------------------------------------------------------------
        //  Mid
        public static string mid(string instring, int start, int numchar)
        {
            // The start is one-based as in VB, so mid("{r030e1234ba}", 7, 4) is "1234". An empty
            // input returns "-1".
            string outstring = "";
            if (instring == "")
                outstring = "-1";
            else
                outstring = instring.Substring(start - 1, numchar);
            return outstring;
        }//-----------------------------------------------------------------------------------------
        //  Instr
        public static int instr(string instring, string looking_for)
        {
            // Unlike VB InStr, this is zero-based and returns -1 when nothing is found, which is
            // the value Send_COMM tests against.
            return instring.IndexOf(looking_for);
        }
        //----------------------------------------------------------------------------
        // Displays a string in a text box on the form and makes sure it is always scrolled
        //   so that the latest text is always visible.
        public static void echo_string(TextBox box, string instring)
        {
            int end_loc = 0;
            end_loc = box.TextLength;
            // Once the box holds 60000 chars or more, only its last 4097 chars are kept before
            // appending, which keeps the text bounded.
            if (end_loc >= 60000)
            {
                box.Text = right(box.Text, 4097);
                end_loc = box.TextLength;
            }
            // The caret moves to the end and the new text replaces the empty selection there, so
            // the text is appended without rewriting the rest of the box.
            box.SelectionStart = end_loc;
            box.SelectedText = instring;
        }
        //--------------------------------------------------------------------------------------         
        // Waits for the device to return the string. - returns true if the device does not
        // acknowledge in the specified time. It default returns false
        public static bool wait_for_ack(int timeout)
        {
            // Polls the available byte count, pumping messages between polls. It then reads one
            // byte into var.receivestring and echoes that byte only when it is '!'.
            int readBufferSize = 0;
            bool exceed = false;
            DateTime now = DateTime.Now;
            DateTime t = DateTime.Now;
            TimeSpan elapsed = now - t;
            CameraLinkSerial.belbetec_clSerialGetNumBytesAvail(ref var.serialRef, ref readBufferSize);
            // wait for the bugger to come in already.
            now = DateTime.Now;
            while (readBufferSize < 1)
            {
                CameraLinkSerial.belbetec_clSerialGetNumBytesAvail(ref var.serialRef, ref readBufferSize);
                Application.DoEvents();
                t = DateTime.Now;
                elapsed = t - now;
                // The whole-seconds part of the elapsed time is compared with timeout / 1000 using
                // integer division. A 2500 ms timeout gives up after 2 seconds, and any timeout
                // under 1000 ms gives up on the first empty poll.
                if (elapsed.Seconds >= timeout / 1000)
                    exceed = true;
                if (exceed)
                    return true;
            }
            // Only one byte is consumed here. The rest of the reply stays in the driver buffer for
            // wait_for_data.
            CameraLinkSerial.belbetec_clSerialRead(ref var.serialRef, var.receivestring, 1, var.timeout);
            // Any first byte other than '!' gives the same true result as a timeout.
            if (left(var.receivestring.ToString(), 1) != "!")
                exceed = true;
            else
                echo_string(var.term, left(var.receivestring.ToString(), 1));
            return exceed;
        }//-------------------------------------------------------------------------------------------
        /* This function will wait until Length bytes are received or the timeout
         elapses. This is a long operation and will block the thread! */
        public static int wait_for_data(ref System.Text.StringBuilder Response, int Length,
                                  ref int LengthRead, int timeout)
        {
            // Polls until at least Length bytes are available, then reads them all in one call.
            // The timer restarts whenever the available count changes, so a reply that keeps
            // trickling in keeps the wait alive. LengthRead is written only at the normal end.
            int readBufferSize = 0;
            int lastReadBufferSize;
            bool exceed = false;
            int lengthRemaining = Length;
            int lengthRead = 0;
            System.Text.StringBuilder s1 = new System.Text.StringBuilder(Length);
            int status = 0;
            DateTime now = DateTime.Now;
            DateTime t = DateTime.Now;
            TimeSpan elapsed = now - t;
            Response.Clear();
            LengthRead = 0;
            // wait for the bufer to come in already.
            now = DateTime.Now;
            lastReadBufferSize = readBufferSize;
            while (lengthRemaining > 0 && !exceed)
            {
                status = CameraLinkSerial.belbetec_clSerialGetNumBytesAvail(ref var.serialRef, ref readBufferSize);
                if (status != 0)
                    return status;
                // An unchanged count counts toward the timeout. On timeout the method returns the
                // available byte count rather than a driver status and leaves LengthRead at 0, so
                // Send treats the timeout as a short read.
                if (readBufferSize == lastReadBufferSize)
                {
                    Application.DoEvents();
                    t = DateTime.Now;
                    elapsed = t - now;
                    if (elapsed.Seconds >= timeout / 1000)
                        exceed = true;
                    if (exceed)
                        return readBufferSize;
                }
                else
                {
                    lastReadBufferSize = readBufferSize;
                    now = DateTime.Now;
                    // Nothing is read until the whole remaining length is available. Then every
                    // available byte is read, so LengthRead can exceed Length if extra bytes were
                    // waiting.
                    if (readBufferSize >= lengthRemaining)
                    {
                        status = CameraLinkSerial.belbetec_clSerialRead(ref var.serialRef, s1, readBufferSize, var.timeout);
                        if (status != 0)
                            return status;
                        Response.Append(s1);
                        lengthRead += readBufferSize;
                        lengthRemaining -= readBufferSize;
                    }
                }
            }
            LengthRead = lengthRead;
            return status;
        }
        //----------------------------------------------------------------
        // Write to the EEPROM
        //-------------------------------------------------------------------
        public static void WriteCameraEEPROM(string str, long base_address, long offset_address, string descrip)
        {
            // Sends two acked write frames. The data value goes to 030C, then the address (base
            // plus offset, as four hex digits) goes to 030D, with the four-char register standing
            // where target and index sit in other frames. Each Send call waits for its ack and
            // retries as Send does.
            string frame = "";
            string return_string = "";
            string data_addr_addr = "030C";
            string data_addr_val = "030D";
            long address;

            // str goes into the frame as given, but its checksum is taken of Make_4(str), so the
            // two only agree when str is already four hex digits.
            frame = "{w" + data_addr_addr + str + checksum(Make_4(str)) + "}";
            Send(frame, true, descrip);

            address = base_address + offset_address;
            // With base 0x100 and offset 2 the address is "0102". Its checksum is 0x100 - (0x01 +
            // 0x02) = 0xfd, so the second frame is "{w030D0102fd}".
            return_string = Make_4((address).ToString("X"));

            frame = "{w" + data_addr_val + return_string + checksum(Make_4(return_string)) + "}";
            Send(frame, true, "EERPOM WR");
        }
        //-------------------------------
        public static void WriteCameraEEPROM_BYTE(string str, long base_address, long offset_address, string descrip)
        {
            // Same two-frame sequence as WriteCameraEEPROM, except that the address goes to "030e"
            // instead of "030D".
            string frame = "";
            string return_string = "";
            string data_addr_addr = "030C";
            string data_addr_val = "030e";
            long address;

            frame = "{w" + data_addr_addr + str + checksum(Make_4(str)) + "}";
            Send(frame, true, descrip);

            address = base_address + offset_address;
            return_string = Make_4((address).ToString("X"));

            frame = "{w" + data_addr_val + return_string + checksum(Make_4(return_string)) + "}";
            Send(frame, true, "EERPOM WR");
        }
        //-------------------------------
        public static void WriteCameraCounter(string str, long counter_number, string descrip)
        {
            // Same pattern again: the value goes to 030C, then the counter number, as four hex
            // digits, goes to 0427. No base address is added.
            string frame = "";
            string return_string = "";
            string data_addr_addr = "030C";
            string data_addr_val = "0427";

            frame = "{w" + data_addr_addr + str + checksum(Make_4(str)) + "}";
            Send(frame, true, descrip);

            return_string = Make_4((counter_number).ToString("X"));

            frame = "{w" + data_addr_val + return_string + checksum(Make_4(return_string)) + "}";
            Send(frame, true, "Write Counter");
        }
        //--------------------------------------
        public static string ReadCamera(string target, string index, string command, string descrip)
        {
            string frame = "";
            // ReadCamera("03", "0e", "0120", ...) sends "{r030e0120df}", since 0x100 - (0x01 +
            // 0x20) = 0xdf. target is inserted as given and should be two chars, because the reply
            // check compares the first six chars. The result is Send's four-char data field or an
            // empty string.
            frame = "{r" + target + Make_2(index) + Make_4(command) + checksum(Make_4(command)) + "}";
            return Send(frame, true, descrip);
        }
        //----------------------------------------------------------------
        public static void WriteCamera(string target, string index, string command, string descrip)
        {
            string frame = "";
            // Same frame with 'w'. No reply is passed back, and on the CameraLinkSerial path Send
            // yields an empty string for writes anyway.
            frame = "{w" + target + Make_2(index) + Make_4(command) + checksum(Make_4(command)) + "}";
            Send(frame, true, descrip);
        }
        //----------------------------------------------------------------
        public static double read_temp(string command)
        {
            double temp_adc;
            string returnstring;
             // command goes to Send unchanged, so it must already be a complete frame.
             returnstring = Send(command, true, "Read Camera Temperature");
             // The four-hex-digit data field is returned as its raw integer value, so "01A4" gives
             // 420.0. An empty reply makes int.Parse throw.
             temp_adc = int.Parse(returnstring,System.Globalization.NumberStyles.HexNumber);
            return temp_adc;
        }
        //----------------------------------------------------------------
        public static string ReadCameraString(long len_address, long str_address, string descrip, long max_len)
        {
            string address_hex;
            string reply = "";
            string char_hex;
            long length;
            long char_address, ccnt, char_val;
            string return_string = "";

            // The length word is read first, through target "03" and index "0e" at len_address.
            // Each character is then read from the next address, starting at str_address.
            address_hex = Make_4((len_address).ToString("X"));
            reply = ReadCamera("03", "0e", address_hex, descrip);

            length = long.Parse(reply, System.Globalization.NumberStyles.HexNumber);
            // A zero length yields "?" rather than an empty string.
            if ((length == 0) || (length == -1))
            {
                return_string = "?";
                length = 1;
            }
            else
            {
                // max_len caps the number of per-character reads, each of which is a full Send
                // round trip.
                if (length > max_len)     //limit to max length
                    length = max_len;
                return_string = "";
                char_address = str_address;
                for (ccnt = 0; ccnt < length; ccnt++)
                {
                    address_hex = Make_4((char_address).ToString("X"));
                    reply = ReadCamera("03", "0e", address_hex, "Read Char");
                    // A reply of "0000" or "00FF" ends the string early, so those cells act as
                    // terminators.
                    if ((reply == "0000") || (reply == "00FF"))
                        break;
                    // Only the low byte, chars 3-4 of the data field, is used, so "0041" gives
                    // 'A'.
                    char_hex = mid(reply, 3, 2);
                    char_val = long.Parse(char_hex, System.Globalization.NumberStyles.HexNumber);
                    return_string = return_string +(char) char_val;
                    char_address = char_address + 1;
                }
            }
            return return_string;
        }
        //----------------------------------------------------------------
        public static void WriteCameraString(long len_address, long str_address, string str, string descrip, long max_len)
        {
            string val_str;
            long val_length;
            int cc;

            val_length = str.Length;
            // The length is clamped before it is written, so a longer string is stored truncated.
            // "Hello" with max_len 3 writes length "0003" and then "Hel".
            if (val_length > (max_len))     //limit to max length
                val_length = max_len;
            val_str = Make_4(((val_length)).ToString("X"));
            // This goes through WriteCameraEEPROM_BYTE, so each stored value costs two acked
            // writes: the value to 030C and the address to 030e.
            WriteCameraEEPROM_BYTE(val_str, len_address, 0, "Write Length");
            long char_address = str_address;
            for (cc = 0; cc < val_length; cc++)
            {
                // Each UTF-16 code unit is written as four hex digits, so 'H' becomes "0048".
                // ReadCameraString keeps only the low byte, so chars above 0xFF do not read back
                // unchanged.
                long char_code = (long)str[cc];
                val_str = Make_4((char_code).ToString("X"));
                WriteCameraEEPROM_BYTE(val_str, char_address, 0, "Write Str Char");
                char_address = char_address + 1;
            }
            
        }
        //---------------------------------
        public static bool IsStringHex(string src)
        {
            // Returns true only when the string is non-empty and every char is 0-9, a-f or A-F.
            // found_bad holds true while every char seen so far is hex, and the first other char
            // stops the scan with false.
            long len;
            int i;
            bool found_bad;
            found_bad = false;
            len = src.Length;
            if (len == 0)
                return found_bad;
            for (i = 0; i < len; i++)
            {
                if ((src[i] >= '0' && src[i] <= '9') || (src[i] >= 'a' && src[i] <= 'f') || (src[i] >= 'A' && src[i] <= 'F'))
                    found_bad = true;
                else
                {
                    found_bad = false;
                    break;
                }
            }
            return found_bad;
        }
        /*******************************************************************
        * Pass the requested status register. This function reads it from
        * the camera and translates all set error bits into text lines that
        * are appended to the BIT window in the camera controller program.
        * - passed number of the status reg to test
        * - returns 0 if any error bit was set, otherwise 1
        ********************************************************************/
        public static ushort dragster_parse_status_reg(long reg)
        {
            // Reads the register through target "05" and index "00", with the register number as
            // four hex digits, so reg 2 is sent as command "0002". Each listed bit that is set
            // prints its line and forces the result to 0, and bits not listed are ignored. A
            // register number other than 0, 1 or 2 tests nothing and returns 1 after a successful
            // read.
            string answer, str_reg;
            ushort answer_val;
            ushort ret_status=1;
            long test;
            str_reg = Make_4((reg).ToString("X"));
            answer = ReadCamera("05" , "00", str_reg, "Read Status Reg " + reg.ToString() );
            // A failed read returns "", which is reported as an error for this register.
            if (!UInt16.TryParse(answer, System.Globalization.NumberStyles.HexNumber, null, out answer_val))
            {
                echo_string(var.textBox_BIT, "   Read Failed \r\n");
                return 0;
            }
            // test climbs one bit at a time through left shifts, and a shift by more than one
            // skips the bits in between.
            test = 1;
            switch (reg)
            {
            // Register 0 tests bits 1, 2, 4, 5, 7, 9, 10, 11, 12 and 15, in that order.
            case 0:
                test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Xilinx Config Failed \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Brownout Reset \r\n");
                }
				test <<= 2;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   WDT Reset \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   UART Error \r\n");
                }
				test <<= 2;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   DCM Timeout \r\n");
                }
				test <<= 2;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   DSNU Error \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   PRNU Error \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Black Balance Error \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Bright Balance Error \r\n");
                }
				test <<= 3;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   CRC Error - Fact \r\n");
                }
				break;

            // Register 1 tests bits 0 through 7, then bits 14 and 15.
            case 1:
                if ((test & answer_val) == test)
                {
                    ret_status = 0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - LVDS \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - INT \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - EST \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - Analog \r\n");
                }
				test <<= 1;
				if( (test & answer_val)== test ) 
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - Digital \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - IO \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Voltage Fail - PIN \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Black Balance Error \r\n");
                }
				test <<= 7;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   PIO Save Fail \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   CRC Error - User \r\n");
                }
				break;
			
            // Register 2 tests bit 0, then bits 5 through 11.
            case 2:
                if ((test & answer_val) == test)
                {
                    ret_status = 0;
                    echo_string(var.textBox_BIT, "   Error - POST \r\n");
                }
				test <<= 5;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - I2C \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - Voltage \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - EERPOM BIT \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - SPI BIT \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - FPGA Config \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - Data Flash \r\n");
                }
				test <<= 1;
				if( (test & answer_val) == test )
                {
					ret_status=0;
                    echo_string(var.textBox_BIT, "   Error - Sensor \r\n");
                }
                break;
			}
			return ret_status;
		}
        //-------------------------------------------------------
        public static void dragster_BIT_window_clear(Object sender, EventArgs e)
        {
		    var.textBox_BIT.Text = "";
        }//-------------------------------------------------------

        /// <summary>
        /// Runs the three register checks in order, each under its own heading. Any failure turns
        /// the status LED red, but a pass leaves the LED as it was, so this handler never turns it
        /// green.
        /// </summary>
        public static void dragster_check_status_registers(Object sender, EventArgs e)
        {
            echo_string(var.textBox_BIT,  "Status Reg 1 \r\n");
		    if( dragster_parse_status_reg(0) == 0 )
			    var.Status_LED.BackColor = System.Drawing.Color.Red;                        
            else echo_string(var.textBox_BIT, "   Passed \r\n");
            echo_string(var.textBox_BIT, "Status Reg 2 \r\n");
		    if( dragster_parse_status_reg(1) == 0 )
			    var.Status_LED.BackColor = System.Drawing.Color.Red;                        
            else echo_string(var.textBox_BIT, "   Passed \r\n");
            echo_string(var.textBox_BIT, "Status Reg 3 \r\n");
		    if( dragster_parse_status_reg(2) == 0 )
			    var.Status_LED.BackColor = System.Drawing.Color.Red;
            else echo_string(var.textBox_BIT, "   Passed \r\n");
        }//-------------------------------------------------------
        //  pass true to clear the window before write
        //--------------------------------------------------
        public static void dragster_process_main_BIT(Object sender, EventArgs e , bool clr_before_write)
        {
            // Runs the three register checks and two system-status reads. ret_status drops to 0 on
            // any failure and decides the final LED colour, which is green only when everything
            // passed.
            string answer;
            ushort ret_status=1;
            if( clr_before_write )
            {
                var.textBox_BIT.Text="";
                // Refresh repaints the cleared box immediately rather than waiting for the next
                // paint cycle.
                var.textBox_BIT.Refresh();
            }


            echo_string(var.textBox_BIT, "--------------------- \r\n");
             echo_string(var.textBox_BIT,  "Status Reg 1 \r\n");
		    if( dragster_parse_status_reg(0) == 1 )
			    echo_string(var.textBox_BIT, "   Passed \r\n");
            else
                ret_status=0;
            echo_string(var.textBox_BIT, "Status Reg 2 \r\n");
		    if( dragster_parse_status_reg(1) == 1 )
			    echo_string(var.textBox_BIT, "   Passed \r\n");
            else
                ret_status=0;
            echo_string(var.textBox_BIT, "Status Reg 3 \r\n");
		    if( dragster_parse_status_reg(2) == 1 )
			    echo_string(var.textBox_BIT, "   Passed \r\n");
            else
                ret_status=0;
            
            // Target "99" with index "00" returns one system status code. Anything but "0000",
            // including an empty result from a failed read, counts as a failure.
            answer = ReadCamera("99" , "00", "0000", "Read System Status");
            echo_string(var.textBox_BIT, "Check System Error Manager\r\n");
                if( answer != "0000" )
				    ret_status = 0;               
              // Cases match the exact four-char reply, case-sensitively, so a lowercase "000a"
              // falls to the default and is printed as an error code.
              switch( answer )
                    {
                    case "0000":    echo_string(var.textBox_BIT, "   Passed \r\n");
                                    break;
                    case "0001":    echo_string(var.textBox_BIT, "   Brown Out Error \r\n");
                                    break;				
                    case "0002":    echo_string(var.textBox_BIT, "   Watch Dog Timeout  Error\r\n");
                                    break;				
                    case "0003":    echo_string(var.textBox_BIT, "   Jtag URAT Error \r\n");
                                    break;				
                    case "0004":    echo_string(var.textBox_BIT, "   Sensor Error \r\n");
                                    break;				
                    case "0005":    echo_string(var.textBox_BIT, "   Data Flash Error \r\n");
                                    break;				
                    case "0006":    echo_string(var.textBox_BIT, "   Data Flash Error\r\n");
                                    break;				
                    case "0007":    echo_string(var.textBox_BIT, "   SPI Bus Error\r\n");
                                    break;				
                    case "0008":    echo_string(var.textBox_BIT, "   EEPROM BIT Error\r\n");
                                    break;				
                    case "0009":    echo_string(var.textBox_BIT, "   Voltage Supply Error\r\n");
                                    break;				
                    case "000A":    echo_string(var.textBox_BIT, "   I2C Bus Error\r\n");
                                    break;				
                    case "000F":    echo_string(var.textBox_BIT, "   POST Error\r\n");
                                    break;
                    default:        echo_string(var.textBox_BIT, "   Error code " + answer+"\r\n");
                                   break;


                    }
            // The second read, with index "FF", prints nothing when it returns "0000", so a clean
            // result here adds no Passed line.
            answer = ReadCamera("99" , "FF", "0000", "Read System Status 2");
                if( answer != "0000" )
				    {
					    ret_status=0;
                        switch (answer)
                        {
                            case "0001": echo_string(var.textBox_BIT, "   Brown Out Error \r\n");
                                         break;
                            case "0002": echo_string(var.textBox_BIT, "   Watch Dog Timeout  Error\r\n");
                                         break;
                            case "0003": echo_string(var.textBox_BIT, "   Jtag URAT Error \r\n");
                                         break;
                            case "0004": echo_string(var.textBox_BIT, "   Sensor Error \r\n");
                                         break;
                            case "0005": echo_string(var.textBox_BIT, "   Data Flash Error \r\n");
                                         break;
                            case "0006": echo_string(var.textBox_BIT, "   Data Flash Error\r\n");
                                         break;
                            case "0007": echo_string(var.textBox_BIT, "   SPI Bus Error\r\n");
                                         break;
                            case "0008": echo_string(var.textBox_BIT, "   EEPROM BIT Error\r\n");
                                         break;
                            case "0009": echo_string(var.textBox_BIT, "   Voltage Supply Error\r\n");
                                        break;
                            case "000A": echo_string(var.textBox_BIT, "   I2C Bus Error\r\n");
                                         break;
                            case "000F": echo_string(var.textBox_BIT, "   POST Error\r\n");
                                        break;
                            default: echo_string(var.textBox_BIT, "   Error code " + answer + "\r\n");
                                     break;
                            
                        }
                    }
             // The LED is set on every run of this method, unlike in the register-only handler
             // above.
             if( ret_status == 0)
                    {
                        var.Status_LED.BackColor = System.Drawing.Color.Red;
                    }
             else
                    {
                        var.Status_LED.BackColor = System.Drawing.Color.Green;
                    }
            echo_string(var.textBox_BIT, "\r\n");
        }
    }
}
