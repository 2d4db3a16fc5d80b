using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace MainPage
{
    /// <summary>
    /// The steps of the macro being edited, the key table, the step encodings of the macro files
    /// and the keyboard recorder. A key code is the key's HID usage id in 7 bits, with the
    /// modifiers at 0x70..0x77; bit 7 set means the key is released.
    /// </summary>
    static class Macro
    {
        /// <summary>
        /// One macro step as MacroListView shows it. No is null for anything that is not a key
        /// event.
        /// </summary>
        public class Macrox
        {
            public string No { get; set; }
            public string Button { get; set; }
            public string Action { get; set; }
            public string Delay { get; set; }
        }

        internal static List<Macrox> MacroList = new List<Macrox>();

        private static readonly string[] KeyName = new string[0x80];
        private static readonly byte[] KeyVKey = new byte[0x80];

        private static int RecordNo = 1;
        private static bool Recording = false;
        private static Stopwatch LastKey = null;

        static Macro()
        {
            for (int i = 0; i < 26; i++)
                SetKey((byte)(0x04 + i), ((char)('A' + i)).ToString(), (byte)(0x41 + i));
            for (int i = 0; i < 9; i++)
                SetKey((byte)(0x1E + i), (i + 1).ToString(), (byte)(0x31 + i));
            SetKey(0x27, "0", 0x30);
            SetKey(0x28, "Enter", 0x0D);
            SetKey(0x29, "Esc", 0x1B);
            SetKey(0x2A, "Backspace", 0x08);
            SetKey(0x2B, "Tab", 0x09);
            SetKey(0x2C, "Space", 0x20);
            SetKey(0x2D, "-", 0xBD);
            SetKey(0x2E, "=", 0xBB);
            SetKey(0x2F, "[", 0xDB);
            SetKey(0x30, "]", 0xDD);
            SetKey(0x31, "\\", 0xDC);
            SetKey(0x33, ";", 0xBA);
            SetKey(0x34, "'", 0xDE);
            SetKey(0x35, "`", 0xC0);
            SetKey(0x36, ",", 0xBC);
            SetKey(0x37, ".", 0xBE);
            SetKey(0x38, "/", 0xBF);
            SetKey(0x39, "Caps Lock", 0x14);
            for (int i = 0; i < 12; i++)
                SetKey((byte)(0x3A + i), "F" + (i + 1), (byte)(0x70 + i));
            SetKey(0x46, "Print Screen", 0x2C);
            SetKey(0x47, "Scroll Lock", 0x91);
            SetKey(0x48, "Pause", 0x13);
            SetKey(0x49, "Insert", 0x2D);
            SetKey(0x4A, "Home", 0x24);
            SetKey(0x4B, "Page Up", 0x21);
            SetKey(0x4C, "Delete", 0x2E);
            SetKey(0x4D, "End", 0x23);
            SetKey(0x4E, "Page Down", 0x22);
            SetKey(0x4F, "Right", 0x27);
            SetKey(0x50, "Left", 0x25);
            SetKey(0x51, "Down", 0x28);
            SetKey(0x52, "Up", 0x26);
            SetKey(0x53, "Num Lock", 0x90);
            SetKey(0x54, "Num /", 0x6F);
            SetKey(0x55, "Num *", 0x6A);
            SetKey(0x56, "Num -", 0x6D);
            SetKey(0x57, "Num +", 0x6B);
            // Num Enter shares VK_RETURN with Enter; RecordMacro tells them apart by the E0 flag
            // and looks it up under 0x0E, a virtual-key code that Windows leaves unassigned.
            SetKey(0x58, "Num Enter", 0x0E);
            for (int i = 0; i < 9; i++)
                SetKey((byte)(0x59 + i), "Num " + (i + 1), (byte)(0x61 + i));
            SetKey(0x62, "Num 0", 0x60);
            SetKey(0x63, "Num .", 0x6E);
            SetKey(0x65, "Menu", 0x5D);
            SetKey(0x70, "L-Ctrl", 0xA2);
            SetKey(0x71, "L-Shift", 0xA0);
            SetKey(0x72, "L-Alt", 0xA4);
            SetKey(0x73, "L-Win", 0x5B);
            SetKey(0x74, "R-Ctrl", 0xA3);
            SetKey(0x75, "R-Shift", 0xA1);
            SetKey(0x76, "R-Alt", 0xA5);
            SetKey(0x77, "R-Win", 0x5C);
        }

        private static void SetKey(byte Code, string Name, byte VKey)
        {
            KeyName[Code] = Name;
            KeyVKey[Code] = VKey;
        }

        /// <summary>
        /// [0] is the name of the key with this code; bit 7 (release) is ignored. An unknown code
        /// gives an empty name.
        /// </summary>
        internal static string[] GetKeyData(byte Code)
        {
            return new string[] { KeyName[Code & 0x7F] ?? "" };
        }

        /// <summary>
        /// The code of the named key, with bit 7 set when Action is Language.S76 (release). An
        /// unknown name gives 0.
        /// </summary>
        internal static byte GetKeyScanCode(string Button, string Action)
        {
            int Code = Array.IndexOf(KeyName, Button);
            if (Code < 0)
                return 0;
            return (byte)(Action == Language.S76 ? Code | 0x80 : Code);
        }

        /// <summary>
        /// A 4-byte VENTUS X step (code, kind, delay low byte, delay high byte) back into a step;
        /// the delay counts Unit milliseconds.
        /// </summary>
        internal static Macrox GetMacroxData(byte Code, byte Kind, byte DelayLow, byte DelayHigh, int No, int Unit = 10)
        {
            return KeyStep(Code, No, (DelayLow + DelayHigh * 256) * Unit);
        }

        /// <summary>
        /// A 3-byte BLACK V2 / VENTUS step (code, kind, delay) back into a step; the delay counts
        /// Unit milliseconds.
        /// </summary>
        internal static Macrox GetSonixMacroxData(byte Code, byte Kind, byte Delay, int No, int Unit = 20)
        {
            return KeyStep(Code, No, Delay * Unit);
        }

        private static Macrox KeyStep(byte Code, int No, int Delay)
        {
            Macrox Step = new Macrox();
            Step.No = No.ToString();
            Step.Button = GetKeyData(Code)[0];
            Step.Action = (Code & 0x80) != 0 ? Language.S76 : Language.S75;
            Step.Delay = Delay + "ms";
            return Step;
        }

        /// <summary>
        /// The step for the key press or release in a WM_INPUT message: the key's name, S75 or
        /// S76, and the milliseconds since the previous key event. Anything else gives a step
        /// whose No is null.
        /// </summary>
        internal static Macrox RecordMacro(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg != RawHIDInput.WM_INPUT)
                return new Macrox();
            return RecordKey(Functions.GetRawData(lParam));
        }

        /// <summary>
        /// The step for a packet split by Functions.GetRawData.
        /// </summary>
        internal static Macrox RecordKey(ArrayList[] Data)
        {
            Macrox Step = new Macrox();
            if (Convert.ToInt32(Data[0][1]) != RawHIDInput.RIM_TYPEKEYBOARD || Data[1].Count < 4)
                return Step;
            int MakeCode = Convert.ToInt32(Data[1][0]);
            int Flags = Convert.ToInt32(Data[1][1]);
            int VKey = Convert.ToInt32(Data[1][3]);
            // RI_KEY_E0 marks the right-hand Ctrl and Alt and the keypad's Enter.
            bool E0 = (Flags & 0x02) != 0;
            if (VKey == 0x10)
                VKey = MakeCode == 0x36 ? 0xA1 : 0xA0;
            else if (VKey == 0x11)
                VKey = E0 ? 0xA3 : 0xA2;
            else if (VKey == 0x12)
                VKey = E0 ? 0xA5 : 0xA4;
            else if (VKey == 0x0D && E0)
                VKey = 0x0E;
            int Code = Array.IndexOf(KeyVKey, (byte)VKey);
            if (VKey == 0 || Code < 0)
                return Step;
            int Delay = 0;
            if (LastKey != null)
                Delay = (int)LastKey.ElapsedMilliseconds;
            LastKey = Stopwatch.StartNew();
            Step.No = RecordNo.ToString();
            if (Recording)
                RecordNo++;
            Step.Button = KeyName[Code];
            // RI_KEY_BREAK marks a release.
            Step.Action = (Flags & 0x01) != 0 ? Language.S76 : Language.S75;
            Step.Delay = Delay.ToString();
            return Step;
        }

        /// <summary>
        /// Numbers the recorded steps from FirstNo and times the first one from now.
        /// </summary>
        internal static void StartRecord(int FirstNo)
        {
            RecordNo = FirstNo;
            Recording = true;
            LastKey = Stopwatch.StartNew();
        }

        internal static void StopRecord()
        {
            Recording = false;
            LastKey = null;
        }

        /// <summary>
        /// Clears the recorder: numbering from 1, no previous key to time from.
        /// </summary>
        internal static void initKeyDatax()
        {
            RecordNo = 1;
            Recording = false;
            LastKey = null;
        }
    }
}
