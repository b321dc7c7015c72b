/*
 * Fires one camera frame, either through the external trigger serial port or through a command
 * over the Camera Link serial channel. soft_trigger can then block on wait_grab for up to 3000,
 * while soft_trigger_delay sleeps for CAMERA.DELAY. trigger_delay_n repeats the delayed form n
 * times.
 */
using System.Threading;
using System.Windows.Forms;
using DALSA.SaperaLT.SapClassBasic;
using selsaVel;
using CameraFunctions;
using SerialFunctions;



namespace selsaVel
{
    class Trigger
    {

        public static void soft_trigger(bool wait)
        {
            if (Global.var.CAMERA.EXTERNAL_TRIGGER)
            {

                // NEW_ARDUINO selects the command format. The older path drains the port's pending
                // input after writing and ignores what it returns.
                if (Global.var.NEW_ARDUINO)
                {
                    FrmViewer.Viewerinstance.serialPort1.Write("TW001\n\r");
                }
                else
                {
                    FrmViewer.Viewerinstance.serialPort1.Write("T:01:POS");
                    FrmViewer.Viewerinstance.serialPort1.ReadExisting();
                }

            }
            else
            {
                 
                // got_frame is cleared before the command so the grab that follows is the one that
                // sets it.
                Global.var.got_frame = false;

                // The command string is 13 characters, matching the length argument. The read asks
                // for a single reply byte within Global.var.timeout.
                SerialFunctions.CameraLinkSerial.belbetec_clSerialWrite(ref Global.var.serialRef, "{w02050001ff}", 13, Global.var.timeout);

                
                SerialFunctions.CameraLinkSerial.belbetec_clSerialRead(ref Global.var.serialRef, Global.var.receivestring, 1, Global.var.timeout);

                
             }
            // Only when wait is true does the call block until a grab arrives or 3000 passes.
            if(wait) ImageProcessing.wait_grab(3000);
            
             Application.DoEvents();
        }

        public static void soft_trigger_delay()
        {
            if (Global.var.CAMERA.EXTERNAL_TRIGGER)
            {
                if (Global.var.NEW_ARDUINO)
                {
                    FrmViewer.Viewerinstance.serialPort1.Write("TW001\n\r");
                }
                else
                {
                    FrmViewer.Viewerinstance.serialPort1.Write("T:01:POS");
                    FrmViewer.Viewerinstance.serialPort1.ReadExisting();
                }

            }
            else
            {

                

                Global.var.got_frame = false;

                SerialFunctions.CameraLinkSerial.belbetec_clSerialWrite(ref Global.var.serialRef, "{w02050001ff}", 13, Global.var.timeout);


                SerialFunctions.CameraLinkSerial.belbetec_clSerialRead(ref Global.var.serialRef, Global.var.receivestring, 1, Global.var.timeout);



            }

            // A fixed CAMERA.DELAY sleep takes the place of waiting for the grab.
            Thread.Sleep(Global.var.CAMERA.DELAY);
            Application.DoEvents();
        }

        public static void trigger_delay_n(int n)
        {
            // Fires n delayed triggers in sequence. n of zero or less fires none.
            for (int i = 1; i <= n; i++) soft_trigger_delay();
        }

        
    }

	
}
