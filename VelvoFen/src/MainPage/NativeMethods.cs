/*
 * Declares the Win32 calls that find and talk to HID devices, and the window calls beside them.
 * The SetupAPI group lists the interfaces of a device class and gives each one's path, and the
 * list is destroyed once read. CreateFile opens a path, and the hid.dll calls then read the
 * device's attributes, strings and feature reports on that handle. Preparsed data taken for
 * HidP_GetCaps has to be released through the wrapper here.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MainPage
{
    /// <summary>
    /// Win32 declarations for SetupAPI, the HID class driver, kernel32 and user32.
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// Filled by HidD_GetAttributes. Three 16-bit fields after the Int32 make 10 bytes, which
        /// are padded to 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct HIDD_ATTRIBUTES
        {
            internal Int32 Size;
            internal UInt16 VendorID;
            internal UInt16 ProductID;
            internal UInt16 VersionNumber;
        }

        /// <summary>
        /// Mirrors HIDP_CAPS field for field. The three report lengths count the report id byte as
        /// well.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct HidCaps
        {
            internal UInt16 Usage;
            internal UInt16 UsagePage;
            internal UInt16 InputReportByteLength;
            internal UInt16 OutputReportByteLength;
            internal UInt16 FeatureReportByteLength;
            /// <summary>
            /// The 17 reserved words keep every count after them at its native offset.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            internal UInt16[] Reserved;
            internal UInt16 NumberLinkCollectionNodes;
            internal UInt16 NumberInputButtonCaps;
            internal UInt16 NumberInputValueCaps;
            internal UInt16 NumberInputDataIndices;
            internal UInt16 NumberOutputButtonCaps;
            internal UInt16 NumberOutputValueCaps;
            internal UInt16 NumberOutputDataIndices;
            internal UInt16 NumberFeatureButtonCaps;
            internal UInt16 NumberFeatureValueCaps;
            internal UInt16 NumberFeatureDataIndices;
        }

        /// <summary>
        /// Size must be set to Marshal.SizeOf of this struct before enumerating: 4 + 16 + 4 + 4 =
        /// 28 on 32-bit, and 32 on 64-bit, where the IntPtr is aligned to 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct DeviceInterfaceData
        {
            internal Int32 Size;
            internal Guid InterfaceClassGuid;
            internal Int32 Flags;
            internal IntPtr Reserved;
        }

        // The ANSI layout: its header is 5 bytes on 32-bit and 8 on 64-bit, as GetDevicePath sets.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct DeviceInterfaceDetailData
        {
            internal Int32 Size;
            /// <summary>
            /// A fixed buffer of 256 ANSI characters follows Size, and the path is read back up to
            /// its first null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            internal String DevicePath;
        }

        //-------------setupapi----------------
        [DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, String Enumerator, IntPtr hwndParent, Int32 Flags);

        /// <summary>
        /// DeviceInfoData is passed as 0, that is no filter. MemberIndex counts from 0, and the
        /// call returns false once it passes the last interface.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern Boolean SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, Int32 DeviceInfoData, ref Guid InterfaceClassGuid, UInt32 MemberIndex, ref DeviceInterfaceData DeviceInterfaceData);

        /// <summary>
        /// This overload allows a null buffer of size 0, so a call only reports RequiredSize.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern Boolean SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref DeviceInterfaceData DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, UInt32 DeviceInterfaceDetailDataSize, ref UInt32 RequiredSize, IntPtr DeviceInfoData);

        /// <summary>
        /// This overload fills the struct itself, so the size passed must match the header that
        /// Size describes.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern Boolean SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref DeviceInterfaceData DeviceInterfaceData, ref DeviceInterfaceDetailData DeviceInterfaceDetailData, UInt32 DeviceInterfaceDetailDataSize, ref UInt32 RequiredSize, IntPtr DeviceInfoData);

        /// <summary>
        /// Releases the set that SetupDiGetClassDevs returned.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern Boolean SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        //-------------hid----------------
        [DllImport("hid.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern Boolean HidD_GetAttributes(IntPtr HidDeviceObject, out HIDD_ATTRIBUTES Attributes);

        /// <summary>
        /// The pointer it sets is allocated by the HID driver and stays valid until
        /// HidD_FreePreparsedData.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern Boolean HidD_GetPreparsedData(IntPtr HidDeviceObject, ref IntPtr PreparsedData);

        /// <summary>
        /// Returns an NTSTATUS, and success is HIDP_STATUS_SUCCESS, not zero.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        internal static extern Int32 HidP_GetCaps(IntPtr PreparsedData, ref HidCaps Capabilities);

        /// <summary>
        /// Kept private so that callers go through the wrapper below.
        /// </summary>
        [DllImport("hid.dll", EntryPoint = "HidD_FreePreparsedData", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Boolean FreePreparsedData(IntPtr PreparsedData);

        /// <summary>
        /// Frees the preparsed data and clears the caller's pointer to it.
        /// </summary>
        internal static Boolean HidD_FreePreparsedData(ref IntPtr PreparsedData)
        {
            Boolean Result = FreePreparsedData(PreparsedData);
            // The caller's variable no longer holds the freed address.
            PreparsedData = IntPtr.Zero;
            return Result;
        }

        /// <summary>
        /// The first buffer byte is the report id, and the length must cover the device's feature
        /// report.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern Boolean HidD_SetFeature(IntPtr HidDeviceObject, Byte[] ReportBuffer, Int32 ReportBufferLength);

        [DllImport("hid.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern Boolean HidD_GetFeature(IntPtr HidDeviceObject, Byte[] ReportBuffer, Int32 ReportBufferLength);

        /// <summary>
        /// Writes a null-terminated UTF-16 string, and BufferLength counts bytes, not characters.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern Boolean HidD_GetProductString(IntPtr HidDeviceObject, Byte[] Buffer, Int32 BufferLength);

        [DllImport("hid.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern Boolean HidD_GetManufacturerString(IntPtr HidDeviceObject, Byte[] Buffer, Int32 BufferLength);

        //-------------kernel32----------------
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr CreateFile(String lpFileName, UInt32 dwDesiredAccess, UInt32 dwShareMode, IntPtr lpSecurityAttributes, UInt32 dwCreationDisposition, UInt32 dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern Boolean CloseHandle(IntPtr hObject);

        /// <summary>
        /// CharSet.Auto binds to the Unicode entry point.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(String lpFileName);

        /// <summary>
        /// ANSI on purpose, because exported names are single-byte and GetProcAddress has no
        /// Unicode form.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, String lpProcName);

        //-------------user32----------------
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern Int32 SetWindowLong(IntPtr hWnd, Int32 nIndex, UInt32 dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Returns the thread id and writes the owning process id to lpdwProcessId.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, out UInt32 lpdwProcessId);

        /// <summary>
        /// Can return zero when no window is active.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr GetForegroundWindow();
    }
}
