using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace MainPage
{
    /// <summary>
    /// Feature reports, raw input and the DPI conversion that both programs use.
    /// </summary>
    static partial class Functions
    {
        /// <summary>
        /// Sends Data as a feature report on the device path, padded with zeros to Length bytes.
        /// False when the device cannot be opened or refuses the report.
        /// </summary>
        internal static bool SetFeature(byte[] Data, object DevicePath, uint Length)
        {
            byte[] Report = new byte[Math.Max((int)Length, Data.Length)];
            Array.Copy(Data, Report, Data.Length);
            IntPtr Handle = OpenDevice(DevicePath);
            if (Handle == InvalidHandle)
                return false;
            bool Result = NativeMethods.HidD_SetFeature(Handle, Report, Report.Length);
            CloseHandle(Handle);
            return Result;
        }

        /// <summary>
        /// Reads the feature report ReportID of Length bytes from the device path. The bytes stay
        /// zero, apart from the id, when the device cannot be read.
        /// </summary>
        internal static byte[] GetFeature(byte ReportID, object DevicePath, int Length)
        {
            byte[] Report = new byte[Length];
            Report[0] = ReportID;
            IntPtr Handle = OpenDevice(DevicePath);
            if (Handle != InvalidHandle)
            {
                NativeMethods.HidD_GetFeature(Handle, Report, Report.Length);
                CloseHandle(Handle);
            }
            return Report;
        }

        /// <summary>
        /// Sends Data on SetPath as a report of SetLength bytes. With Mode 0 it is a request:
        /// after Define.CommandDelay ms the answer, report ReportID of GetLength bytes, is read
        /// from GetPath and returned. Any other Mode only writes, and returns the bytes sent.
        /// </summary>
        internal static byte[] HIDSetFeature(byte[] Data, object SetPath, object GetPath, int SetLength, byte ReportID, int Mode, int GetLength)
        {
            SetFeature(Data, SetPath, (uint)SetLength);
            if (Mode != 0)
                return Data;
            DelayTime(Define.CommandDelay);
            return GetFeature(ReportID, GetPath, GetLength);
        }

        private static readonly IntPtr InvalidHandle = new IntPtr(-1);

        private static IntPtr OpenDevice(object DevicePath)
        {
            // No access rights, as HIDFunction.GetDevice: Windows refuses a read/write open of the
            // mouse's own collection, but feature reports work without them.
            // FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING
            return NativeMethods.CreateFile(DevicePath.ToString(), 0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
        }

        internal static bool CloseHandle(IntPtr Handle)
        {
            return NativeMethods.CloseHandle(Handle);
        }

        /// <summary>
        /// Product string of the device that HIDFunction.GetDevice has just opened.
        /// </summary>
        internal static string GetPName()
        {
            byte[] Buffer = new byte[254];
            NativeMethods.HidD_GetProductString(HIDFunction.OpenHIDHandle, Buffer, Buffer.Length);
            return Encoding.Unicode.GetString(Buffer).TrimEnd('\0');
        }

        /// <summary>
        /// Manufacturer string of the device that HIDFunction.GetDevice has just opened.
        /// </summary>
        internal static string GetMName()
        {
            byte[] Buffer = new byte[254];
            NativeMethods.HidD_GetManufacturerString(HIDFunction.OpenHIDHandle, Buffer, Buffer.Length);
            return Encoding.Unicode.GetString(Buffer).TrimEnd('\0');
        }

        internal static void DelayTime(int Milliseconds)
        {
            System.Threading.Thread.Sleep(Milliseconds);
        }

        /// <summary>
        /// Raw input from the mouse and from its vendor-defined collection (DPI, profile and Fn
        /// events), delivered to the window even when it is in the background.
        /// </summary>
        internal static bool RegRawInput(IntPtr Hwnd)
        {
            return RegisterRawInput(Hwnd, false);
        }

        /// <summary>
        /// Raw input from the keyboard, for recording keys and macros, and all that RegRawInput
        /// registers, so the dialogs that record keys still get the mouse's reports.
        /// </summary>
        internal static bool RegRawInput2(IntPtr Hwnd)
        {
            return RegisterRawInput(Hwnd, true);
        }

        private static bool RegisterRawInput(IntPtr Hwnd, bool Keyboard)
        {
            RawHIDInput.RAWINPUTDEVICE[] Devices = new RawHIDInput.RAWINPUTDEVICE[Keyboard ? 3 : 2];
            Devices[0].usUsagePage = 0x01;
            Devices[0].usUsage = 0x02;
            Devices[0].dwFlags = RawHIDInput.RIDEV_INPUTSINK;
            Devices[0].hwndTarget = Hwnd;
            Devices[1].usUsagePage = 0xFF00;
            Devices[1].usUsage = 0x00;
            Devices[1].dwFlags = RawHIDInput.RIDEV_INPUTSINK | RawHIDInput.RIDEV_PAGEONLY;
            Devices[1].hwndTarget = Hwnd;
            if (Keyboard)
            {
                Devices[2].usUsagePage = 0x01;
                Devices[2].usUsage = 0x06;
                Devices[2].dwFlags = RawHIDInput.RIDEV_INPUTSINK;
                Devices[2].hwndTarget = Hwnd;
            }
            return RawHIDInput.RegisterRawInputDevices(Devices, (uint)Devices.Length, (uint)Marshal.SizeOf(typeof(RawHIDInput.RAWINPUTDEVICE)));
        }

        /// <summary>
        /// Reads the WM_INPUT packet behind lParam and splits it with ParseRawInput.
        /// </summary>
        internal static ArrayList[] GetRawData(IntPtr lParam)
        {
            uint HeaderSize = (uint)Marshal.SizeOf(typeof(RawHIDInput.RAWINPUTHEADER));
            uint Size = 0;
            RawHIDInput.GetRawInputData(lParam, RawHIDInput.RID_INPUT, IntPtr.Zero, ref Size, HeaderSize);
            byte[] Packet = new byte[Size];
            IntPtr Buffer = Marshal.AllocHGlobal((int)Size);
            try
            {
                RawHIDInput.GetRawInputData(lParam, RawHIDInput.RID_INPUT, Buffer, ref Size, HeaderSize);
                Marshal.Copy(Buffer, Packet, 0, (int)Size);
            }
            finally
            {
                Marshal.FreeHGlobal(Buffer);
            }
            return ParseRawInput(Packet, IntPtr.Size);
        }

        /// <summary>
        /// Splits a RAWINPUT packet laid out for the given pointer size:
        /// [0] header: size, type (0 mouse, 1 keyboard, 2 HID), device handle, wParam;
        /// [1] keyboard: MakeCode, Flags, Reserved, VKey, Message, ExtraInformation;
        /// [2] mouse: usFlags, ulRawButtons, lLastX, lLastY, usButtonFlags, usButtonData, ExtraInformation;
        /// [3] HID: the report's first five bytes as one little-endian number, its third byte,
        /// then the report size, the report count and the report bytes.
        /// The lists that do not match the type stay empty.
        /// </summary>
        internal static ArrayList[] ParseRawInput(byte[] Packet, int PointerSize)
        {
            ArrayList[] Data = { new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList() };
            int Body = 8 + 2 * PointerSize;
            if (Packet.Length < Body)
                return Data;
            int Type = BitConverter.ToInt32(Packet, 0);
            Data[0].Add(BitConverter.ToInt32(Packet, 4));
            Data[0].Add(Type);
            Data[0].Add(PointerSize == 8 ? (IntPtr)BitConverter.ToInt64(Packet, 8) : (IntPtr)BitConverter.ToInt32(Packet, 8));
            Data[0].Add(PointerSize == 8 ? (IntPtr)BitConverter.ToInt64(Packet, 8 + PointerSize) : (IntPtr)BitConverter.ToInt32(Packet, 8 + PointerSize));
            switch (Type)
            {
                case RawHIDInput.RIM_TYPEKEYBOARD:
                    if (Packet.Length < Body + 16)
                        break;
                    Data[1].Add(BitConverter.ToUInt16(Packet, Body));
                    Data[1].Add(BitConverter.ToUInt16(Packet, Body + 2));
                    Data[1].Add(BitConverter.ToUInt16(Packet, Body + 4));
                    Data[1].Add(BitConverter.ToUInt16(Packet, Body + 6));
                    Data[1].Add(BitConverter.ToUInt32(Packet, Body + 8));
                    Data[1].Add(BitConverter.ToUInt32(Packet, Body + 12));
                    break;
                case RawHIDInput.RIM_TYPEMOUSE:
                    if (Packet.Length < Body + 24)
                        break;
                    Data[2].Add(BitConverter.ToUInt16(Packet, Body));
                    Data[2].Add(BitConverter.ToUInt32(Packet, Body + 8));
                    Data[2].Add(BitConverter.ToInt32(Packet, Body + 12));
                    Data[2].Add(BitConverter.ToInt32(Packet, Body + 16));
                    Data[2].Add(BitConverter.ToUInt16(Packet, Body + 4));
                    Data[2].Add(BitConverter.ToUInt16(Packet, Body + 6));
                    Data[2].Add(BitConverter.ToUInt32(Packet, Body + 20));
                    break;
                case RawHIDInput.RIM_TYPEHID:
                    if (Packet.Length < Body + 8)
                        break;
                    int SizeHid = BitConverter.ToInt32(Packet, Body);
                    int Count = BitConverter.ToInt32(Packet, Body + 4);
                    byte[] Report = new byte[Math.Max(0, Math.Min(SizeHid * Count, Packet.Length - Body - 8))];
                    Array.Copy(Packet, Body + 8, Report, 0, Report.Length);
                    long Head = 0;
                    for (int i = Math.Min(5, Report.Length) - 1; i >= 0; i--)
                        Head = (Head << 8) | Report[i];
                    Data[3].Add(Head);
                    Data[3].Add(Report.Length > 2 ? Report[2] : 0);
                    Data[3].Add(SizeHid);
                    Data[3].Add(Count);
                    Data[3].Add(Report);
                    break;
            }
            return Data;
        }

        /// <summary>
        /// The slider step (1 to 57, that is 100 to 5700 DPI) of a level byte that the mouse
        /// stores, about 90 DPI a count. A byte that is no step's value throws.
        /// </summary>
        internal static int A95PathSliderValue(int Value)
        {
            if (Value < 0x01 || Value > 0x3F)
                throw new ArgumentOutOfRangeException("Value", Value, "no DPI step has this level byte");
            return (int)Math.Round(Value * 0.9, MidpointRounding.AwayFromZero);
        }
    }
}
