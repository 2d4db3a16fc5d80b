using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace MainPage
{
    /// <summary>
    /// The tray program's conversions, look-ups and firmware helpers.
    /// </summary>
    static partial class Functions
    {
        /// <summary>
        /// The level byte for a slider step (1 to 57): round(step × 100 / 90), so 57 gives 0x3F.
        /// </summary>
        internal static byte A95PathDPIValue(double Step)
        {
            return (byte)Math.Round(Step * 100 / 90, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The DPI text of a slider step: 16 gives "1600".
        /// </summary>
        internal static string PathDPIValue(double Step)
        {
            return (Math.Round(Step) * 100).ToString();
        }

        /// <summary>
        /// The text as it fits a combo item of Length characters: unchanged when it fits, else cut
        /// and ended with "...".
        /// </summary>
        internal static string SmallerString(string Text, int Length)
        {
            if (Text.Length <= Length)
                return Text;
            return Text.Substring(0, Length - 3) + "...";
        }

        /// <summary>
        /// The macro cached for that button of that profile (both counted from 0): [0] its name,
        /// [1] its repeat mode as a decimal number. Empty strings when nothing is cached.
        /// </summary>
        internal static string[] GetMacro(int Profile, int Button)
        {
            byte[] Data = ProfileMacro(Profile, Button);
            if (Data == null || Data.Length < 6 || Data.Length < 6 + Data[5])
                return new string[] { "", "" };
            return new string[] { Encoding.Unicode.GetString(Data, 6, Data[5]), Data[0].ToString() };
        }

        /// <summary>
        /// The macro bytes that the button dialogs keep for that button of that profile (both
        /// counted from 0) in EEPROMAddress.Profile{Profile + 1}Macro{Button + 1}; null when there
        /// is none.
        /// </summary>
        internal static byte[] ProfileMacro(int Profile, int Button)
        {
            System.Reflection.FieldInfo Field = typeof(EEPROM.EEPROMAddress).GetField("Profile" + (Profile + 1) + "Macro" + (Button + 1));
            return Field == null ? null : (byte[])Field.GetValue(null);
        }

        internal static string[] VENTUXSRunApp(int Profile, int Key, bool Run)
        {
            return RunApp("VENTUSX", Profile, Key, Run);
        }

        internal static string[] BLACKV2RunApp(int Profile, int Key, bool Run)
        {
            return RunApp("BLACK V2", Profile, Key, Run);
        }

        internal static string[] VENTUSRunApp(int Profile, int Key, bool returnV)
        {
            return RunApp("VENTUS", Profile, Key, returnV);
        }

        /// <summary>
        /// The program assigned to a button of a profile, as the button dialogs write it: [0] its
        /// path, [1] its name, "" where a value is missing. With Run true it is also started.
        /// </summary>
        private static string[] RunApp(string ModelName, int Profile, int Key, bool Run)
        {
            RegistryKey Regkey = Registry.CurrentUser.CreateSubKey("Software\\PridaRia\\GAMING MOUSE\\" + ModelName);
            string[] App = new string[2];
            App[0] = (Regkey.GetValue("Profile" + Profile + "Button" + Key + "App") ?? "").ToString();
            App[1] = (Regkey.GetValue("Profile" + Profile + "Button" + Key + "AppName") ?? "").ToString();
            Regkey.Close();
            try
            {
                if (Run && App[0] != "")
                    System.Diagnostics.Process.Start(App[0]);
            }
            catch (SystemException)
            {
            }
            return App;
        }

        /// <summary>
        /// Makes sure the ISP library is at Define.ISPDLL: when it is not in the current folder,
        /// Define.ISPDLL points at the copy beside the program.
        /// </summary>
        internal static void ISPDLLLoad()
        {
            if (File.Exists(Define.ISPDLL))
                return;
            string Beside = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(Define.ISPDLL));
            if (File.Exists(Beside))
                Define.ISPDLL = Beside;
        }

        /// <summary>
        /// One poll of a running update: [0] the library's last error code, [1] the percent done.
        /// </summary>
        internal static int[] SONIXISP()
        {
            return new int[] { UpdateFirmware.GetLastErrorCode(), UpdateFirmware.GetISPProcessPos() };
        }
    }
}
