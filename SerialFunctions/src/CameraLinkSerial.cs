/*
 * Wraps the native serial functions of clallserial.dll in public static methods, most of which
 * forward their arguments to one imported function and return its integer status unchanged. A
 * caller gets a port count or port info by index, then calls the init wrapper to get an integer
 * reference. That reference is passed to the baud, flush, write, read and close wrappers. Any
 * returned status can be turned into a display message with clErrorParse. One flush method works
 * on a System.IO.Ports port held in shared global state instead of the DLL.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace SerialFunctions
{
    public class CameraLinkSerial

    {

		/// <summary>
		/// Status values that clErrorParse compares against the integers returned by the imports;
		/// zero is success and every failure value is negative.
		/// </summary>
		private enum clError

        {

			no_error                  =    0,

			buffer_too_small          = -10001,

			man_does_not_exist        = -10002,

			port_does_not_exist       = -10003,

			timeout                   = -10004,

			invalid_index             = -10005,

			invalid_reference         = -10006, 

			error_not_found           = -10007,

			baud_rate_not_supported   = -10008,

			out_of_memory             = -10009,

			unable_to_load_dll        = -10098,
		
			function_not_found        = -10099

        }


		[DllImport("clallserial.dll")]
		private static extern int clSerialInit(int serialIndex, ref int serialRefPtr);

		[DllImport("clallserial.dll")]
		private static extern int clGetSupportedBaudRates(int serialRefPtr,ref int baud);

		/// <summary>
		/// The string is marshalled as a null-terminated ANSI char pointer, and buffsize goes by
		/// reference so the native side can write a count back.
		/// </summary>
		[DllImport("clallserial.dll")]
		private static extern int clSerialWrite(int serialRefPtr,[MarshalAs(UnmanagedType.LPStr)] string Sendbuffer,ref int buffsize,int timeout);

		[DllImport("clallserial.dll")]
		private static extern int clGetNumBytesAvail(int serialRefPtr,ref int NumBytes);

		/// <summary>
		/// A StringBuilder marshalled as LPStr is a caller-owned buffer the native code fills, so
		/// its capacity must already cover the requested byte count.
		/// </summary>
		[DllImport("clallserial.dll")]
		private static extern int clSerialRead(int serialRefPtr,[MarshalAs(UnmanagedType.LPStr)] StringBuilder Receivebuffer,ref int buffsize,int timeout);

		[DllImport("clallserial.dll")]
		private static extern int clSerialClose(int serialRefPtr);

		[DllImport("clallserial.dll")]
		private static extern int clSetBaudRate(int serialRefPtr,int baud);

		[DllImport("clallserial.dll")]
		private static extern int clFlushPort(int serialRefPtr);

		[DllImport("clallserial.dll")]
		private static extern int clGetNumPorts(ref int numPorts);

		[DllImport("clallserial.dll")]
		private static extern int clGetPortInfo(int serialIndex,[MarshalAs(UnmanagedType.LPStr)] StringBuilder manufacturerName,ref int nameBytes,[MarshalAs(UnmanagedType.LPStr)] StringBuilder portID,ref int IDBytes,ref int version);



		/// <summary>
		/// serialRefPtr is the only value the wrappers here receive by reference from the DLL;
		/// later calls need this returned reference.
		/// </summary>
		public static int belbetec_clSerialInit(int serialIndex,ref int serialRefPtr)

        {

			int error = 0;

			error = clSerialInit(serialIndex, ref serialRefPtr);

			return error;

        }



		public static int belbetec_clGetNumPorts(ref int numPorts)

        {

			int error = 0;

			error = clGetNumPorts(ref numPorts);

			return error;

        }



		/// <summary>
		/// The reference is taken by ref but only its value reaches the DLL, so the caller's
		/// variable is never changed here.
		/// </summary>
		public static int belbetec_clGetSupportedBaudRates(ref int serialRefPtr, ref int baud)

        {

			int error = 0;

			error = clGetSupportedBaudRates(serialRefPtr,ref baud);

			return error;

        }



		public static int belbetec_clSetBaudRate(ref int serialRefPtr, int baud)

        {

			int error = 0;

			error = clSetBaudRate(serialRefPtr,baud);

			return error;

        }



		public static int belbetec_clSerialClose(ref int serialRefPtr)

        {

			int error = 0;

			error = clSerialClose(serialRefPtr);

			return error;

        }



		public static int belbetec_clFlushPort(ref int serialRefPtr)

        {

			int error = 0;

			error = clFlushPort(serialRefPtr);

			return error;

        }

		public static int belbetec_COMMFlushPort()
		{
			int error = 0;
			// This clears only the receive buffer of the shared managed port, not the Camera Link
			// port. DiscardInBuffer throws if that port is not open.
			Global.var.myport.DiscardInBuffer();
			// Always returns zero, because no status comes from the managed call.
			return error;
		}

		public static int belbetec_clGetPortInfo(int serialindex, StringBuilder manufacturerName, ref int nameBytes, StringBuilder portID, ref int IDBytes, ref int version)

        {

			int error = 0;

			error = clGetPortInfo(serialindex,manufacturerName, ref nameBytes,portID,ref IDBytes,ref version) ;

			return error;

        }



		/// <summary>
		/// bytes is a by-value parameter passed on by ref, so any count the DLL writes back stays
		/// local and the caller only sees the status.
		/// </summary>
		public static int belbetec_clSerialWrite(ref int serialRefPtr, String sendstring, int bytes, int timeout)

        {

			int error = 0;

			error = clSerialWrite(serialRefPtr,sendstring,ref bytes,timeout);

			return error;

        }



		public static int belbetec_clSerialGetNumBytesAvail(ref int serialRefPtr, ref int bytes)

        {

			int error = 0;

			error = clGetNumBytesAvail(serialRefPtr, ref bytes);

			return error;

        }


		/// <summary>
		/// As with writing, the byte count the DLL may update is not returned; the received text is
		/// whatever the DLL placed in receivestring.
		/// </summary>
		public static int belbetec_clSerialRead(ref int serialRefPtr, StringBuilder receivestring, int bytes, int timeout)

        {

			int error = 0;

			error = clSerialRead(serialRefPtr,receivestring,ref bytes,timeout);

			return error;

        }


		/// <summary>
		/// For example, -10004 yields "Camera Link .dll error -10004" followed by lines for the
		/// timeout and its two possible causes.
		/// </summary>
		public static string clErrorParse(int error)

		{

			string message = "";

			message = "Camera Link .dll error";



			// There is no case for no_error, so a status of 0 falls to the default and reads as an
			// unknown error. Codes outside the enum do the same.
			switch (error)

			{

				case (int)clError.baud_rate_not_supported:

					message = message + " " + error.ToString() + "\r\nBaud Rate Not Supported";

					break;

				case (int)clError.buffer_too_small:

					message = message + " " + error.ToString() + "\r\nBuffer Too Small";

					break;

				case (int)clError.error_not_found:

					message = message + " " + error.ToString() + "\r\nError Not Found";

					break;

				case (int)clError.function_not_found:

					message = message + " " + error.ToString() + "\r\nFunction Not Found";

					break;

				case (int)clError.invalid_index:

					message = message + " " + error.ToString() + "\r\nInvalid Index";

					break;

				case (int)clError.invalid_reference:

					message = message + " " + error.ToString() + "\r\nInvalid Reference";

					break;

				case (int)clError.man_does_not_exist:

					message = message + " " + error.ToString() + "\r\nManufacturer Does Not Exist";

					break;

				case (int)clError.out_of_memory:

					message = message + " " + error.ToString() + "\r\nOut of Memory";

					break;

				case (int)clError.port_does_not_exist:

					message = message + " " + error.ToString() + "\r\nPort Does Not Exist";

					break;

				case (int)clError.timeout:

					message = message + " " + error.ToString() + "\r\nTimeout\r\nPossible Causes:\r\n - no camera power\r\n - bad checksum";

					break;

				case (int)clError.unable_to_load_dll:

					message = message + " " + error.ToString() + "\r\nUnable to load dll";

					break;

				default:

					message = message + " " + error.ToString() + "\r\nUnknown error";

					break;

			}

			return message;

		}
	}
}
