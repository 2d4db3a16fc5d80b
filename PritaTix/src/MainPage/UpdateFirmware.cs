/*
 * Declares delegate types matching C-convention native routines for device programming over USB,
 * static slots that hold callable instances of them, and three fixed string tables. Each delegate
 * slot stays null until other code assigns it, so the slots must be filled before any routine is
 * called. The string tables are plain data.
 */
using System;
using System.Runtime.InteropServices;

namespace MainPage
{
    static class UpdateFirmware
    {
        /// <summary>
        /// Cdecl means the caller pops the arguments, so this must match how the native exports
        /// were built or the stack is corrupted after each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SnxISP_GetDevNum(Int32 VID,Int32 PID);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_SetChipName([MarshalAs(UnmanagedType.LPStr)]string ChipName);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_SetPassword([MarshalAs(UnmanagedType.LPStr)]string Password);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_SetVendorID(int VID);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_SetProductID(int PID);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_SetXtalEnable(bool Result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_StartISP();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SnxISP_GetLastErrorCode();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SnxISP_GetISPProcessPos();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate bool SnxISP_LoadBuffer(Byte[] file, int Length);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SnxISP_LoadSN8FileData([MarshalAs(UnmanagedType.LPStr)]string SN8File);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SnxISP_GetSN8CheckSum();

        /// <summary>
        /// Static delegate fields default to null, so invoking one before it is assigned throws
        /// NullReferenceException.
        /// </summary>
        internal static SnxISP_SetXtalEnable SetXtalEnable;
        internal static SnxISP_SetVendorID SetVendorID;
        internal static SnxISP_SetProductID SetProductID;
        internal static SnxISP_GetLastErrorCode GetLastErrorCode;
        internal static SnxISP_GetISPProcessPos GetISPProcessPos;
        internal static SnxISP_SetChipName SetChipName;
        internal static SnxISP_LoadSN8FileData LoadSN8FileData;
        internal static SnxISP_GetSN8CheckSum GetSN8CheckSum;
        internal static SnxISP_SetPassword SetPassword;
        internal static SnxISP_LoadBuffer LoadBuffer;
        internal static SnxISP_StartISP StartISP; 

        /// <summary>
        /// Holds thirteen fixed strings, kept as they stand.
        /// </summary>
        internal static String[] UpFirmwarePArr = { "20090324", "20100610", "20101025", "20110322", "12345678", "20100119", "20110928", "20110804", "20071001", "20111024", "20120217", "20120410", "20120416" };
        /// <summary>
        /// Holds three fixed name strings.
        /// </summary>
        internal static String[] UpFirmwareNArr = { "SN8F2271B", "SN8F2288", "SN8F2255B" };
        /// <summary>
        /// Holds twenty-nine messages. Index 0 is empty, so looking up zero gives no text, and
        /// index 24 is the one success message among the failures.
        /// </summary>
        internal static String[] FWERRCODE = { "", "Wrong Password Format!!", "Wrong Vendor ID!!", "Wrong Product ID!!", "Wrong Chip Name!!",
        "Load FW File Failed!! Please Check the File.", "Check FW File, Not a valid FW file!!",
        "Can't Find USB HID Device!!","Check if connected device , Return User Mode Failed!!",
        "Check if connected device , FW File is not for the attached device!!",
        "Get the FW version and compare it : Protocol Handshake Error!!",
        "Firmware Version is not for this Device!!","Firmware Version in FW file does not match that of USB Device!",
        "Dispatch the working function : This firmware version is not supported!!",
        "Write the password and verify if it is valid : Protocol Handshake Error!!",
        "Check Code Option, X'tal setting in code option does not match!!",
        "Set Encryption Algorithm : Protocol Handshake Error!!",
        "Set Chip Erase Result : Protocol Handshake Error!!",
        "Get Chip Erase Result : Chip Erase Failed!!",
        "Get User Code CheckSum : Blank Check Failed!!",
        "Enable Program : Program Failed!!",
        "Write Data : Program Failed!!",
        "Program Failed!!",
        "Update Code Option failed!!",
        "Firmware update sucesses!!",
        "Get User Code CheckSum : Data Verify Failed!!",
        "Return User Mode : Protocol Handshake Error!!",
        "Write Data Failed!!",
        "Read Data Failed!!"};
    }
}
