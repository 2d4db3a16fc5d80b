/*
 * Edits one mouse profile held as a byte array: X and Y sensitivity for each of four stages, the
 * stage count, polling choice and active stage packed into byte 0, and a lift-off value in byte
 * 69. The constructor copies the given bytes into a working copy (BProfileData) and an applied
 * copy (BProfileRawData), and UI handlers change only the working copy. Apply sends bytes that
 * differ from the applied copy. OK sends bytes that differ from EEPROM.EEPROMAddress.ProfileData
 * and stores them there, and Cancel restores from that stored copy. Once loaded, the window hooks
 * raw input, so a stage or profile switch made on the device is mirrored into the window. The
 * windowisactive flag stops slider and text handlers from writing back while the code itself
 * refreshes the controls.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace PritaTix.WindowControl.FBLACKV2
{
    public partial class Performace : Window
    {
        /// <summary>
        /// Working copy of the profile bytes. Every UI handler writes here, and nothing reaches the
        /// device until Apply, OK or Cancel. Byte 0 is read as an 8-character binary string:
        /// characters 0-2 hold the stage count, 3-4 the polling choice and 6-7 the active stage,
        /// and character 5 is always carried through unchanged.
        /// </summary>
        private byte[] BProfileData;
        /// <summary>
        /// Copy of the bytes as last sent by Apply, starting equal to the opening values. Apply
        /// compares against it, so each press sends only bytes edited since the previous press. The
        /// raw-input stage switch also updates byte 0 here, so the device's own change is not sent
        /// back to it.
        /// </summary>
        private byte[] BProfileRawData;
        /// <summary>
        /// Gate for the slider, text and link handlers. While it is false, slider changes are
        /// ignored, and text edits and link toggles do not move any slider. UpdateDPIUIValue and
        /// D1_MouseLeftButtonUp clear it while they toggle LinkB2, then set it again before loading
        /// slider values.
        /// </summary>
        private bool windowisactive;

        /// <summary>
        /// Fills every label and tooltip from the current MainPage.Language table. It only sets
        /// text, so it can run before any profile data exists.
        /// </summary>
        private void PathUIString()
        {
            LIF.Content = MainPage.Language.Text195;
            Poll.Content = MainPage.Language.Text196;
            Fine.Content = MainPage.Language.Text197;
            Low.Content = MainPage.Language.Text198;
            High.Content = MainPage.Language.Text199;
            WarningL.Content = MainPage.Language.Text166;
            LEVEL.Content = MainPage.Language.Text194;
            L1.Content = MainPage.Language.Text189;
            L2.Content = MainPage.Language.Text190;
            L3.Content = MainPage.Language.Text191;
            L4.Content = MainPage.Language.Text192;
            ENXY.Content = MainPage.Language.Text074;
            LinkB2.ToolTip = MainPage.Language.Text074;
            ApplyB.Content = MainPage.Language.Text068;
            ApplyB.ToolTip = MainPage.Language.Text068;
            CancelB.Content = MainPage.Language.Text161;
            CancelB.ToolTip = MainPage.Language.Text161;
            OKB.Content = MainPage.Language.Text067;
            OKB.ToolTip = MainPage.Language.Text067;
            P1000.ToolTip = MainPage.Language.Text078;
            P500.ToolTip = MainPage.Language.Text077;
            P250.ToolTip = MainPage.Language.Text076;
            P125.ToolTip = MainPage.Language.Text075;
        }
        //視窗移動座標//
        private Point WindowMouseXY = new Point(0, 0);
        //設定項目字體顏色//
        SolidColorBrush Color1 = new SolidColorBrush(
            Color.FromRgb(0xFF, 0xFF, 0xFF));

        //主視窗初始化區塊//
        public Performace(byte[] Data)
        {
            //初始化XAML元件//
            this.InitializeComponent();
            // InitializeComponent must come first because both calls touch named controls. Setting
            // controls inside initData may raise their change handlers and enable Apply, and
            // Window_Loaded turns Apply off again afterwards.
            PathUIString();
            initData(Data);
        }

        /// <summary>
        /// Brings the stage controls in line with byte 0. The low two bits pick which of D1-D4 gets
        /// z-index 1, and every other handler reads that as the selected stage. The top three bits
        /// choose the DLEVELS entry, and UpdateDPIUIValue then redraws the values and sliders for
        /// the active stage. Example: 0x62 is "01100010", so the count "011" = 3 selects index 2
        /// and the active bits "10" = 2 raise D3.
        /// </summary>
        private void SwitchDPI()
        {
            //取得當前DPI等級//
            string BData = Convert.ToString(BProfileData[0], 2);
            // Convert.ToString drops leading zeros, so the string is left-padded to eight
            // characters to keep each bit at a fixed index for the Substring calls. For example,
            // 0x21 gives "100001", which becomes "00100001".
            if (BData.Length < 8)
            {
                int o = 0;
                while (BData.Length < 8)
                {
                    BData = "0" + BData;
                    o++;
                }
            }
            // Characters 6-7 are the two least significant bits, the active stage index 0-3, and
            // each of the four values has a case below.
            string B2 = BData.Substring(6, 2);

            switch (Convert.ToInt32(B2, 2))
            {
                case 0:
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    break;
                case 1:
                    Panel.SetZIndex(D1, 0);
                    Panel.SetZIndex(D2, 1);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    break;
                case 2:
                    Panel.SetZIndex(D1, 0);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 1);
                    Panel.SetZIndex(D4, 0);
                    break;
                case 3:
                    Panel.SetZIndex(D1, 0);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 1);
                    break;
            }

            //取得當前DPI等級//
            string BData1 = Convert.ToString(BProfileData[0], 2);
            // The top three bits hold the stage count 1-4, shown as DLEVELS index count-1. A value
            // of 0 or 5-7 has no case and leaves the selection as it was.
            if (BData1.Length < 8)
            {
                int o = 0;
                while (BData1.Length < 8)
                {
                    BData1 = "0" + BData1;
                    o++;
                }
            }
            //更改介面DPI檔數//
            switch (Convert.ToInt32(BData1.Substring(0, 3), 2))
            {
                case 1:
                    DLEVELS.SelectedIndex = 0;
                    break;
                case 2:
                    DLEVELS.SelectedIndex = 1;
                    break;
                case 3:
                    DLEVELS.SelectedIndex = 2;
                    break;
                case 4:
                    DLEVELS.SelectedIndex = 3;
                    break;
            }
            // B2 still holds the active-stage string from the first switch, so the sliders are
            // loaded for that stage, whatever DLEVELS_SelectionChanged did when the index was set
            // above.
            UpdateDPIUIValue(Convert.ToByte(B2, 2));
        }

        /// <summary>
        /// Loads a profile into the window. It is called from the constructor and again when the
        /// device reports a profile switch, so any edits not yet sent are overwritten. Data needs
        /// at least 70 entries because byte 69 is read. Both copies are filled element by element,
        /// so later edits never reach the caller's array, and they start equal, so Apply has
        /// nothing pending.
        /// </summary>
        private void initData(byte[] Data)
        { //初始化Data
            BProfileData = new byte[Data.Length];
            BProfileRawData = new byte[Data.Length];
            for (int n = 0; Data.Length > n; n++)
            {
                BProfileData[n] = Data[n];
                BProfileRawData[n] = Data[n];
            }
            // SwitchDPI reads BProfileData, so it can only run after the copy above.
            SwitchDPI();

            //取得當前回報率//
            string BData = Convert.ToString(BProfileData[0], 2);
            if (BData.Length < 8)
            {
                int o = 0;
                while (BData.Length < 8)
                {
                    BData = "0" + BData;
                    o++;
                }
            }
            // Characters 3-4 pick the polling radio button: 0 gives P1000, 1 gives P500, 2 gives
            // P250 and 3 gives P125. P125_Checked writes the same two bits back with the reverse
            // mapping. Values outside 0-3 cannot occur in two bits.
            switch (Convert.ToInt16(BData.Substring(3, 2), 2))
            {
                case 0:
                    P1000.IsChecked = true;
                    break;
                case 1:
                    P500.IsChecked = true;
                    break;
                case 2:
                    P250.IsChecked = true;
                    break;
                case 3:
                    P125.IsChecked = true;
                    break;
            }
            //////////////////////寫入滑桿位置////////
            string temp = string.Format("{0:X2}", BProfileData[69]).Substring(1, 1);
            // Only the low hex digit of byte 69 sets the lift-off slider, and the high digit is
            // ignored here. Example: 0x87 formats as "87", and its digit "7" gives 7, which is
            // used directly. 0x83 gives 3, which is below 5, so the slider goes to its Minimum.
            if (Convert.ToInt16(temp, 16) < 5)
                LiftOFFSlider.Value = LiftOFFSlider.Minimum;
            else if (Convert.ToInt16(temp, 16) > 15)
                LiftOFFSlider.Value = LiftOFFSlider.Maximum;
            else
                LiftOFFSlider.Value = Convert.ToInt16(temp, 16);
        }

        /// <summary>
        /// Redraws the four stage rows and the sliders, where c is the active stage index 0-3. Each
        /// stage's X byte is at index 1-4 and its Y byte five places later, at 6-9. When the two
        /// match, the stage shows one linked box (T?XY), and its separate X and Y boxes and labels
        /// are hidden and disabled; when they differ, the reverse. The sliders for stage c are then
        /// loaded in the same linked or split form.
        /// </summary>
        private void UpdateDPIUIValue(int c)
        {
            // Cleared so the LinkB2 toggles below only swap the layout and copy no slider values.
            // Each case sets it back before loading the sliders.
            windowisactive = false;
            string linkimagesource = ((ImageBrush)LinkB2.Background).ImageSource.ToString();

            //測試是否X=Y//
            if (BProfileData[1] == BProfileData[6])
            {
                this.T1X.Visibility = Visibility.Hidden;
                this.T1Y.Visibility = Visibility.Hidden;
                this.LT1X.Visibility = Visibility.Hidden;
                this.LT1Y.Visibility = Visibility.Hidden;

                this.T1X.IsEnabled = false;
                this.T1Y.IsEnabled = false;
                this.LT1X.IsEnabled = false;
                this.LT1Y.IsEnabled = false;

                this.T1XY.Visibility = Visibility.Visible;
                this.T1XY.IsEnabled = true;
            }
            else
            {
                this.T1X.Visibility = Visibility.Visible;
                this.T1Y.Visibility = Visibility.Visible;
                this.LT1X.Visibility = Visibility.Visible;
                this.LT1Y.Visibility = Visibility.Visible;

                this.T1X.IsEnabled = true;
                this.T1Y.IsEnabled = true;
                this.LT1X.IsEnabled = true;
                this.LT1Y.IsEnabled = true;

                this.T1XY.Visibility = Visibility.Hidden;
                this.T1XY.IsEnabled = false;
            }

            if (BProfileData[2] == BProfileData[7])
            {
                this.T2X.Visibility = Visibility.Hidden;
                this.T2Y.Visibility = Visibility.Hidden;
                this.LT2X.Visibility = Visibility.Hidden;
                this.LT2Y.Visibility = Visibility.Hidden;

                this.T2X.IsEnabled = false;
                this.T2Y.IsEnabled = false;
                this.LT2X.IsEnabled = false;
                this.LT2Y.IsEnabled = false;

                this.T2XY.Visibility = Visibility.Visible;
                this.T2XY.IsEnabled = true;
            }
            else
            {
                this.T2X.Visibility = Visibility.Visible;
                this.T2Y.Visibility = Visibility.Visible;
                this.LT2X.Visibility = Visibility.Visible;
                this.LT2Y.Visibility = Visibility.Visible;

                this.T2X.IsEnabled = true;
                this.T2Y.IsEnabled = true;
                this.LT2X.IsEnabled = true;
                this.LT2Y.IsEnabled = true;

                this.T2XY.Visibility = Visibility.Hidden;
                this.T2XY.IsEnabled = false;
            }

            if (BProfileData[3] == BProfileData[8])
            {
                this.T3X.Visibility = Visibility.Hidden;
                this.T3Y.Visibility = Visibility.Hidden;
                this.LT3X.Visibility = Visibility.Hidden;
                this.LT3Y.Visibility = Visibility.Hidden;

                this.T3X.IsEnabled = false;
                this.T3Y.IsEnabled = false;
                this.LT3X.IsEnabled = false;
                this.LT3Y.IsEnabled = false;

                this.T3XY.Visibility = Visibility.Visible;
                this.T3XY.IsEnabled = true;
            }
            else
            {
                this.T3X.Visibility = Visibility.Visible;
                this.T3Y.Visibility = Visibility.Visible;
                this.LT3X.Visibility = Visibility.Visible;
                this.LT3Y.Visibility = Visibility.Visible;

                this.T3X.IsEnabled = true;
                this.T3Y.IsEnabled = true;
                this.LT3X.IsEnabled = true;
                this.LT3Y.IsEnabled = true;

                this.T3XY.Visibility = Visibility.Hidden;
                this.T3XY.IsEnabled = false;
            }

            if (BProfileData[4] == BProfileData[9])
            {
                this.T4X.Visibility = Visibility.Hidden;
                this.T4Y.Visibility = Visibility.Hidden;
                this.LT4X.Visibility = Visibility.Hidden;
                this.LT4Y.Visibility = Visibility.Hidden;

                this.T4X.IsEnabled = false;
                this.T4Y.IsEnabled = false;
                this.LT4X.IsEnabled = false;
                this.LT4Y.IsEnabled = false;

                this.T4XY.Visibility = Visibility.Visible;
                this.T4XY.IsEnabled = true;
            }
            else
            {
                this.T4X.Visibility = Visibility.Visible;
                this.T4Y.Visibility = Visibility.Visible;
                this.LT4X.Visibility = Visibility.Visible;
                this.LT4Y.Visibility = Visibility.Visible;

                this.T4X.IsEnabled = true;
                this.T4Y.IsEnabled = true;
                this.LT4X.IsEnabled = true;
                this.LT4Y.IsEnabled = true;

                this.T4XY.Visibility = Visibility.Hidden;
                this.T4XY.IsEnabled = false;
            }
            //*************設定文字**********************/
            this.T1X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[1]));
            this.T1Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[6]));
            this.T1XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[1]));

            this.T2X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[2]));
            this.T2Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[7]));
            this.T2XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[2]));

            this.T3X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[3]));
            this.T3Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[8]));
            this.T3XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[3]));

            this.T4X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[4]));
            this.T4Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[9]));
            this.T4XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[4]));

            //******************設定滑桿值***********************/
            switch (c)
            {
                // Setting IsChecked to true and then false makes sure the Unchecked handler runs
                // even if LinkB2 was already unchecked, so the single-slider layout is shown. The
                // split branch does the reverse to force Checked. The slider value set afterwards,
                // with the gate open, raises SenSlider_ValueChanged only if it differs from the
                // current position. That handler writes the value back into the stage bytes and
                // enables Apply.
                case 0:
                    if (BProfileData[1] == BProfileData[6])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        this.windowisactive = true;

                        this.SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[1]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = Visibility.Visible;
                        SenSlider.Visibility = Visibility.Hidden;
                        this.XY.Visibility = Visibility.Hidden;

                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        this.windowisactive = true;

                        this.SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[1]);
                        this.SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[6]);
                    }
                    break;
                // Same steps for stage 2, using bytes 2 and 7.
                case 1:
                    if (BProfileData[2] == BProfileData[7])
                    {
                        this.LinkB2.IsChecked = true;
                        this.LinkB2.IsChecked = false;
                        this.windowisactive = true;

                        this.SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[2]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = Visibility.Visible;
                        SenSlider.Visibility = Visibility.Hidden;
                        this.XY.Visibility = Visibility.Hidden;

                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        this.windowisactive = true;

                        this.SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[2]);
                        this.SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[7]);
                    }
                    break;
                // Same steps for stage 3, using bytes 3 and 8.
                case 2:
                    if (BProfileData[3] == BProfileData[8])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        this.windowisactive = true;

                        this.SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[3]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = Visibility.Visible;
                        SenSlider.Visibility = Visibility.Hidden;
                        this.XY.Visibility = Visibility.Hidden;

                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        this.windowisactive = true;

                        this.SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[3]);
                        this.SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                    }
                    break;
                // Same steps for stage 4, using bytes 4 and 9.
                case 3:
                    if (BProfileData[4] == BProfileData[9])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        this.windowisactive = true;

                        this.SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[4]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = Visibility.Visible;
                        SenSlider.Visibility = Visibility.Hidden;
                        this.XY.Visibility = Visibility.Hidden;

                        this.LinkB2.IsChecked = false;
                        this.LinkB2.IsChecked = true;
                        this.windowisactive = true;

                        this.SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[4]);
                        this.SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[9]);
                    }
                    break;
            }
        }
        /// <summary>
        /// Makes EEPROM.EEPROMAddress.ProfileData and ProfileName hold profile P (0-4). The first
        /// time a profile is needed, its bytes are read from the device and kept in the matching
        /// ProfileNData and ProfileNName cache, and later calls just copy from that cache. A P
        /// outside 0-4 matches no case and leaves both arrays as they were.
        /// </summary>
        private void LoadProfileData(byte P)
        {//進入窗體取得該面板數值//
            switch (P)
            {
                case 0:
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        // Each device read is a pair of calls. SetFeature sends a 0xDF command
                        // with the address split into a low byte and a high byte, then GetFeature
                        // returns a buffer whose byte 2 is taken as the value. For 0x3B00 the
                        // address bytes are 0x00 and 0x3B. The name blocks of the five profiles
                        // start 0x40 apart.
                        int p = 0x3B00;//==> 15104
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(p % 256), 0x00, (byte)(p / 256) }, MainPage.Define.MouseDevice, (uint)9);
                        byte[] Buf = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                        // The byte at the block's base address goes to both P1L and PL. The name
                        // bytes follow at base+1 to base+46.
                        EEPROM.EEPROMAddress.P1L = Buf[2];
                        EEPROM.EEPROMAddress.PL = Buf[2];

                        byte[] TName = new byte[9];
                        byte i;
                        // The 46 bytes at base+1 to base+46 fill name indexes 0-45, so both name
                        // arrays need at least 46 entries. The loop variable is a byte, which is
                        // enough because it stays below 71.
                        for (i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TName[2];
                            EEPROM.EEPROMAddress.Profile1Name[i - 1] = TName[2];
                        }
                        // The data block has its own base address: 0x100, 0x150, 0x1A0, 0x200 and
                        // 0x250 for profiles 1 to 5.
                        p = 0x100;
                        // The cache is sized like ProfileData, but only its first 70 entries are
                        // read from the device, so any later entries stay zero.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TName[2];
                            EEPROM.EEPROMAddress.Profile1Data[i] = TName[2];
                        }
                    }
                    else
                    {
                        // Cached path, with no device traffic. ProfileData must be at least as
                        // long as this cache, and ProfileName at least as long as Profile1Name.
                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                        }
                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Name.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile1Name[i];
                        }
                    }
                    break;
                // Profile 2 uses name base 0x3B40 and data base 0x150. Cases 2-4 differ from case
                // 0 only in these addresses and in the cache arrays they fill.
                case 1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        int p = 0x3B40;//==> 15168
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(p % 256), 0x00, (byte)(p / 256) }, MainPage.Define.MouseDevice, (uint)9);
                        byte[] Buf = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                        EEPROM.EEPROMAddress.P2L = Buf[2];
                        EEPROM.EEPROMAddress.PL = Buf[2];

                        byte[] TName = new byte[9];
                        byte i;
                        for (i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TName[2];
                            EEPROM.EEPROMAddress.Profile2Name[i - 1] = TName[2];
                        }
                        p = 0x150;
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TName[2];
                            EEPROM.EEPROMAddress.Profile2Data[i] = TName[2];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile2Data[i];
                        }
                        for (int i = 0; EEPROM.EEPROMAddress.Profile2Name.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile2Name[i];
                        }
                    }
                    
                    break;
                case 2:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        int p = 0x3B80;//==> 15232
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(p % 256), 0x00, (byte)(p / 256) }, MainPage.Define.MouseDevice, (uint)9);
                        byte[] Buf = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                        EEPROM.EEPROMAddress.P3L = Buf[2];
                        EEPROM.EEPROMAddress.PL = Buf[2];

                        byte[] TName = new byte[9];
                        byte i;
                        for (i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TName[2];
                            EEPROM.EEPROMAddress.Profile3Name[i - 1] = TName[2];
                        }
                        p = 0x1A0;
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TName[2];
                            EEPROM.EEPROMAddress.Profile3Data[i] = TName[2];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile3Data[i];
                        }
                        for (int i = 0; EEPROM.EEPROMAddress.Profile3Name.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile3Name[i];
                        }
                    }
                    break;
                case 3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        int p = 0x3BC0;//==> 15296
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(p % 256), 0x00, (byte)(p / 256) }, MainPage.Define.MouseDevice, (uint)9);
                        byte[] Buf = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                        EEPROM.EEPROMAddress.P4L = Buf[2];
                        EEPROM.EEPROMAddress.PL = Buf[2];

                        byte[] TName = new byte[9];
                        byte i;
                        for (i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TName[2];
                            EEPROM.EEPROMAddress.Profile4Name[i - 1] = TName[2];
                        }
                        p = 0x200;
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TName[2];
                            EEPROM.EEPROMAddress.Profile4Data[i] = TName[2];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile4Data[i];
                        }
                        for (int i = 0; EEPROM.EEPROMAddress.Profile4Name.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile4Name[i];
                        }
                    }
                    break;
                case 4:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        int p = 0x3C00;//==> 15360
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(p % 256), 0x00, (byte)(p / 256) }, MainPage.Define.MouseDevice, (uint)9);
                        byte[] Buf = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                        EEPROM.EEPROMAddress.P5L = Buf[2];
                        EEPROM.EEPROMAddress.PL = Buf[2];

                        byte[] TName = new byte[9];
                        byte i;
                        for (i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TName[2];
                            EEPROM.EEPROMAddress.Profile5Name[i - 1] = TName[2];
                        }
                        p = 0x250;
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((p + i) % 256), 0x00, (byte)((p + i) / 256) }, MainPage.Define.MouseDevice, (uint)9);
                            TName = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, (int)9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TName[2];
                            EEPROM.EEPROMAddress.Profile5Data[i] = TName[2];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile5Data[i];
                        }
                        for (int i = 0; EEPROM.EEPROMAddress.Profile5Name.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile5Name[i];
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Hook on this window's message loop, added in Window_Loaded. It reacts only to WM_INPUT
        /// (0x00FF) from a device whose name contains both ID strings below, and only to input
        /// report 2. handled is never set, so every message still gets the window's normal
        /// processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 0x00FF)
            {
                // GetRawData unpacks the raw input into lists. Below, entry 0 index 2 is used as
                // the device handle, entry 0 index 1 as the report number, and entry 3 index 0 as
                // the payload.
                ArrayList[] skList = MainPage.Functions.GetRawData(lParam);
                uint test1 = 0;
                /////////////////////////////////////////////////////////////
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)(skList[0])[2],
                    0x20000007, IntPtr.Zero, ref test1);
                // GetRawInputDeviceInfo is called twice with RIDI_DEVICENAME (0x20000007). The
                // first call passes no buffer and only returns the required size in test1; the
                // second fills a buffer of that size. The unmanaged buffer is freed as soon as the
                // name has been copied into a managed string.
                IntPtr pData = Marshal.AllocHGlobal((int)test1);
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)(skList[0])[2],
                    0x20000007, pData, ref test1);
                string DeviceDescName = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // Upper-casing makes the ID match independent of the case the system reports the
                // name in.
                DeviceDescName = DeviceDescName.ToUpper();

                if (DeviceDescName.Contains("PID_1006") &&
                    DeviceDescName.Contains("VID_264A"))
                {
                    int RawReport = Convert.ToInt32((skList[0])[1]);
                    if (RawReport == 2)
                    {//抓到EEPROM的值
                        // The payload is printed as at least ten hex digits. The last four select
                        // the event, and the digits just before them carry its value. Example:
                        // "00000302A4" ends in "02A4" and has "3" at index 5.
                        string RawData = string.Format("{0:X10}", (skList[3])[0]);
                        if (RawData.Length > 4)
                            if (RawData.Substring(RawData.Length - 4, 4) == "02A4")
                            {
                                // A stage switch made on the mouse is written into all three
                                // copies of byte 0. This keeps OK and Apply from treating it as a
                                // user edit and resending it. Only the two active-stage bits
                                // change. For example, 0x61 with stage 2 reported becomes 0x62.
                                switch (Convert.ToInt16(RawData.Substring(5, 1), 16))//DPI檔數
                                {
                                    // Index 5 holds the new stage index. A digit above 3 has no
                                    // case and leaves byte 0 alone, but SwitchDPI below still
                                    // redraws.
                                    case 0:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                                        break;
                                    case 1:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
                                        break;
                                    case 2:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
                                        break;
                                    case 3:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
                                        break;
                                }
                                //*********Dpi指示燈***********/
                                SwitchDPI();
                            }
                            else if (RawData.Substring(RawData.Length - 4, 4) == "01A4")
                            {
                                // Index 4 holds the new profile number; for example, "00002001A4"
                                // gives 2. The number becomes NowProfile, so a later OK writes
                                // into that profile's cache.
                                byte A = Convert.ToByte(RawData.Substring(4, 1), 16);
                                MainPage.Define.NowProfile = A;
                                // The wait cursor covers LoadProfileData. On a profile's first
                                // load it makes 117 read round trips: one base byte, 46 name bytes
                                // and 70 data bytes. initData then replaces both working copies,
                                // so edits not yet sent are lost.
                                Mouse.OverrideCursor = Cursors.Wait;
                                LoadProfileData(A);
                                initData(EEPROM.EEPROMAddress.ProfileData);
                                Mouse.OverrideCursor = Cursors.Arrow;
                            }
                    }
                }
            }
            // Zero is returned for every message. Since handled stays false, the return value is
            // not used as the message result.
            return IntPtr.Zero;
        }
        //視窗移動的方法//
        private void Window_MouseLeftButtonDown(object sender,
            MouseButtonEventArgs e)
        {
            //按名稱位置值判斷可以拖動位置//
            try
            {
                // Only a press inside the top strip starts a drag: x below 545 and y below 33, in
                // window coordinates from the last MouseMove. DragMove throws
                // InvalidOperationException when the left button is no longer down, and the empty
                // catch absorbs it.
                if (WindowMouseXY.X < 545 && WindowMouseXY.Y < 33)
                    DragMove();
            }
            catch (InvalidOperationException) { }
        }
        //每次移動滑鼠記錄座標//
        private void Window_MouseMove(object sender,
            MouseEventArgs e)
        {
            // Recorded on every move because the button-down handler reads this stored point, not
            // the position carried by its own event.
            WindowMouseXY = Mouse.GetPosition(this);
        }

        private void Window_Loaded(object sender,
            RoutedEventArgs e)
        {
            // The window handle exists only after the window has been shown, so the message hook
            // and the raw-input registration are set up here rather than in the constructor. Until
            // then WndProc receives nothing.
            IntPtr VHwnd1 = new WindowInteropHelper(this).Handle;
            HwndSource hWndSource;
            hWndSource = HwndSource.FromHwnd(VHwnd1);
            hWndSource.AddHook(new HwndSourceHook(WndProc));
            MainPage.Functions.RegRawInput(VHwnd1);
            // The gate is opened for user edits. Setting controls during initData can enable Apply
            // through their change handlers, so Apply is turned off here and the dialog starts
            // with nothing pending.
            windowisactive = true;
            ApplyB.IsEnabled = false;
        }

        /// <summary>
        /// Hover swaps the label to the ON image, and ApplyB_MouseLeave swaps it back to OFF. Both
        /// pass the white brush Color1. The cast means these handlers must be attached to Label
        /// controls.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((System.Windows.Controls.Label)sender, new Uri(
                "pack://application:,,,/Resources/VENTUSX/KeyButtonON.png",
                UriKind.Absolute), Color1);
        }

        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((System.Windows.Controls.Label)sender, new Uri(
                "pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png",
                UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Marking the press handled stops it from bubbling on to handlers higher in the element
        /// tree.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Puts back every byte whose working or applied copy differs from the stored profile
        /// copy, and sends each one to the device. Apply does not change
        /// EEPROM.EEPROMAddress.ProfileData, so this compares against the values the dialog opened
        /// with.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            // A byte is restored if either the working copy or the applied copy differs from the
            // stored value. The second test catches a byte that was applied and then edited back
            // to its stored value, which the device still holds as applied. Only BProfileData is
            // updated, since the dialog closes right after.
            for (int n = 0; BProfileData.Length > n; n++)
            {
                if (BProfileData[n] != EEPROM.EEPROMAddress.ProfileData[n] || BProfileRawData[n] != EEPROM.EEPROMAddress.ProfileData[n])
                {
                    BProfileData[n] = EEPROM.EEPROMAddress.ProfileData[n];
                    // Write command: 0xC4, 0x0F, 0x00, then the byte index and its value. The
                    // index is cast to a byte, so only indexes 0-255 are addressed correctly.
                    MainPage.Functions.SetFeature(new byte[] {
                        0x00, 0xC4, 
                        0x0F, 0x00, (byte)n, BProfileData[n] },
                        MainPage.Define.MouseDevice, (uint)9);
                }
            }
            // Lift-off and the stage state are always sent, whether or not anything changed. The
            // lift-off report carries the low hex digit of byte 69; the state report carries the
            // active stage from byte 0.
            MainPage.Functions.SetFeature(new byte[] {
                0x00, 0xC5, 0x00, 0x2E,
                Convert.ToByte(string.Format("{0:X2}",
                BProfileData[69]).Substring(1, 1),16) },
                MainPage.Define.MouseDevice, (uint)9);

            //滑鼠狀態//
            MainPage.Functions.SetFeature(new byte[] {
                0x00, 0xC4, 0x0F, 0x01,
                (byte)(BProfileData[0] & 0x03) },
                MainPage.Define.MouseDevice, (uint)9);
            // Setting DialogResult closes the window when it was opened with ShowDialog, and false
            // is returned to the caller.
            DialogResult = false;
        }

        /// <summary>
        /// Commits the edits. Each byte that differs from EEPROM.EEPROMAddress.ProfileData is
        /// stored there and in the cache for MainPage.Define.NowProfile, then sent to the device.
        /// The comparison is with the stored copy, not BProfileRawData, so bytes already sent by
        /// Apply are sent once more. A NowProfile outside 0-4 updates only ProfileData.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            //更改資料區//
            for (int n = 0; BProfileData.Length > n; n++)
            {
                if (BProfileData[n] != EEPROM.EEPROMAddress.ProfileData[n])
                {
                    EEPROM.EEPROMAddress.ProfileData[n] = BProfileData[n];
                    // Keeping the ProfileNData cache in step means that reopening this profile
                    // through LoadProfileData's cached path shows the committed values.
                    switch (MainPage.Define.NowProfile)
                    {
                        case 0:
                            EEPROM.EEPROMAddress.Profile1Data[n] = BProfileData[n]; break;
                        case 1:
                            EEPROM.EEPROMAddress.Profile2Data[n] = BProfileData[n]; break;
                        case 2:
                            EEPROM.EEPROMAddress.Profile3Data[n] = BProfileData[n]; break;
                        case 3:
                            EEPROM.EEPROMAddress.Profile4Data[n] = BProfileData[n]; break;
                        case 4:
                            EEPROM.EEPROMAddress.Profile5Data[n] = BProfileData[n]; break;
                    }
                    MainPage.Functions.SetFeature(new byte[] {
                        0x00, 0xC4,
                        0x0F, 0x00, (byte)n, BProfileData[n] }, 
                        MainPage.Define.MouseDevice, (uint)9);
                }
            }
            // 0xC5 report carrying the lift-off digit; for byte 69 = 0x87, the last byte sent is
            // 7.
            MainPage.Functions.SetFeature(new byte[] {
                0x00, 0xC5, 0x00, 0x2E,
                Convert.ToByte(string.Format("{0:X2}",
                BProfileData[69]).Substring(1, 1),16) },
                MainPage.Define.MouseDevice, (uint)9);

            //滑鼠狀態//
            string BData = Convert.ToString(BProfileData[0], 2);
            if (BData.Length < 8)
            {
                int o = 0;
                while (BData.Length < 8)
                {
                    BData = "0" + BData;
                    o++;
                }
            }
            // Characters 6-7 of the padded string are the active stage, the same value Cancel gets
            // from BProfileData[0] & 0x03. For 0x62 this sends 2.
            MainPage.Functions.SetFeature(new byte[] {
                0x00, 0xC4, 0x0F, 0x01,
                Convert.ToByte(BData.Substring(6,2),2) },
               MainPage.Define.MouseDevice, (uint)9);
            //*****回傳Y//
            DialogResult = true;
        }

        /// <summary>
        /// Sends every byte edited since the last Apply, or since loading, and records it in
        /// BProfileRawData so the next press does not send it again.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            //更改資料區//
            for (int n = 0; BProfileData.Length > n; n++)
            {
                // Because the comparison is with the applied copy, a byte that was edited and then
                // edited back before this press is not sent.
                if (BProfileData[n] != BProfileRawData[n])
                {
                    BProfileRawData[n] = BProfileData[n];
                    MainPage.Functions.SetFeature(new byte[] {
                        0x00, 0xC4,
                        0x0F, 0x00, (byte)n, BProfileData[n] },
                        MainPage.Define.MouseDevice, (uint)9); 
                }
            }
            // The lift-off and stage reports go out on every Apply, even when no byte changed.
            MainPage.Functions.SetFeature(new byte[] {
                0x00, 0xC5, 0x00, 0x2E,
                Convert.ToByte(string.Format("{0:X2}",
                BProfileData[69]).Substring(1, 1),16) },
                MainPage.Define.MouseDevice, (uint)9);
            //滑鼠狀態//
            string BData = Convert.ToString(BProfileData[0], 2);
            if (BData.Length < 8)
            {
                int o = 0;
                while (BData.Length < 8)
                {
                    BData = "0" + BData;
                    o++;
                }
            }
            MainPage.Functions.SetFeature(new byte[] {
                0x00, 0xC4, 0x0F, 0x01,
                Convert.ToByte(BData.Substring(6,2),2) },
               MainPage.Define.MouseDevice, (uint)9);
            // Apply stays disabled until the next edit enables it.
            this.ApplyB.IsEnabled = false;
        }

        /// <summary>
        /// Rebuilds byte 0 for the chosen stage count. The first three characters are replaced, the
        /// next three are copied from the old value, and the last two hold the active stage. Stage
        /// grids beyond the count are hidden.
        /// </summary>
        private void DLEVELS_SelectionChanged(object sender,
            System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string BData = Convert.ToString(BProfileData[0], 2);
            if (BData.Length < 8)
            {
                int o = 0;
                while (BData.Length < 8)
                {
                    BData = "0" + BData;
                    o++;
                }
            }
            string B2 = BData.Substring(6, 2);
            // The new count goes into the top three bits as the index plus one: index 0 gives
            // "001", 1 gives "010", 2 gives "011" and 3 gives "100".
            switch (DLEVELS.SelectedIndex)
            {
                case 0:
                    // One stage always makes stage 1 active. For example, "01100001" becomes
                    // "001" + "000" + "00" = 0x20.
                    BData = "001" + BData.Substring(3, 3) + "00";
                    B2 = "00";
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    //******************Data送值
                    BProfileData[0] = Convert.ToByte(BData, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Hidden;
                    D3.Visibility = Visibility.Hidden;
                    D4.Visibility = Visibility.Hidden;
                    break;
                case 1:
                    //關閉DPI4
                    if (Convert.ToInt32(B2, 2) > 1)
                    {
                        // If the active stage lies beyond the new count, it moves to the last
                        // remaining stage, and that stage's grid is raised to z-index 1. Example:
                        // "10000011" (four stages, stage 4 active) with index 1 becomes "010" +
                        // "000" + "01" = 0x41.
                        BData = "010" + BData.Substring(3, 3) + "01";
                        B2 = "01";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 1);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        // Otherwise the active-stage bits are kept as they were.
                        BData = "010" + BData.Substring(3, 3) + B2;
                    }
                    //送值
                    BProfileData[0] = Convert.ToByte(BData, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Visible;
                    D3.Visibility = Visibility.Hidden;
                    D4.Visibility = Visibility.Hidden;
                    break;
                case 2:
                    //關閉DPI4
                    if (Convert.ToInt32(B2, 2) > 2)
                    {
                        BData = "011" + BData.Substring(3, 3) + "10";
                        B2 = "10";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 1);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        BData = "011" + BData.Substring(3, 3) + B2;
                    }
                    //送值
                    BProfileData[0] = Convert.ToByte(BData, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Visible;
                    D3.Visibility = Visibility.Visible;
                    D4.Visibility = Visibility.Hidden;
                    break;
                case 3:
                    if (Convert.ToInt32(B2, 2) > 3)
                    {
                        BData = "100" + BData.Substring(3, 3) + "11";
                        B2 = "11";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 1);
                    }
                    else
                    {
                        BData = "100" + BData.Substring(3, 3) + B2;
                    }
                    //送值
                    BProfileData[0] = Convert.ToByte(BData, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Visible;
                    D3.Visibility = Visibility.Visible;
                    D4.Visibility = Visibility.Visible;
                    break;
            }
            // B2 holds the active stage after any move above, so the rows and sliders are reloaded
            // for it. Apply is enabled even if the count did not change.
            UpdateDPIUIValue(Convert.ToByte(B2, 2));
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// The press is marked handled so it does not bubble further. The stage itself is selected
        /// on button-up.
        /// </summary>
        private void D1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Shared by D1-D4 and by the T?X preview handlers, which pass the grid directly. The stage
        /// is found by the grid's Name, so the sender must be a Grid named D1-D4. It raises the
        /// chosen grid to z-index 1, lowers the others, and writes the stage index into byte 0. It
        /// then reloads the sliders from that stage's X and Y bytes in linked or split form, like
        /// UpdateDPIUIValue, but leaves the text boxes as they are.
        /// </summary>
        private void D1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The gate is closed while LinkB2 is toggled, so its handlers only swap the layout.
            // Each branch opens it again before setting a slider.
            this.windowisactive = false;
            string linkimagesource = ((ImageBrush)LinkB2.Background).ImageSource.ToString();

            // Only the two active-stage bits are replaced with the stage index. For example,
            // 0x61 with D3 clicked becomes 0x62.
            if (((Grid)sender).Name == "D1")
            {
                Panel.SetZIndex(D1, 1);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                //Data送值//
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                // Equal X and Y bytes mean the stage is linked. LinkB2 is forced through Unchecked
                // and the single slider is loaded; otherwise it is forced through Checked and X
                // and Y are loaded separately.
                if (BProfileData[1] == BProfileData[6])
                {
                    //**取值并刷新**//
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    this.windowisactive = true;

                    this.SenSlider.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[1]);
                }
                else
                {
                    SenSliderGrid.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    this.XY.Visibility = Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    this.windowisactive = true;

                    this.SenSliderX.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[1]);
                    this.SenSliderY.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[6]);
                }
            }
            else if (((Grid)sender).Name == "D2")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 1);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);

                //Data送值//
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
                if (BProfileData[2] == BProfileData[7])
                {
                    //**取值並刷新**//
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    this.windowisactive = true;

                    this.SenSlider.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[2]);
                }
                else
                {
                    SenSliderGrid.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    this.XY.Visibility = Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    this.windowisactive = true;

                    this.SenSliderX.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[2]);
                    this.SenSliderY.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[7]);
                }
            }
            else if (((Grid)sender).Name == "D3")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 1);
                Panel.SetZIndex(D4, 0);

                //Data送值//
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
                if (BProfileData[3] == BProfileData[8])
                {
                    //**取值並刷新**//
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    this.windowisactive = true;

                    this.SenSlider.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[3]);
                }
                else
                {
                    SenSliderGrid.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    this.XY.Visibility = Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    this.windowisactive = true;

                    this.SenSliderX.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[3]);
                    this.SenSliderY.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                }
            }
            else if (((Grid)sender).Name == "D4")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 1);

                //Data送值//
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
                if (BProfileData[4] == BProfileData[9])
                {
                    //**取值並刷新**//
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    this.windowisactive = true;

                    this.SenSlider.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[4]);
                }
                else
                {
                    this.SenSliderGrid.Visibility = Visibility.Visible;
                    this.SenSlider.Visibility = Visibility.Hidden;
                    this.XY.Visibility = Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    this.windowisactive = true;

                    this.SenSliderX.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[4]);
                    this.SenSliderY.Value =
                        MainPage.Functions.A95PathSliderValue(BProfileData[9]);
                }
            }
            // Apply is enabled on every click, even on the stage that was already selected.
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Shared by SenSliderX, SenSliderY and SenSlider, which are told apart by Name. The stage
        /// written to is whichever of D1-D4 has z-index 1. The X slider writes bytes 1-4, the Y
        /// slider bytes 6-9, and the linked slider writes both bytes of the stage so X and Y stay
        /// equal. Each byte comes from A95PathDPIValue of the slider position.
        /// </summary>
        private void SenSlider_ValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (windowisactive)
            {
                // The three position labels are checked for null before use. The slider value is
                // then rounded to a whole step. That reassignment raises this handler once more
                // with the rounded value, which rounds to itself, so the recursion stops there.
                if ((X != null) && (Y != null) && (XY != null))
                {
                    ((Slider)sender).Value =
                             Convert.ToInt32(((Slider)sender).Value);
                    if (((Slider)sender).Name == "SenSliderX")
                    {
                        // The value label follows the thumb: 11 px plus 5.8 px for each step above
                        // 1. A value of 10 puts it at 11 + 9 × 5.8 = 63.2 px.
                        X.Margin = new Thickness(
                            (11 + (((Slider)sender).Value - 1) * 5.8), 4, 0, 0);
                        X.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            // Setting T1X.Text raises that box's TextChanged, which can set
                            // SenSliderX again from the text divided by 100.
                            T1X.Text = X.Content.ToString();
                            BProfileData[1] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2X.Text = X.Content.ToString();
                            BProfileData[2] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3X.Text = X.Content.ToString();
                            BProfileData[3] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4X.Text = X.Content.ToString();
                            BProfileData[4] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                    else if (((Slider)sender).Name == "SenSliderY")
                    {
                        // Placed the same way as the X label, but 33 px from the top.
                        Y.Margin = new Thickness(
                            (11 + (((Slider)sender).Value - 1) * 5.8), 33, 0, 0);
                        Y.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1Y.Text = Y.Content.ToString();
                            BProfileData[6] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2Y.Text = Y.Content.ToString();
                            BProfileData[7] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3Y.Text = Y.Content.ToString();
                            BProfileData[8] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4Y.Text = Y.Content.ToString();
                            BProfileData[9] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                    else if (((Slider)sender).Name == "SenSlider")
                    {
                        // The linked label starts at 80 px and sits 214 px down, so a value of 1
                        // puts it at 80 px.
                        XY.Margin = new Thickness(
                            (80 + (((Slider)sender).Value - 1) * 5.8), 214, 0, 0);
                        XY.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);
                        // Both bytes get the same converted value, and that equality is what
                        // UpdateDPIUIValue later tests to show the stage as linked.
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1XY.Text = XY.Content.ToString();
                            BProfileData[1] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[6] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2XY.Text = XY.Content.ToString();
                            BProfileData[2] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[7] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);

                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3XY.Text = XY.Content.ToString();
                            BProfileData[3] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[8] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4XY.Text = XY.Content.ToString();
                            BProfileData[4] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[9] =
                                MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                }
                // Apply is enabled whenever the gate is open, even if the null check skipped the
                // write.
                this.ApplyB.IsEnabled = true;
            }
        }

        /// <summary>
        /// Shared by the four polling radio buttons, which are told apart by Name. It replaces
        /// characters 3-4 of byte 0 and keeps the rest: P1000 gives "00", P500 "01", P250 "10" and
        /// P125 "11". Example: "00100001" with P250 becomes "001" + "10" + "001" = 0x31.
        /// </summary>
        private void P125_Checked(object sender, RoutedEventArgs e)
        {
            string BData = Convert.ToString(BProfileData[0], 2);
            if (BData.Length < 8)
            {
                int o = 0;
                while (BData.Length < 8)
                {
                    BData = "0" + BData;
                    o++;
                }
            }
            if (((RadioButton)sender).Name == "P125")
                BProfileData[0] = Convert.ToByte(BData.Substring(0, 3) + "11"
                    + BData.Substring(5, 3), 2);
            else if (((RadioButton)sender).Name == "P250")
                BProfileData[0] = Convert.ToByte(BData.Substring(0, 3) + "10"
                    + BData.Substring(5, 3), 2);
            else if (((RadioButton)sender).Name == "P500")
                BProfileData[0] = Convert.ToByte(BData.Substring(0, 3) + "01"
                    + BData.Substring(5, 3), 2);
            else if (((RadioButton)sender).Name == "P1000")
                BProfileData[0] = Convert.ToByte(BData.Substring(0, 3) + "00"
                    + BData.Substring(5, 3), 2);
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Stores the lift-off position in byte 69 as 0x80 plus the rounded slider value, so the
        /// high hex digit is 8 and the low digit is the one the reports send. Example: 7 gives 135
        /// = 0x87. The null check covers changes raised before initData has created the array.
        /// </summary>
        private void LiftOFFSlider_ValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (BProfileData != null)
            {
                // Reassigning the rounded value raises this handler once more with a whole number,
                // which then stays as it is.
                LiftOFFSlider.Value = Convert.ToInt16(LiftOFFSlider.Value);
                BProfileData[69] = Convert.ToByte(
                   string.Format("{0:X2}",
                    (int)LiftOFFSlider.Value + (0x80)), 16);
            }
            this.ApplyB.IsEnabled = true;
        }
        //輸入數值改變值
        private void T1X_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the digit keys on the top row and on the numeric keypad pass. Every other key,
            // Backspace, Delete and the arrows included, is marked handled here, and TextChanged
            // still checks whatever text results.
            if (e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2 &&
                e.Key != Key.D3 && e.Key != Key.D4 && e.Key != Key.D5 &&
                e.Key != Key.D6 && e.Key != Key.D7 && e.Key != Key.D8 &&
                e.Key != Key.D9 && e.Key != Key.NumPad0 && e.Key != Key.NumPad1 &&
                e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 &&
                e.Key != Key.NumPad5 && e.Key != Key.NumPad6 && e.Key != Key.NumPad7 &&
                e.Key != Key.NumPad8 && e.Key != Key.NumPad9)
            { e.Handled = true; }
        }

        /// <summary>
        /// Shared by the per-axis boxes. It cuts the text to four characters and caps it at 5700.
        /// While the gate is open, it moves the matching slider to the text divided by 100 with
        /// integer division, so "1250" gives 12. A box whose Name contains "X" drives SenSliderX,
        /// and any other box drives SenSliderY. Text that does not parse, such as an empty box,
        /// leaves the slider where it is.
        /// </summary>
        private void T1X_TextChanged(object sender,
            TextChangedEventArgs e)
        {
            // Changing Text inside this handler raises TextChanged again, and the second pass
            // finds the text already within limits.
            if (((TextBox)sender).Text.Length > 4)
                ((TextBox)sender).Text =
                    ((TextBox)sender).Text.Remove(4);
            try
            {
                if (Convert.ToInt32(((TextBox)sender).Text) > 5700)
                    ((TextBox)sender).Text = "5700";
            }
            catch (SystemException)
            { }

            // Replacing Text moves the caret, so the handler ends by putting it back at the end of
            // the text.
            if (windowisactive)
            {
                if (((TextBox)sender).Name.Contains("X"))
                {
                    try
                    {
                        SenSliderX.Value =
                        Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (SystemException)
                    {
                    }
                }
                else
                {
                    try
                    {
                        SenSliderY.Value =
                        Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (SystemException)
                    {
                    }

                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// Clicking a box of a stage that is not selected (z-index 0) first selects that stage, as
        /// if its grid had been clicked, then focuses the box. Passing D1 itself as the sender lets
        /// the shared handler find the stage by Name.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D1) == 0)
            {
                D1_MouseLeftButtonUp(D1, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same step for stage 2, passing D2 to the shared grid handler.
        /// </summary>
        private void T2X_PreviewMouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D2) == 0)
            {
                D1_MouseLeftButtonUp(D2, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same step for stage 3, passing D3.
        /// </summary>
        private void T3X_PreviewMouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D3) == 0)
            {
                D1_MouseLeftButtonUp(D3, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same step for stage 4, passing D4.
        /// </summary>
        private void T4X_PreviewMouseLeftButtonUp(object sender,
            MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D4) == 0)
            {
                D1_MouseLeftButtonUp(D4, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// For the linked boxes. It applies the same four-character cut but has no 5700 cap. Text
        /// that does not parse is replaced with "100", which raises this handler again and, with
        /// the gate open, moves the linked slider to 1.
        /// </summary>
        private void T1XY_TextChanged(object sender,
            TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length > 4)
                ((TextBox)sender).Text =
                    ((TextBox)sender).Text.Remove(4);
            try
            {
                Convert.ToInt32(((TextBox)sender).Text);
            }
            catch (SystemException)
            { ((TextBox)sender).Text = "100"; }
            // With the gate open, the linked slider follows the text divided by 100; for example,
            // "800" gives 8.
            if (windowisactive)
            {
                try
                {
                    SenSlider.Value =
                    Convert.ToInt32(((TextBox)sender).Text) / 100;
                }
                catch (SystemException)
                {
                }

            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// Switches to the split view, with the X and Y sliders in place of the single one. With
        /// the gate open, both start from the single slider's value, so their own ValueChanged
        /// calls write that value into both bytes of the selected stage. The selected stage's row
        /// then shows its separate X and Y boxes instead of the linked box.
        /// </summary>
        private void LinkB2_Checked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = Visibility.Visible;
            SenSlider.Visibility = Visibility.Hidden;
            this.XY.Visibility = Visibility.Hidden;
            // While the gate is closed, during the forced toggles, the slider values are left for
            // the caller to set.
            if (windowisactive)
            {
                SenSliderX.Value = SenSlider.Value;
                SenSliderY.Value = SenSlider.Value;
            }

            // Only the selected stage's row changes; the other rows keep the layout
            // UpdateDPIUIValue gave them.
            if (Panel.GetZIndex(D1) == 1)
            {
                this.T1X.Visibility = Visibility.Visible;
                this.T1Y.Visibility = Visibility.Visible;
                this.LT1X.Visibility = Visibility.Visible;
                this.LT1Y.Visibility = Visibility.Visible;

                this.T1X.IsEnabled = true;
                this.T1Y.IsEnabled = true;
                this.LT1X.IsEnabled = true;
                this.LT1Y.IsEnabled = true;

                this.T1XY.Visibility = Visibility.Hidden;
                this.T1XY.IsEnabled = false;
            }
            else if (Panel.GetZIndex(D2) == 1)
            {
                this.T2X.Visibility = Visibility.Visible;
                this.T2Y.Visibility = Visibility.Visible;
                this.LT2X.Visibility = Visibility.Visible;
                this.LT2Y.Visibility = Visibility.Visible;

                this.T2X.IsEnabled = true;
                this.T2Y.IsEnabled = true;
                this.LT2X.IsEnabled = true;
                this.LT2Y.IsEnabled = true;

                this.T2XY.Visibility = Visibility.Hidden;
                this.T2XY.IsEnabled = false;
            }
            else if (Panel.GetZIndex(D3) == 1)
            {
                this.T3X.Visibility = Visibility.Visible;
                this.T3Y.Visibility = Visibility.Visible;
                this.LT3X.Visibility = Visibility.Visible;
                this.LT3Y.Visibility = Visibility.Visible;

                this.T3X.IsEnabled = true;
                this.T3Y.IsEnabled = true;
                this.LT3X.IsEnabled = true;
                this.LT3Y.IsEnabled = true;

                this.T3XY.Visibility = Visibility.Hidden;
                this.T3XY.IsEnabled = false;
            }
            else if (Panel.GetZIndex(D4) == 1)
            {
                this.T4X.Visibility = Visibility.Visible;
                this.T4Y.Visibility = Visibility.Visible;
                this.LT4X.Visibility = Visibility.Visible;
                this.LT4Y.Visibility = Visibility.Visible;

                this.T4X.IsEnabled = true;
                this.T4Y.IsEnabled = true;
                this.LT4X.IsEnabled = true;
                this.LT4Y.IsEnabled = true;

                this.T4XY.Visibility = Visibility.Hidden;
                this.T4XY.IsEnabled = false;
            }
            // Apply is enabled here even during forced toggles, so any reload that goes through
            // UpdateDPIUIValue or the grid handler leaves Apply on.
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Switches back to the single slider and to the selected stage's linked box. The single
        /// slider takes the X value, and the Y value is overwritten with it.
        /// </summary>
        private void LinkB2_Unchecked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = Visibility.Hidden;
            SenSlider.Visibility = Visibility.Visible;
            this.XY.Visibility = Visibility.Visible;

            if (windowisactive)
            {
                // Both bytes are written only if SenSlider.Value actually changes, because
                // assigning an equal value raises no ValueChanged. When the values already match,
                // the slider is moved one step and set back, so the handler runs and both bytes
                // are set to X. The step goes down at the Maximum and up otherwise, keeping the
                // value in range: at the minimum m with X also at m, it goes to m + 1 and back to
                // m.
                if (SenSlider.Value != SenSliderX.Value)
                {
                    SenSlider.Value = SenSliderX.Value;
                }
                else if (SenSlider.Value == SenSlider.Minimum)
                {
                    SenSlider.Value = SenSlider.Value + 1;
                    SenSlider.Value = SenSliderX.Value;
                }
                else if (SenSlider.Value == SenSlider.Maximum)
                {
                    SenSlider.Value = SenSlider.Value - 1;
                    SenSlider.Value = SenSliderX.Value;
                }
                else
                {
                    SenSlider.Value = SenSlider.Value + 1;
                    SenSlider.Value = SenSliderX.Value;
                }
            }

            if (Panel.GetZIndex(D1) == 1)
            {
                this.T1X.Visibility = Visibility.Hidden;
                this.T1Y.Visibility = Visibility.Hidden;
                this.LT1X.Visibility = Visibility.Hidden;
                this.LT1Y.Visibility = Visibility.Hidden;

                this.T1X.IsEnabled = false;
                this.T1Y.IsEnabled = false;
                this.LT1X.IsEnabled = false;
                this.LT1Y.IsEnabled = false;

                this.T1XY.Visibility = Visibility.Visible;
                this.T1XY.IsEnabled = true;
            }
            else if (Panel.GetZIndex(D2) == 1)
            {
                this.T2X.Visibility = Visibility.Hidden;
                this.T2Y.Visibility = Visibility.Hidden;
                this.LT2X.Visibility = Visibility.Hidden;
                this.LT2Y.Visibility = Visibility.Hidden;

                this.T2X.IsEnabled = false;
                this.T2Y.IsEnabled = false;
                this.LT2X.IsEnabled = false;
                this.LT2Y.IsEnabled = false;

                this.T2XY.Visibility = Visibility.Visible;
                this.T2XY.IsEnabled = true;
            }
            else if (Panel.GetZIndex(D3) == 1)
            {
                this.T3X.Visibility = Visibility.Hidden;
                this.T3Y.Visibility = Visibility.Hidden;
                this.LT3X.Visibility = Visibility.Hidden;
                this.LT3Y.Visibility = Visibility.Hidden;

                this.T3X.IsEnabled = false;
                this.T3Y.IsEnabled = false;
                this.LT3X.IsEnabled = false;
                this.LT3Y.IsEnabled = false;

                this.T3XY.Visibility = Visibility.Visible;
                this.T3XY.IsEnabled = true;
            }
            else if (Panel.GetZIndex(D4) == 1)
            {
                this.T4X.Visibility = Visibility.Hidden;
                this.T4Y.Visibility = Visibility.Hidden;
                this.LT4X.Visibility = Visibility.Hidden;
                this.LT4Y.Visibility = Visibility.Hidden;

                this.T4X.IsEnabled = false;
                this.T4Y.IsEnabled = false;
                this.LT4X.IsEnabled = false;
                this.LT4Y.IsEnabled = false;

                this.T4XY.Visibility = Visibility.Visible;
                this.T4XY.IsEnabled = true;
            }
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Leaves the press unhandled so the text box still gets its normal button-down handling.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = false;
        }
    }
}
