/*
 * Declares the Win32 raw input constants, structs and user32 imports used to register windows for
 * HID input and to read WM_INPUT packets. RAWINPUTDEVICE entries go to RegisterRawInputDevices,
 * then each WM_INPUT handle is read with GetRawInputData and RID_INPUT into a buffer that starts
 * with RAWINPUTHEADER.
 */
using System;
using System.Runtime.InteropServices;

namespace MainPage
{
    /// <summary>
    /// Raw input declarations shared by the OSD and the settings windows.
    /// </summary>
    static class RawHIDInput
    {
        internal const int WM_INPUT = 0xFF;
        internal const uint RIDI_DEVICENAME = 0x20000007;
        internal const int RIM_TYPEMOUSE = 0;
        internal const int RIM_TYPEKEYBOARD = 1;
        internal const int RIM_TYPEHID = 2;
        internal const uint RID_INPUT = 0x10000003;
        /// <summary>
        /// With usUsage 0, PAGEONLY registers every collection of the usage page; INPUTSINK
        /// delivers input while not foreground and needs a non-null hwndTarget.
        /// </summary>
        internal const uint RIDEV_PAGEONLY = 0x20;
        internal const uint RIDEV_INPUTSINK = 0x100;

        [StructLayout(LayoutKind.Sequential)]
        internal struct RAWINPUTDEVICE
        {
            internal UInt16 usUsagePage;
            internal UInt16 usUsage;
            internal UInt32 dwFlags;
            internal IntPtr hwndTarget;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct RAWINPUTHEADER
        {
            /// <summary>
            /// dwType holds one of the RIM_TYPE values; dwSize counts the whole packet, header
            /// included.
            /// </summary>
            internal UInt32 dwType;
            internal UInt32 dwSize;
            internal IntPtr hDevice;
            /// <summary>
            /// Being IntPtr, hDevice and wParam make the header 24 bytes in a 64-bit process and 16
            /// in a 32-bit one.
            /// </summary>
            internal IntPtr wParam;
        }

        /// <summary>
        /// For RIDI_DEVICENAME, pcbSize counts characters, which are ANSI here.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern uint GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevices, uint uiNumDevices, uint cbSize);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);
    }
}
