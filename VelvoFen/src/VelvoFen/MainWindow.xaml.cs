/*
 * Drives a borderless on-screen display that reacts to raw input from three mouse models and to a
 * custom window message. Window_Loaded hooks WndProc into the window's message loop and registers
 * for raw input. WndProc reads each raw input record's device name and picks a handler by the
 * product and interface substrings in that name. Handlers either show a forward/back image or pass
 * the record to VENTUSXOSD, BLACKV2OSD or VENTUSOSD. Those decode a hex status word into DPI
 * digits, flash level, profile images, or a registry-stored program launch. Every display path
 * calls HiddenOSD first, makes GRID visible, and restarts the shared OSD timer, whose 4-second
 * tick hides GRID again.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;

namespace VelvoFen
{
    public partial class MainWindow
    {
        #region 內建函式
        /// <summary>
        /// Resets the display before a new image is shown, so at most one panel stays visible per
        /// event. It hides the five panels but leaves GRID alone, so each caller makes GRID visible
        /// itself afterwards.
        /// </summary>
        private void HiddenOSD()
        {
            //****視窗置頂****
            Topmost = false;
            // Flipping Topmost off and back on makes WPF re-apply the topmost state, which brings
            // the window back in front of windows that became topmost after it.
            Topmost = true;
            //****視窗置頂****

            FDPI.Visibility = Visibility.Hidden;
            NFDPI.Visibility = Visibility.Hidden;
            PollingG.Visibility = Visibility.Hidden;
            Profile.Visibility = Visibility.Hidden;
            BF.Visibility = Visibility.Hidden;
        }

        //Color
        SolidColorBrush Color1 = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));

        //Raw Input
        const uint RIDI_DEVICENAME = 0x20000007;
        /// <summary>
        /// Compared against the record type the code reads from Data[0][1] in WndProc: 0 selects
        /// the forward/back button path and 2 selects the per-model status handlers.
        /// </summary>
        const int M_ShowBackOrForward = 0;
        const int M_ShowFireOrDPI = 2;

        //抓取DPI圖片
        void PathDPIValuePic(Label Item, string D, Boolean isTH)
        {
            // Converts one digit character to an int and sets the matching digit image, 0.png to
            // 9.png, as the label background. Color1 is passed with every image. A value outside
            // 0–9 falls to default and leaves the label unchanged. A string that is not a decimal
            // number makes Convert.ToInt16 throw.
            switch (Convert.ToInt16(D))
            {
                case 0:
                    // When the caller marks this as the leading digit, a 0 clears the background
                    // instead of drawing a zero. For example, "0800" shows as a blank then 8, 0,
                    // 0. The break inside the if leaves the switch.
                    if (isTH)
                    {
                        Item.Background = null;
                        break;
                    }
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/0.png", UriKind.Absolute), Color1);
                    break;
                case 1:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/1.png", UriKind.Absolute), Color1);
                    break;
                case 2:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/2.png", UriKind.Absolute), Color1);
                    break;
                case 3:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/3.png", UriKind.Absolute), Color1);
                    break;
                case 4:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/4.png", UriKind.Absolute), Color1);
                    break;
                case 5:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/5.png", UriKind.Absolute), Color1);
                    break;
                case 6:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/6.png", UriKind.Absolute), Color1);
                    break;
                case 7:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/7.png", UriKind.Absolute), Color1);
                    break;
                case 8:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/8.png", UriKind.Absolute), Color1);
                    break;
                case 9:
                    MainPage.LabelSet.BackGround(Item, new Uri("pack://application:,,,/Resources/9.png", UriKind.Absolute), Color1);
                    break;
                // Unmatched values keep whatever image the label already had.
                default:
                    break;
            }
        }

        //讀取課必於
        string VENTUXSRunApp(int profile, int key, bool Run)
        {
            // Each CreateSubKey call opens the level if it already exists, so this chain makes
            // sure Software\PridaRia\GAMING MOUSE\VENTUSX exists before any read.
            RegistryKey regkey = Registry.CurrentUser;

            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.CreateSubKey("PridaRia");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.CreateSubKey("GAMING MOUSE");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            regkey = regkey.CreateSubKey("VENTUSX");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            // The last level is opened without the writable flag, because this method only reads
            // from it.
            regkey = regkey.OpenSubKey("VENTUSX");

            string app = "";
            // The value name joins both numbers; profile 2 and key 5 read "Profile2Button5App". If
            // the value is missing, app stays empty and nothing is launched.
            if (regkey.GetValue("Profile" + profile + "Button" + key + "App") != null)
            {
                app = regkey.GetValue("Profile" + profile + "Button" + key + "App").ToString();
                // Any SystemException from starting the stored path is swallowed, for example a
                // path that no longer exists. The stored path is still returned.
                try
                {
                    if (Run) System.Diagnostics.Process.Start(app);
                }
                catch (SystemException) { }
            }
            // Returns the stored path whether or not it was launched. The result is empty when no
            // value exists.
            return app;
        }
        /// <summary>
        /// Reads and optionally launches the program stored for one button under the BLACK V2
        /// registry key. The key chain is built the same way as in VENTUXSRunApp, but profile and
        /// button come packed in a single number.
        /// </summary>
        string BLACKV2RunApp(int profile, bool Run)
        {
            RegistryKey regkey = Registry.CurrentUser;

            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.CreateSubKey("PridaRia");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.CreateSubKey("GAMING MOUSE");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            regkey = regkey.CreateSubKey("BLACK V2");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            regkey = regkey.OpenSubKey("BLACK V2");

            string app = "";
            // Unpacks the combined number as (n − 128) split into groups of 11 buttons. For n =
            // 151: 151 − 128 = 23, key = 23 % 11 = 1, profile = 23 / 11 = 2, so the value read is
            // "Profile2Button1App".
            int key = (profile - 128) % 11;
            profile = (profile - 128) / 11;
            if (regkey.GetValue("Profile" + profile + "Button" + key + "App") != null)
            {
                app = regkey.GetValue("Profile" + profile + "Button" + key + "App").ToString();
                try
                {
                    if (Run) System.Diagnostics.Process.Start(app);
                }
                catch (SystemException) { }
            }
            return app;
        }
        /// <summary>
        /// Same lookup and launch as BLACKV2RunApp, but under the VENTUS registry key. It uses the
        /// same 128 offset and the same 11 buttons per profile.
        /// </summary>
        string VENTUSRunApp(int profile, bool Run)
        {
            RegistryKey regkey = Registry.CurrentUser;

            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.CreateSubKey("PridaRia");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.CreateSubKey("GAMING MOUSE");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            regkey = regkey.CreateSubKey("VENTUS");
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            regkey = regkey.OpenSubKey("VENTUS");

            string app = "";
            // For n = 140: 140 − 128 = 12, key = 12 % 11 = 1, profile = 12 / 11 = 1, so the value
            // read is "Profile1Button1App".
            int key = (profile - 128) % 11;
            profile = (profile - 128) / 11;
            if (regkey.GetValue("Profile" + profile + "Button" + key + "App") != null)
            {
                app = regkey.GetValue("Profile" + profile + "Button" + key + "App").ToString();
                try
                {
                    if (Run) System.Diagnostics.Process.Start(app);
                }
                catch (SystemException) { }
            }
            return app;
        }



        //VENTUS X OSD
        void VENTUSXOSD(ArrayList[] Data)
        {
            //FUNCTION
            HiddenOSD();
            // GRID must be made visible after HiddenOSD, because GRID holds every panel. The
            // matching branch below then shows only its own panel.
            GRID.Visibility = Visibility.Visible;

            // Formats the status word as at least 10 uppercase hex digits. Characters 0–1 hold the
            // next DPI level, 2–3 the current level, 4–5 the flash level, profile or button, and
            // the last four a tag that picks the branch.
            string D = string.Format("{0:X10}", Data[3][0]);
            // A longer value keeps only its last 10 digits, so the fixed positions below stay
            // valid.
            if (D.Length > 10) D = D.Substring(D.Length - 10, 10);

            // With tag "A303", D = "030201A303" gives current level 0x02, next level 0x03 and
            // flash field "01". Each level goes through A95PathSliderValue and is multiplied by
            // 100.
            if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "A303")
            {
                //DPI    第3~4位是Current DPI Level  第1~2位是Next DPI Level
                string temp = (MainPage.Functions.A95PathSliderValue(Convert.ToInt32(D.Substring(2, 2), 16)) * 100).ToString();
                int zero = 0;
                // Left-pads with zeros to exactly four characters, so the four digit labels can
                // index 0–3. A result of 800 becomes "0800".
                while (temp.Length < 4)
                {
                    temp = "0" + temp;
                    zero += 1;
                }
                string temp_next = (MainPage.Functions.A95PathSliderValue(Convert.ToInt32(D.Substring(0, 2), 16)) * 100).ToString();
                int zero_next = 0;
                while (temp_next.Length < 4)
                {
                    temp_next = "0" + temp_next;
                    zero_next += 1;
                }
                // The values are compared as numbers, not as padded strings. When current equals
                // next, one DPI value is shown in FDPI; otherwise current and next are shown side
                // by side in NFDPI.
                if (Convert.ToInt32(temp) == Convert.ToInt32(temp_next))
                {
                    //Update Flash level
                    string flodat = D.Substring(4, 2);
                    // Characters 4–5 are parsed as a decimal number. Values 0–3 pick FLV1 to FLV4;
                    // any other value keeps the previous flash image.
                    switch (Convert.ToInt16(flodat))
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV4.png", UriKind.Absolute), Color1);
                            break;
                    }

                    FDPI.Visibility = Visibility.Visible;
                    // Only the first digit label gets isTH = true, so only a leading zero is
                    // blanked.
                    PathDPIValuePic(FD1, temp.Substring(0, 1), true);
                    PathDPIValuePic(FD2, temp.Substring(1, 1), false);
                    PathDPIValuePic(FD3, temp.Substring(2, 1), false);
                    PathDPIValuePic(FD4, temp.Substring(3, 1), false);
                }
                else
                {
                    //Update Flash level
                    string flodat = D.Substring(4, 2);
                    switch (Convert.ToInt16(flodat))
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV4.png", UriKind.Absolute), Color1);
                            break;
                    }

                    // The XFD labels show the current DPI and the YFD labels show the next DPI.
                    // Each row blanks only its own leading zero.
                    NFDPI.Visibility = Visibility.Visible;
                    PathDPIValuePic(XFD1, temp.Substring(0, 1), true);
                    PathDPIValuePic(XFD2, temp.Substring(1, 1), false);
                    PathDPIValuePic(XFD3, temp.Substring(2, 1), false);
                    PathDPIValuePic(XFD4, temp.Substring(3, 1), false);

                    PathDPIValuePic(YFD1, temp_next.Substring(0, 1), true);
                    PathDPIValuePic(YFD2, temp_next.Substring(1, 1), false);
                    PathDPIValuePic(YFD3, temp_next.Substring(2, 1), false);
                    PathDPIValuePic(YFD4, temp_next.Substring(3, 1), false);
                }
            }
            else //profile 切換
                if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "A203")
                {
                    //Profile
                    Profile.Visibility = Visibility.Visible;
                    // Profile numbers 0–4, read from characters 4–5 as decimal, map to P1 to P5.
                    // Other values leave the panel visible with its previous image.
                    int profileint = Convert.ToInt32(D.Substring(4, 2));
                    switch (profileint)
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P4.png", UriKind.Absolute), Color1);
                            break;
                        case 4:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P5.png", UriKind.Absolute), Color1);
                            break;
                    }
                }
                else //Fn快捷鍵
                    if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "A503")
                    {
                        // Characters 4–5 give the profile and characters 2–3 the button, both read
                        // as decimal. The program stored for that pair is launched.
                        VENTUXSRunApp(Convert.ToInt32(D.Substring(4, 2)), Convert.ToInt32(D.Substring(2, 2)), true);
                    }
        }

        //BLACK V2 OSD
        void BLACKV2OSD(ArrayList[] Data)
        {
            //FUNCTION
            HiddenOSD();
            // Same display flow as VENTUSXOSD, with different tags and field positions.
            GRID.Visibility = Visibility.Visible;

            string D = string.Format("{0:X10}", Data[3][0]);
            if (D.Length > 10) D = D.Substring(D.Length - 10, 10);

            // This model tags DPI records "02A4". The level bytes sit at the same positions as in
            // VENTUSXOSD.
            if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "02A4")
            {
                //DPI    第3~4位是Current DPI Level  第1~2位是Next DPI Level
                string temp = (MainPage.Functions.A95PathSliderValue(Convert.ToInt32(D.Substring(2, 2), 16)) * 100).ToString();
                int zero = 0;
                while (temp.Length < 4)
                {
                    temp = "0" + temp;
                    zero += 1;
                }
                string temp_next = (MainPage.Functions.A95PathSliderValue(Convert.ToInt32(D.Substring(0, 2), 16)) * 100).ToString();
                int zero_next = 0;
                while (temp_next.Length < 4)
                {
                    temp_next = "0" + temp_next;
                    zero_next += 1;
                }
                if (Convert.ToInt32(temp) == Convert.ToInt32(temp_next))
                {
                    //Update Flash level
                    string flodat = D.Substring(5, 1);
                    // In the equal-DPI case, the flash level is the single character at index 5.
                    // In the unequal case below, both characters at 4–5 are read instead.
                    switch (Convert.ToInt16(flodat))
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV4.png", UriKind.Absolute), Color1);
                            break;
                    }

                    FDPI.Visibility = Visibility.Visible;
                    PathDPIValuePic(FD1, temp.Substring(0, 1), true);
                    PathDPIValuePic(FD2, temp.Substring(1, 1), false);
                    PathDPIValuePic(FD3, temp.Substring(2, 1), false);
                    PathDPIValuePic(FD4, temp.Substring(3, 1), false);
                }
                else
                {
                    //Update Flash level
                    string flodat = D.Substring(4, 2);
                    // Characters 4–5 are read as decimal; "02" and "2" both give case 2 here.
                    switch (Convert.ToInt16(flodat))
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV4.png", UriKind.Absolute), Color1);
                            break;
                    }

                    NFDPI.Visibility = Visibility.Visible;
                    PathDPIValuePic(XFD1, temp.Substring(0, 1), true);
                    PathDPIValuePic(XFD2, temp.Substring(1, 1), false);
                    PathDPIValuePic(XFD3, temp.Substring(2, 1), false);
                    PathDPIValuePic(XFD4, temp.Substring(3, 1), false);

                    PathDPIValuePic(YFD1, temp_next.Substring(0, 1), true);
                    PathDPIValuePic(YFD2, temp_next.Substring(1, 1), false);
                    PathDPIValuePic(YFD3, temp_next.Substring(2, 1), false);
                    PathDPIValuePic(YFD4, temp_next.Substring(3, 1), false);

                }
            }
            else //profile 切換
                if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "01A4")
                {
                    //Profile
                    Profile.Visibility = Visibility.Visible;
                    // The profile number is the single character at index 4, so only 0–9 can be
                    // read and 0–4 have images.
                    int profileint = Convert.ToInt32(D.Substring(4, 1));
                    switch (profileint)
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P4.png", UriKind.Absolute), Color1);
                            break;
                        case 4:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P5.png", UriKind.Absolute), Color1);
                            break;
                    }
                }
                else //Fn快捷鍵
                    if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "00A4")
                    {
                        // The launch number comes from Data[3][1], not from the hex word.
                        // BLACKV2RunApp subtracts 128 and splits it into profile and button.
                        BLACKV2RunApp(Convert.ToInt32(Data[3][1].ToString()), true);
                    }
        }

        //VENTUS OSD
        void VENTUSOSD(ArrayList[] Data)
        {
            //FUNCTION
            HiddenOSD();
            // Uses the same tags and field positions as BLACKV2OSD. Launches go through
            // VENTUSRunApp, which reads the VENTUS registry key.
            GRID.Visibility = Visibility.Visible;

            string D = string.Format("{0:X10}", Data[3][0]);
            if (D.Length > 10) D = D.Substring(D.Length - 10, 10);

            // "02A4" marks a DPI record for this model as well.
            if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "02A4")
            {
                //DPI    第3~4位是Current DPI Level  第1~2位是Next DPI Level
                string temp = (MainPage.Functions.A95PathSliderValue(Convert.ToInt32(D.Substring(2, 2), 16)) * 100).ToString();
                int zero = 0;
                while (temp.Length < 4)
                {
                    temp = "0" + temp;
                    zero += 1;
                }
                string temp_next = (MainPage.Functions.A95PathSliderValue(Convert.ToInt32(D.Substring(0, 2), 16)) * 100).ToString();
                int zero_next = 0;
                while (temp_next.Length < 4)
                {
                    temp_next = "0" + temp_next;
                    zero_next += 1;
                }
                if (Convert.ToInt32(temp) == Convert.ToInt32(temp_next))
                {
                    //Update Flash level
                    string flodat = D.Substring(5, 1);
                    switch (Convert.ToInt16(flodat))
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(FLV, new Uri("pack://application:,,,/Resources/FLV4.png", UriKind.Absolute), Color1);
                            break;
                    }

                    FDPI.Visibility = Visibility.Visible;
                    PathDPIValuePic(FD1, temp.Substring(0, 1), true);
                    PathDPIValuePic(FD2, temp.Substring(1, 1), false);
                    PathDPIValuePic(FD3, temp.Substring(2, 1), false);
                    PathDPIValuePic(FD4, temp.Substring(3, 1), false);
                }
                else
                {
                    //Update Flash level
                    string flodat = D.Substring(4, 2);
                    switch (Convert.ToInt16(flodat))
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(NFLV, new Uri("pack://application:,,,/Resources/NFLV4.png", UriKind.Absolute), Color1);
                            break;
                    }

                    NFDPI.Visibility = Visibility.Visible;
                    PathDPIValuePic(XFD1, temp.Substring(0, 1), true);
                    PathDPIValuePic(XFD2, temp.Substring(1, 1), false);
                    PathDPIValuePic(XFD3, temp.Substring(2, 1), false);
                    PathDPIValuePic(XFD4, temp.Substring(3, 1), false);

                    PathDPIValuePic(YFD1, temp_next.Substring(0, 1), true);
                    PathDPIValuePic(YFD2, temp_next.Substring(1, 1), false);
                    PathDPIValuePic(YFD3, temp_next.Substring(2, 1), false);
                    PathDPIValuePic(YFD4, temp_next.Substring(3, 1), false);

                }
            }
            else //profile 切換
                if (D.Length>4&&D.Substring(D.Length - 4, 4) == "01A4")
            {
                //Profile
                Profile.Visibility = Visibility.Visible;
                int profileint = Convert.ToInt32(D.Substring(4, 1));
                    switch (profileint)
                    {
                        case 0:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P1.png", UriKind.Absolute), Color1);
                            break;
                        case 1:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P2.png", UriKind.Absolute), Color1);
                            break;
                        case 2:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P3.png", UriKind.Absolute), Color1);
                            break;
                        case 3:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P4.png", UriKind.Absolute), Color1);
                            break;
                        case 4:
                            MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P5.png", UriKind.Absolute), Color1);
                            break;
                    }
            }
            else //Fn快捷鍵
                if (D.Length > 4 && D.Substring(D.Length - 4, 4) == "00A4")
            {
                    // Passes Data[3][1] to VENTUSRunApp, which splits it into profile and button
                    // after subtracting 128.
                    VENTUSRunApp(Convert.ToInt32(Data[3][1].ToString()), true);
            }
        }

        //Hook Windows
        IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //從TRAY控制項送訊號過來
            if (Msg == 0xFFFF)
            {
                // For this message, wParam carries a zero-based profile index. Values 0–9 map to
                // P1 to P10; other values leave the previous image.
                HiddenOSD();
                switch ((int)wParam)
                {
                    case 0:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P1.png", UriKind.Absolute), Color1);
                        break;
                    case 1:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P2.png", UriKind.Absolute), Color1);
                        break;
                    case 2:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P3.png", UriKind.Absolute), Color1);
                        break;
                    case 3:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P4.png", UriKind.Absolute), Color1);
                        break;
                    case 4:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P5.png", UriKind.Absolute), Color1);
                        break;
                    case 5:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P6.png", UriKind.Absolute), Color1);
                        break;
                    case 6:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P7.png", UriKind.Absolute), Color1);
                        break;
                    case 7:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P8.png", UriKind.Absolute), Color1);
                        break;
                    case 8:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P9.png", UriKind.Absolute), Color1);
                        break;
                    case 9:
                        MainPage.LabelSet.BackGround(Profile, new Uri("pack://application:,,,/Resources/P10.png", UriKind.Absolute), Color1);
                        break;
                }


                // GRID and the Profile panel are shown only after the image is set. Stop then
                // Start restarts the 4-second countdown, so a quick second message keeps the
                // display up for another full interval.
                GRID.Visibility = Visibility.Visible;
                Profile.Visibility = Visibility.Visible;
                OSD.Stop();
                OSD.Start();

            }

            // Checked independently of the message above. Only this message value is treated as a
            // raw input notification whose lParam is handed to GetRawData.
            if (Msg == 0xFF)
            {
                //Raw Hid
                ArrayList[] Data = MainPage.Functions.GetRawData(lParam);   //data=mouse data

                // Win32 two-call pattern: the first call, with a null buffer, only writes the
                // needed size into pcbSize. The second call fills a buffer of that size.
                uint pcbSize = 0;
                MainPage.RawHIDInput.GetRawInputDeviceInfo(((IntPtr)Data[0][2]), RIDI_DEVICENAME, IntPtr.Zero, ref pcbSize);
                // Unmanaged memory is allocated for the name and freed right after it has been
                // copied into a managed string.
                IntPtr pData = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)pcbSize);
                MainPage.RawHIDInput.GetRawInputDeviceInfo(((IntPtr)Data[0][2]), RIDI_DEVICENAME, pData, ref pcbSize);
                string sDevName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pData);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pData);
                // Uppercasing makes the substring checks below independent of the case used in the
                // device path.
                sDevName = sDevName.ToUpper();

                // Each model is matched by both its vendor and its product substring. The three
                // checks are separate ifs, so a name matching two of them would run both handlers.
                if (sDevName.Contains("PID_1007") && sDevName.Contains("VID_264A")) //VENTUS X
                {
                    // The record type chooses between the button path and the status path. Other
                    // types fall through and nothing is shown.
                    switch (Convert.ToInt32(Data[0][1])) //Type
                    {
                        //Mouse Data
                        case M_ShowBackOrForward:
                            // Renders Data[2][4] as binary, left-padded to 10 digits. Index 1 is
                            // the 256 bit (forward) and index 3 is the 64 bit (back). A value of
                            // 256 gives "0100000000" and shows Forward.png; 64 gives "0001000000"
                            // and shows Backward.png.
                            string injectkey = Convert.ToString(Convert.ToInt32(Data[2][4]), 2);
                            int zero = 0;
                            while (injectkey.Length < 10)
                            {
                                injectkey = "0" + injectkey;
                                zero += 1;
                            }

                            //按forward
                            if (injectkey.Substring(1, 1) == "1")
                            {
                                HiddenOSD();
                                GRID.Visibility = Visibility.Visible;
                                BF.Visibility = Visibility.Visible;
                                MainPage.LabelSet.BackGround(BF, new Uri("pack://application:,,,/Resources/Forward.png", UriKind.Absolute), Color1);
                                OSD.Stop();
                                OSD.Start();
                            }

                            //按backward
                            else if (injectkey.Substring(3, 1) == "1")
                            {
                                HiddenOSD();
                                GRID.Visibility = Visibility.Visible;
                                BF.Visibility = Visibility.Visible;
                                MainPage.LabelSet.BackGround(BF, new Uri("pack://application:,,,/Resources/Backward.png", UriKind.Absolute), Color1);
                                OSD.Stop();
                                OSD.Start();
                            }
                            // When neither bit is set, the display is not touched, so any image
                            // already showing stays until the timer hides it.
                            break;
                        case M_ShowFireOrDPI:
                            //VENTUS X DATA
                            if (sDevName.Contains("MI_01&COL03"))
                            {
                                // Only records whose device path contains interface 01, collection
                                // 03 reach the status decoder. Other HID collections of the same
                                // mouse are ignored.
                                VENTUSXOSD(Data);
                                // Restarts the countdown after the handler has changed the
                                // display. A handler that only launched a program still shows an
                                // empty GRID until the tick.
                                OSD.Stop(); OSD.Start();
                            }
                            break;
                    }
                }

                // Same handling for product 1006. Status records go to BLACKV2OSD.
                if (sDevName.Contains("PID_1006") && sDevName.Contains("VID_264A")) //BLACK V2
                {
                    switch (Convert.ToInt32(Data[0][1])) //Type
                    {
                        //Mouse Data
                        case M_ShowBackOrForward:
                            string injectkey = Convert.ToString(Convert.ToInt32(Data[2][4]), 2);
                            int zero = 0;
                            while (injectkey.Length < 10)
                            {
                                injectkey = "0" + injectkey;
                                zero += 1;
                            }

                            //按forward
                            if (injectkey.Substring(1, 1) == "1")
                            {
                                HiddenOSD();
                                GRID.Visibility = Visibility.Visible;
                                BF.Visibility = Visibility.Visible;
                                MainPage.LabelSet.BackGround(BF, new Uri("pack://application:,,,/Resources/Forward.png", UriKind.Absolute), Color1);
                                OSD.Stop();
                                OSD.Start();
                            }

                            //按backward
                            else if (injectkey.Substring(3, 1) == "1")
                            {
                                HiddenOSD();
                                GRID.Visibility = Visibility.Visible;
                                BF.Visibility = Visibility.Visible;
                                MainPage.LabelSet.BackGround(BF, new Uri("pack://application:,,,/Resources/Backward.png", UriKind.Absolute), Color1);
                                OSD.Stop();
                                OSD.Start();
                            }
                            break;
                        case M_ShowFireOrDPI:
                            //BLACK V2 DATA
                            if (sDevName.Contains("MI_01&COL03"))
                            {
                                BLACKV2OSD(Data);
                                OSD.Stop(); OSD.Start();
                            }
                            break;
                    }
                }

                // Same handling for product 1004. Status records go to VENTUSOSD.
                if (sDevName.Contains("PID_1004") && sDevName.Contains("VID_264A")) //VENTUS
                {
                    switch (Convert.ToInt32(Data[0][1])) //Type
                    {
                        //Mouse Data
                        case M_ShowBackOrForward:
                            string injectkey = Convert.ToString(Convert.ToInt32(Data[2][4]), 2);
                            int zero = 0;
                            while (injectkey.Length < 10)
                            {
                                injectkey = "0" + injectkey;
                                zero += 1;
                            }

                            //按forward
                            if (injectkey.Substring(1, 1) == "1")
                            {
                                HiddenOSD();
                                GRID.Visibility = Visibility.Visible;
                                BF.Visibility = Visibility.Visible;
                                MainPage.LabelSet.BackGround(BF, new Uri("pack://application:,,,/Resources/Forward.png", UriKind.Absolute), Color1);
                                OSD.Stop();
                                OSD.Start();
                            }

                            //按backward
                            else if (injectkey.Substring(3, 1) == "1")
                            {
                                HiddenOSD();
                                GRID.Visibility = Visibility.Visible;
                                BF.Visibility = Visibility.Visible;
                                MainPage.LabelSet.BackGround(BF, new Uri("pack://application:,,,/Resources/Backward.png", UriKind.Absolute), Color1);
                                OSD.Stop();
                                OSD.Start();
                            }
                            break;
                        case M_ShowFireOrDPI:
                            //VENTUS DATA
                            if (sDevName.Contains("MI_01&COL03"))
                            {
                                VENTUSOSD(Data);
                                OSD.Stop(); OSD.Start();
                            }
                            break;
                    }
                }


            }


            // Returns zero without setting handled, so every message, including the two custom
            // ones, still reaches WPF's own processing.
            return IntPtr.Zero;
        }

        //DispatcherTimer
        DispatcherTimer OSD = new DispatcherTimer();
        /// <summary>
        /// Must run before any input arrives; without the Tick subscription, GRID would stay
        /// visible after the first event. The 4-second interval is the display time of every image.
        /// </summary>
        void SetWinFormControl()
        {
            OSD.Interval = new TimeSpan(0, 0, 0, 4, 0);
            OSD.Tick += OSD_Tick;
        }
        void OSD_Tick(object sender, EventArgs e)
        {
            // Stops the timer so it fires once per Start. It hides GRID only, and the panels
            // inside keep their state until the next HiddenOSD.
            OSD.Stop();
            GRID.Visibility = System.Windows.Visibility.Hidden;
        }
        #endregion

        #region 建構式
        /// <summary>
        /// Builds the XAML content and then refuses to run as a second copy.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            //*******檢查是否已經開啟過程式*******
            Process currentProcess = Process.GetCurrentProcess();
            // Counts processes sharing this executable's process name. The current one is
            // included, so more than one means another copy is already running.
            Process[] processCollection = Process.GetProcessesByName(currentProcess.ProcessName);
            if (processCollection.Length > 1)
            {
                // Requests application shutdown and skips the remaining constructor code.
                // Window_Loaded is where the hook and registry setup happen.
                Application.Current.Shutdown(); return;
            }
            //*******檢查是否已經開啟過程式*******
        }
        #endregion


        #region 事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Initial
            SetWinFormControl();

            //HOOK連結
            IntPtr mHandle = new WindowInteropHelper(this).Handle;
            // The hook is attached before raw input registration, so the first input notification
            // already finds WndProc in place.
            HwndSource.FromHwnd(mHandle).AddHook(WndProc);
            // Registers this window handle as the raw input target; the resulting notifications
            // are handled by WndProc.
            MainPage.Functions.RegRawInput(mHandle);

            //視窗隱藏
            MainPage.NativeMethods.SetWindowLong(mHandle, -20, 0x800A0u); //工具列模式，防止點到視窗 (WS_EX_LAYERED | WS_EX_TOOLWINDOW | WS_EX_TRANSPARENT)

            //視窗位置
            Top *= 2; //向上

            //OSD 資源
            RegistryKey regkey = Registry.CurrentUser;
            // Creates Software\PridaRia\GAMING MOUSE if missing before reopening it writable to
            // store the handle.
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.CreateSubKey("PridaRia");

            // Each level is reopened from the root with write access, because CreateSubKey's
            // returned key is discarded when regkey is reassigned.
            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.CreateSubKey("GAMING MOUSE");

            regkey = Registry.CurrentUser;
            regkey = regkey.OpenSubKey("Software", true);
            regkey = regkey.OpenSubKey("PridaRia", true);
            regkey = regkey.OpenSubKey("GAMING MOUSE", true);
            // Stores the window handle as a value under the shared key, so other code that reads
            // this value can find this window. RegistryKey.SetValue stores an IntPtr by its string
            // form.
            regkey.SetValue("OSDHandle", mHandle);
        }

        /// <summary>
        /// Blocks Alt+F4 so the user cannot close the display window from the keyboard.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // WPF reports Alt combinations as Key.System, with the real key in SystemKey.
            if (e.Key == Key.System && e.SystemKey == Key.F4)
            {
                // Marking the event handled stops the default Alt+F4 close.
                e.Handled = true;
            }
        }
        #endregion
    }
}
