/*
 * Edits one device profile in a dialog and sends the changes to the mouse through HID feature
 * reports. The constructor copies the profile bytes into a working array and a last-sent array.
 * initData and SwitchDPI decode those bytes into the controls, and the slider, text, radio and row
 * handlers write edits back. Apply sends bytes changed since the last send, OK commits changes to
 * the shared EEPROM.EEPROMAddress arrays and the device, and Cancel resends the shared values. A
 * raw input hook follows level and profile switches made on the mouse. Row Z-index marks the
 * active level, and windowisactive blocks writes while code fills controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MainPage;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Timers;//參照。
namespace PritaTix.WindowControl.VENTUS
{
    /// <summary>
    /// LevelSetting.xaml 的互動邏輯
    /// </summary>
    public partial class LevelSetting : Window
    {
        /// <summary>
        /// Window-relative mouse position from the last MouseMove. Window_MouseLeftButtonDown
        /// checks it so the window is dragged only from its top strip.
        /// </summary>
        System.Windows.Point WindowMouseXY = new System.Windows.Point(0, 0);
        /// <summary>
        /// Working copy of the profile bytes that every handler edits. Byte 0 packs the level count
        /// in its top three bits, the P radio choice in bits 4 and 3, and the active level in bits
        /// 1 and 0. Bytes 1 to 4 hold the X values and bytes 6 to 9 the Y values for levels 1 to 4.
        /// The low hex digit of byte 69 holds the LiftOFFSlider value.
        /// </summary>
        byte[] BProfileData;
        /// <summary>
        /// Profile bytes as loaded or as last sent by Apply. Apply sends only the bytes that differ
        /// from this copy, and the hook writes device-side level changes into it so they are not
        /// sent back.
        /// </summary>
        byte[] BProfileRawData;
        /// <summary>
        /// Gate for the slider, text and link handlers. It is false while code fills controls, so
        /// their change events neither rewrite BProfileData nor move other sliders. It is true once
        /// the user may edit.
        /// </summary>
        bool windowisactive;

        /// <summary>
        /// Fills labels, buttons and tooltips with texts from MainPage.Language. It can only run
        /// after InitializeComponent has created the named controls.
        /// </summary>
        private void PathUIString()//文字顯示
        {
            Fine.Content = MainPage.Language.Text197;
            Low.Content = MainPage.Language.Text198;
            High.Content = MainPage.Language.Text199;
            WarningL.Content = MainPage.Language.Text211;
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

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls that PathUIString and
        /// initData write to. Data must hold at least 70 bytes, since byte 69 is read.
        /// </summary>
        public LevelSetting(byte[] Data)
        {
            this.InitializeComponent();
            PathUIString();
            this.initData(Data);
        }


        /// <summary>
        /// Decodes byte 0 into the view. The two low bits pick the active row by raising its
        /// Z-index, and the top three bits pick the DLEVELS entry: values 1 to 4 map to entries 0
        /// to 3, while 0 and 5 to 7 leave the selection as it was. It ends by loading the active
        /// level's values into the boxes and sliders.
        /// </summary>
        private void SwitchDPI()
        {
            // Convert.ToString gives no leading zeros, so the string is padded to eight digits
            // before fixed positions are cut. For example, 0x23 gives "100011" and becomes
            // "00100011".
            string Binary = Convert.ToString(BProfileData[0], 2);
            if (Binary.Length < 8)
            {
                int count = 0;
                while (Binary.Length < 8)
                {
                    Binary = "0" + Binary;
                    count++;
                }
            }
            // Characters 6 and 7 are bits 1 and 0. For 0x43 = "01000011" this is "11", which is
            // level 3, so D4 is raised.
            string Level = Binary.Substring(6, 2);
            switch (Convert.ToInt32(Level, 2))
            {
                case 0:
                    // Only the raised row has Z-index 1. SenSlider_ValueChanged, the LinkB2
                    // handlers and the text box handlers read this to know which level's bytes to
                    // change.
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

            string DLEVEL = Convert.ToString(BProfileData[0], 2);
            if (DLEVEL.Length < 8)
            {
                int count = 0;
                while (DLEVEL.Length < 8)
                {
                    DLEVEL = "0" + DLEVEL;
                    count++;
                }
            }
            // Characters 0 to 2 are the top three bits. 0x43 gives "010" = 2, which selects entry
            // 1.
            switch (Convert.ToInt32(DLEVEL.Substring(0, 3), 2))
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

            // Level is two binary digits, so the argument is always 0 to 3.
            UpdateDPIUIValue(Convert.ToByte(Level, 2));
        }


        /// <summary>
        /// Copies into two fresh arrays so later edits leave the caller's array unchanged and so
        /// Apply can tell edited bytes from sent ones. The constructor calls it, and it is called
        /// again after a profile switch on the device, which drops unsent edits.
        /// </summary>
        private void initData(byte[] Data)
        {
            this.BProfileData = new byte[Data.Length];
            this.BProfileRawData = new byte[Data.Length];
            for (int i = 0; Data.Length > i; i++)
            {
                this.BProfileData[i] = Data[i];
                this.BProfileRawData[i] = Data[i];
            }

            // SwitchDPI reads BProfileData, so the copy must come first.
            SwitchDPI();

            string DPI = Convert.ToString(BProfileData[0], 2);

            if (DPI.Length < 8)
            {
                int count = 0;
                while (DPI.Length < 8)
                {
                    DPI = "0" + DPI;
                    count++;
                }
            }
            // Characters 3 and 4 are bits 4 and 3. The value 0 checks P1000, 1 checks P500, 2
            // checks P250 and 3 checks P125, which are the same codes P125_Checked writes back.
            // For 0x51 = "01010001" they are "10", so P250 is checked.
            short RS = Convert.ToInt16(DPI.Substring(3, 2), 2);
            switch (RS)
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
            // Takes the second hex digit of byte 69, which is its low four bits; 0x87 gives "7".
            // Digits below 5 set the slider to its minimum, and other digits are used as the
            // slider value.
            string LiftOFFs = string.Format("{0:X2}", BProfileData[69]).Substring(1, 1);
            if (Convert.ToInt16(LiftOFFs, 16) < 5)
                this.LiftOFFSlider.Value = LiftOFFSlider.Minimum;
            else if (Convert.ToInt16(LiftOFFs, 16) > 15)
                this.LiftOFFSlider.Value = LiftOFFSlider.Maximum;
            else
                this.LiftOFFSlider.Value = Convert.ToInt16(LiftOFFs, 16);
        }
        /// <summary>
        /// Rebuilds the level rows from BProfileData and loads level c into the sliders. Rows whose
        /// X and Y bytes match show one linked box, and other rows show separate X and Y boxes.
        /// Then all twelve boxes get their text, and the switch sets LinkB2 and the slider or
        /// sliders for level c. Only inside that switch is windowisactive set back to true.
        /// </summary>
        private void UpdateDPIUIValue(int c)
        {
            // Cleared first so the text and toggle changes below don't feed back through the
            // change handlers into BProfileData or the sliders.
            this.windowisactive = false;
            string P = (LinkB2.Background as ImageBrush).ImageSource.ToString();
            // Byte 1 and byte 6 are level 1's X and Y. Equal values mean the level is linked and
            // shown in T1XY alone. Bytes 2 and 7, 3 and 8, and 4 and 9 work the same way for
            // levels 2 to 4.
            if (BProfileData[1] == BProfileData[6])
            {
                T1X.Visibility = System.Windows.Visibility.Hidden;
                T1Y.Visibility = System.Windows.Visibility.Hidden;
                LT1X.Visibility = System.Windows.Visibility.Hidden;
                LT1Y.Visibility = System.Windows.Visibility.Hidden;
                T1X.IsEnabled = false;
                T1Y.IsEnabled = false;
                LT1X.IsEnabled = false;
                LT1Y.IsEnabled = false;
                T1XY.Visibility = System.Windows.Visibility.Visible;
                T1XY.IsEnabled = true;
            }
            else
            {
                T1X.Visibility = System.Windows.Visibility.Visible;
                T1Y.Visibility = System.Windows.Visibility.Visible;
                LT1X.Visibility = System.Windows.Visibility.Visible;
                LT1Y.Visibility = System.Windows.Visibility.Visible;
                T1X.IsEnabled = true;
                T1Y.IsEnabled = true;
                LT1X.IsEnabled = true;
                LT1Y.IsEnabled = true;
                T1XY.Visibility = System.Windows.Visibility.Hidden;
                T1XY.IsEnabled = false;
            }
            if (BProfileData[2] == BProfileData[7])
            {
                T2X.Visibility = System.Windows.Visibility.Hidden;
                T2Y.Visibility = System.Windows.Visibility.Hidden;
                LT2X.Visibility = System.Windows.Visibility.Hidden;
                LT2Y.Visibility = System.Windows.Visibility.Hidden;
                T2X.IsEnabled = false;
                T2Y.IsEnabled = false;
                LT2X.IsEnabled = false;
                LT2Y.IsEnabled = false;
                T2XY.Visibility = System.Windows.Visibility.Visible;
                T2XY.IsEnabled = true;
            }
            else
            {
                T2X.Visibility = System.Windows.Visibility.Visible;
                T2Y.Visibility = System.Windows.Visibility.Visible;
                LT2X.Visibility = System.Windows.Visibility.Visible;
                LT2Y.Visibility = System.Windows.Visibility.Visible;
                T2X.IsEnabled = true;
                T2Y.IsEnabled = true;
                LT2X.IsEnabled = true;
                LT2Y.IsEnabled = true;
                T2XY.Visibility = System.Windows.Visibility.Hidden;
                T2XY.IsEnabled = false;
            }
            if (BProfileData[3] == BProfileData[8])
            {
                T3X.Visibility = System.Windows.Visibility.Hidden;
                T3Y.Visibility = System.Windows.Visibility.Hidden;
                LT3X.Visibility = System.Windows.Visibility.Hidden;
                LT3Y.Visibility = System.Windows.Visibility.Hidden;
                T3X.IsEnabled = false;
                T3Y.IsEnabled = false;
                LT3X.IsEnabled = false;
                LT3Y.IsEnabled = false;
                T3XY.Visibility = System.Windows.Visibility.Visible;
                T3XY.IsEnabled = true;
            }
            else
            {
                T3X.Visibility = System.Windows.Visibility.Visible;
                T3Y.Visibility = System.Windows.Visibility.Visible;
                LT3X.Visibility = System.Windows.Visibility.Visible;
                LT3Y.Visibility = System.Windows.Visibility.Visible;
                T3X.IsEnabled = true;
                T3Y.IsEnabled = true;
                LT3X.IsEnabled = true;
                LT3Y.IsEnabled = true;
                T3XY.Visibility = System.Windows.Visibility.Hidden;
                T3XY.IsEnabled = false;
            }
            if (BProfileData[4] == BProfileData[9])
            {
                T4X.Visibility = System.Windows.Visibility.Hidden;
                T4Y.Visibility = System.Windows.Visibility.Hidden;
                LT4X.Visibility = System.Windows.Visibility.Hidden;
                LT4Y.Visibility = System.Windows.Visibility.Hidden;
                T4X.IsEnabled = false;
                T4Y.IsEnabled = false;
                LT4X.IsEnabled = false;
                LT4Y.IsEnabled = false;
                T4XY.Visibility = System.Windows.Visibility.Visible;
                T4XY.IsEnabled = true;
            }
            else
            {
                T4X.Visibility = System.Windows.Visibility.Visible;
                T4Y.Visibility = System.Windows.Visibility.Visible;
                LT4X.Visibility = System.Windows.Visibility.Visible;
                LT4Y.Visibility = System.Windows.Visibility.Visible;
                T4X.IsEnabled = true;
                T4Y.IsEnabled = true;
                LT4X.IsEnabled = true;
                LT4Y.IsEnabled = true;
                T4XY.Visibility = System.Windows.Visibility.Hidden;
                T4XY.IsEnabled = false;
            }

            // Every row is filled, hidden or not, so later row or link switches show current
            // values. Each linked box takes its row's X byte.
            T1X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[1]));
            T1Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[6]));
            T1XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[1]));
            T2X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[2]));
            T2Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[7]));
            T2XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[2]));
            T3X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[3]));
            T3Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[8]));
            T3XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[3]));
            T4X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[4]));
            T4Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[9]));
            T4XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[4]));
            switch (c)
            {
                // Linked level: setting LinkB2 true then false guarantees a change to unchecked,
                // so the unchecked layout runs even if the toggle was already off. Because
                // windowisactive is still false, no slider values are copied. Only then is the
                // flag set, and setting SenSlider lets its change handler write the value to the X
                // and Y bytes.
                case 0x00:
                    if (BProfileData[1] == BProfileData[6])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = Functions.A95PathSliderValue(BProfileData[1]);
                    }
                    else
                    {
                        // Split level: the slider grid is shown first, then setting false then
                        // true forces the checked layout. With the flag still false, SenSlider is
                        // not copied into both sliders, so X and Y keep their own values.
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[1]);
                        SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[6]);
                    }
                    break;
                // Levels 2 to 4 repeat case 0 with bytes 2 and 7, 3 and 8, and 4 and 9.
                case 0x01:
                    if (BProfileData[2] == BProfileData[7])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = Functions.A95PathSliderValue(BProfileData[2]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[2]);
                        SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[7]);
                    }
                    break;
                case 0x02:
                    if (BProfileData[3] == BProfileData[8])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = Functions.A95PathSliderValue(BProfileData[3]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[3]);
                        SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[8]);
                    }
                    break;
                case 0x03:
                    if (BProfileData[4] == BProfileData[9])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = Functions.A95PathSliderValue(BProfileData[4]);
                    }
                    else
                    {
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[4]);
                        SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[9]);
                    }
                    break;
            }
        }


        /// <summary>
        /// Makes EEPROM.EEPROMAddress.ProfileData and ProfileName hold profile P, where P is 0 to
        /// 4. The first time a profile is needed, it is read byte by byte from the device and kept
        /// in its ProfileNData and ProfileNName cache. Later calls copy from the cache with no
        /// device traffic, and any other P changes nothing.
        /// </summary>
        private void LoadProfileData(byte P)
        {
            switch (P)
            {
                case 0x00:
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        // Each byte read sends an address as its low byte and then, after a zero,
                        // its high byte, and takes byte 2 of the reply. 15104 is 59 × 256, so the
                        // first packet carries 0 and 59 and the next carries 1 and 59.
                        int address = 15104;
                        Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(address % 256), 0, (byte)(address / 256) }, Define.MouseDevice, 9);
                        byte[] FR2 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        // The byte at the base address goes to P1L and to the shared PL, and the
                        // 46 bytes after it fill ProfileName.
                        EEPROM.EEPROMAddress.P1L = FR2[2];
                        EEPROM.EEPROMAddress.PL = FR2[2];
                        byte[] DM = new byte[9];
                        // count runs from 1 to 46, so name bytes come from address + 1 to address
                        // + 46 into indexes 0 to 45.
                        for (int count = 1; 47 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[count - 1] = DM[2];
                            EEPROM.EEPROMAddress.Profile1Name[count - 1] = DM[2];
                        }
                        address = 256;
                        // The cache takes the size of ProfileData, but only the first 70 bytes are
                        // read into both arrays.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int count = 0; 70 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[count] = DM[2];
                            EEPROM.EEPROMAddress.Profile1Data[count] = DM[2];
                        }
                    }
                    else
                    {
                        // Cached path: the whole cache is copied over the shared arrays with no
                        // device reads.
                        for (int count = 0; EEPROM.EEPROMAddress.Profile1Data.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[count] = EEPROM.EEPROMAddress.Profile1Data[count];
                        }
                        for (int count = 0; EEPROM.EEPROMAddress.Profile1Name.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[count] = EEPROM.EEPROMAddress.Profile1Name[count];
                        }
                    }
                    break;
                // Profiles 2 to 5 follow the same steps, each with its own name address, data
                // address and cache.
                case 0x01:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        int address = 15168;
                        Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(address % 256), 0, (byte)(address / 256) }, Define.MouseDevice, 9);
                        byte[] FR2 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P2L = FR2[2];
                        EEPROM.EEPROMAddress.PL = FR2[2];
                        byte[] DM = new byte[9];
                        for (int count = 1; 47 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[count - 1] = DM[2];
                            EEPROM.EEPROMAddress.Profile2Name[count - 1] = DM[2];
                        }
                        address = 336;
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int count = 0; 70 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[count] = DM[2];
                            EEPROM.EEPROMAddress.Profile2Data[count] = DM[2];
                        }
                    }
                    else
                    {
                        for (int count = 0; EEPROM.EEPROMAddress.Profile2Data.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[count] = EEPROM.EEPROMAddress.Profile2Data[count];
                        }
                        for (int count = 0; EEPROM.EEPROMAddress.Profile2Name.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[count] = EEPROM.EEPROMAddress.Profile2Name[count];
                        }
                    }
                    break;
                case 0x02:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        int address = 15232;
                        Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(address % 256), 0, (byte)(address / 256) }, Define.MouseDevice, 9);
                        byte[] FR2 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P3L = FR2[2];
                        EEPROM.EEPROMAddress.PL = FR2[2];
                        byte[] DM = new byte[9];
                        for (int count = 1; 47 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[count - 1] = DM[2];
                            EEPROM.EEPROMAddress.Profile3Name[count - 1] = DM[2];
                        }
                        address = 416;
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int count = 0; 70 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[count] = DM[2];
                            EEPROM.EEPROMAddress.Profile3Data[count] = DM[2];
                        }
                    }
                    else
                    {
                        for (int count = 0; EEPROM.EEPROMAddress.Profile3Data.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[count] = EEPROM.EEPROMAddress.Profile3Data[count];
                        }
                        for (int count = 0; EEPROM.EEPROMAddress.Profile3Name.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[count] = EEPROM.EEPROMAddress.Profile3Name[count];
                        }
                    }
                    break;
                case 0x03:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        int address = 15296;
                        Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(address % 256), 0, (byte)(address / 256) }, Define.MouseDevice, 9);
                        byte[] FR2 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P4L = FR2[2];
                        EEPROM.EEPROMAddress.PL = FR2[2];
                        byte[] DM = new byte[9];
                        for (int count = 1; 47 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[count - 1] = DM[2];
                            EEPROM.EEPROMAddress.Profile4Name[count - 1] = DM[2];
                        }
                        address = 512;
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int count = 0; 70 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[count] = DM[2];
                            EEPROM.EEPROMAddress.Profile4Data[count] = DM[2];
                        }
                    }
                    else
                    {
                        for (int count = 0; EEPROM.EEPROMAddress.Profile4Data.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[count] = EEPROM.EEPROMAddress.Profile4Data[count];
                        }
                        for (int count = 0; EEPROM.EEPROMAddress.Profile4Name.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[count] = EEPROM.EEPROMAddress.Profile4Name[count];
                        }
                    }
                    break;
                case 0x04:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        int address = 15360;
                        Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(address % 256), 0, (byte)(address / 256) }, Define.MouseDevice, 9);
                        byte[] FR2 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P5L = FR2[2];
                        EEPROM.EEPROMAddress.PL = FR2[2];
                        byte[] DM = new byte[9];
                        for (int count = 1; 47 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[count - 1] = DM[2];
                            EEPROM.EEPROMAddress.Profile5Name[count - 1] = DM[2];
                        }
                        address = 592;
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int count = 0; 70 > count; count++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((address + count) % 256), 0, (byte)((address + count) / 256) }, Define.MouseDevice, 9);
                            DM = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[count] = DM[2];
                            EEPROM.EEPROMAddress.Profile5Data[count] = DM[2];
                        }
                    }
                    else
                    {
                        for (int count = 0; EEPROM.EEPROMAddress.Profile5Data.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[count] = EEPROM.EEPROMAddress.Profile5Data[count];
                        }
                        for (int count = 0; EEPROM.EEPROMAddress.Profile5Name.Length > count; count++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[count] = EEPROM.EEPROMAddress.Profile5Name[count];
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// White brush that is passed to LabelSet.BackGround together with ApplyB's hover images.
        /// </summary>
        private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));

        /// <summary>
        /// Hook on this window's messages. For raw input from a device whose name contains both ID
        /// strings, it reads a report and reacts to two codes in the report's last four hex digits:
        /// 02A4 carries a new active level and 01A4 a new profile. It returns zero and never sets
        /// handled, so normal processing continues.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // 255 is WM_INPUT, the Win32 raw input message.
            if (Msg == 255)
            {
                System.Collections.ArrayList[] alist = Functions.GetRawData(lParam);
                UInt32 pcbSize = 0;
                // GetRawInputDeviceInfo is called twice: first with a null buffer to get the size
                // into pcbSize, then with a buffer of that size. The buffer is freed as soon as
                // the string has been copied out.
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)alist[0][2], 0x20000007, IntPtr.Zero, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)alist[0][2], 0x20000007, pData, ref pcbSize);
                string DevInf = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // Converting to upper case makes the ID search work whatever case the device name
                // uses.
                DevInf = DevInf.ToUpper();
                if (DevInf.Contains("PID_1004") && DevInf.Contains("VID_264A"))
                {
                    // alist comes from Functions.GetRawData: entry 0 gives the device handle and a
                    // number that must be 2, and entry 3 gives the report value read below.
                    int hidn = Convert.ToInt32(alist[0][1]);
                    if (hidn == 2)
                    {
                        // X10 pads to at least ten hex digits, so fixed positions can be cut. For
                        // "00000302A4", the tail "02A4" matches and digit 5 is 3.
                        string Data = string.Format("{0:X10}", alist[3][0]);
                        if (Data.Length > 4)
                        {
                            if (Data.Substring(Data.Length - 4, 4) == "02A4")
                            {
                                // Keeps all but the two level bits of byte 0 and puts the reported
                                // level in them, e.g. 0x41 with level 3 becomes 0x43.
                                // BProfileRawData and the shared ProfileData get the same value,
                                // so a later Apply or OK does not send this change back to the
                                // mouse.
                                switch (Convert.ToInt16(Data.Substring(5, 1), 16))
                                {
                                    case 0x00:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x00);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0x00);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x00);
                                        break;
                                    case 0x01:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x01);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0x01);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x01);
                                        break;
                                    case 0x02:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x02);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0x02);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x02);
                                        break;
                                    case 0x03:
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x03);
                                        BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0x03);
                                        EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x03);
                                        break;
                                }
                                // Redraws the rows and sliders for the new level from the updated
                                // byte.
                                this.SwitchDPI();
                            }
                            else if (Data.Substring(Data.Length - 4, 4) == "01A4")//Profile
                            {
                                // Digit 4 (the 2 of "00002001A4") is the new profile index. It
                                // becomes Define.NowProfile, and OKB uses it to choose which
                                // ProfileNData cache it updates.
                                byte ProfileIndex = Convert.ToByte(Data.Substring(4, 1), 16);
                                Define.NowProfile = ProfileIndex;
                                // Reading an uncached profile makes many feature calls, so the
                                // wait cursor is shown while it loads.
                                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                                this.LoadProfileData(ProfileIndex);
                                // initData copies the newly loaded profile into both local arrays,
                                // dropping any edits made in this window.
                                this.initData(EEPROM.EEPROMAddress.ProfileData);
                                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                            }
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }


        /// <summary>
        /// The hook and the raw input registration need the window handle, which exists by Loaded.
        /// ApplyB is disabled last because filling controls in the constructor can run handlers
        /// that enable it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr Handle = new WindowInteropHelper(this).Handle;//取得本身的HWND。
            HwndSource.FromHwnd(Handle).AddHook(new HwndSourceHook(this.WndProc));//呼叫鉤子。
            Functions.RegRawInput(Handle);//HID裝置註冊。
            windowisactive = true;
            ApplyB.IsEnabled = false;
        }

        /// <summary>
        /// Drags the window only when the last MouseMove position lies in the top strip, left of x
        /// 545 and above y 33. DragMove throws InvalidOperationException if the left button is no
        /// longer down, and that case is ignored.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 545 && WindowMouseXY.Y < 33)
                    this.DragMove();
            }
            catch (System.InvalidOperationException)
            {

            }
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }

        /// <summary>
        /// Swaps ApplyB's background to the hover image; ApplyB_MouseLeave swaps it back.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }

        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Marking the press handled stops it from reaching Window_MouseLeftButtonDown, so pressing
        /// the button does not start a window drag.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Undoes everything sent since the window opened. Each byte where the working or last-sent
        /// copy differs from the shared ProfileData is reset and written back to the device, which
        /// includes bytes already sent by Apply. Then byte 69's low digit and the active level are
        /// sent again, and the dialog closes with false.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int count = 0; BProfileData.Length > count; count++)
            {
                if (BProfileData[count] != EEPROM.EEPROMAddress.ProfileData[count] || BProfileRawData[count] != EEPROM.EEPROMAddress.ProfileData[count])
                {
                    BProfileData[count] = EEPROM.EEPROMAddress.ProfileData[count];
                    Functions.SetFeature(new byte[] { 0, 0xC4, 15, 0, (byte)count, BProfileData[count] }, Define.MouseDevice, 9);
                }
            }
            // The 0xC5 packet carries only byte 69's low hex digit, so 0x87 sends 7.
            Functions.SetFeature(new byte[] { 0, 0xC5, 0x00, 0x2E, Convert.ToByte(string.Format("{0:X2}", BProfileData[69]).Substring(1, 1), 16) }, Define.MouseDevice, 9);
            // byte 0 & 0x03 keeps only the level bits, so 0x43 sends 3.
            Functions.SetFeature(new byte[] { 0, 0xC4, 15, 0x01, (byte)(BProfileData[0] & 0x03) }, Define.MouseDevice, 9);
            this.DialogResult = false;
        }

        /// <summary>
        /// Commits the edits: each byte that differs from the shared ProfileData is stored there,
        /// in the cache of the profile that Define.NowProfile names, and on the device. Because the
        /// comparison is against ProfileData rather than BProfileRawData, bytes already sent by
        /// Apply are stored and sent again.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int count = 0; BProfileData.Length > count; count++)
            {
                if (BProfileData[count] != EEPROM.EEPROMAddress.ProfileData[count])
                {
                    EEPROM.EEPROMAddress.ProfileData[count] = BProfileData[count];
                    switch (Define.NowProfile)
                    {
                        case 0x00:
                            EEPROM.EEPROMAddress.Profile1Data[count] = BProfileData[count];
                            break;
                        case 0x01:
                            EEPROM.EEPROMAddress.Profile2Data[count] = BProfileData[count];
                            break;
                        case 0x02:
                            EEPROM.EEPROMAddress.Profile3Data[count] = BProfileData[count];
                            break;
                        case 0x03:
                            EEPROM.EEPROMAddress.Profile4Data[count] = BProfileData[count];
                            break;
                        case 0x04:
                            EEPROM.EEPROMAddress.Profile5Data[count] = BProfileData[count];
                            break;
                    }
                    // Each changed byte goes to the device with its index, in the same per-byte
                    // packet that Apply and Cancel use.
                    Functions.SetFeature(new byte[] { 0, 0xC4, 15, 0, (byte)count, BProfileData[count] }, Define.MouseDevice, 9);
                }
            }
            // The low digit of byte 69 and the active level are sent after the byte loop, whether
            // or not they changed.
            Functions.SetFeature(new byte[] { 0, 0xC5, 0x00, 0x2E, Convert.ToByte(string.Format("{0:X2}", BProfileData[69]).Substring(1, 1), 16) }, Define.MouseDevice, 9);
            string DPI = Convert.ToString(BProfileData[0], 2);
            if (DPI.Length < 8)
            {
                int count = 0;
                while (DPI.Length < 8)
                {
                    DPI = "0" + DPI;
                    count++;
                }
            }
            // Characters 6 and 7 give the same value as byte 0 & 0x03, so 0x41 sends 1.
            Functions.SetFeature(new byte[] { 0, 0xC4, 15, 0x01, Convert.ToByte(DPI.Substring(6, 2), 2) }, Define.MouseDevice, 9);
            // Setting DialogResult closes a window opened with ShowDialog and returns the value to
            // its caller.
            this.DialogResult = true;
        }

        /// <summary>
        /// Sends only the bytes changed since the last Apply or load and records them in
        /// BProfileRawData, so a second Apply with no new edits sends no changed bytes. The shared
        /// ProfileData is left alone, so Cancel can still restore it.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int count = 0; BProfileData.Length > count; count++)
            {
                if (BProfileData[count] != BProfileRawData[count])
                {
                    BProfileRawData[count] = BProfileData[count];
                    Functions.SetFeature(new byte[] { 0, 0xC4, 15, 0, (byte)count, BProfileData[count] }, Define.MouseDevice, 9);
                }
            }
            Functions.SetFeature(new byte[] { 0, 0xC5, 0x00, 0x2E, Convert.ToByte(string.Format("{0:X2}", BProfileData[69]).Substring(1, 1), 16) }, Define.MouseDevice, 9);
            string DPI = Convert.ToString(BProfileData[0], 2);
            if (DPI.Length < 8)
            {
                int count = 0;
                while (DPI.Length < 8)
                {
                    DPI = "0" + DPI;
                    count++;
                }
            }
            Functions.SetFeature(new byte[] { 0, 0xC4, 15, 0x01, Convert.ToByte(DPI.Substring(6, 2), 2) }, Define.MouseDevice, 9);
            // ApplyB stays disabled until a handler enables it on the next edit.
            ApplyB.IsEnabled = false;
        }


        /// <summary>
        /// Rebuilds byte 0 for the new level count. The top digits become the count, the three
        /// digits in the middle are kept, and the level digits are kept unless they must move to a
        /// remaining level. It also hides the rows beyond the count.
        /// </summary>
        private void DLEVELS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string Binary = Convert.ToString(BProfileData[0], 2);
            if (Binary.Length < 8)
            {
                int count = 0;
                while (Binary.Length < 8)
                {
                    Binary = "0" + Binary;
                    count++;
                }
            }
            string Level = Binary.Substring(6, 2);
            switch (DLEVELS.SelectedIndex)
            {
                case 0:
                    // Example: 0x83 = "10000011" with one level selected becomes "001" + "000" +
                    // "00" = 0x20.
                    Binary = "001" + Binary.Substring(3, 3) + "00";
                    Level = "00";
                    // With only one row left, D1 is always the active one.
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    BProfileData[0] = Convert.ToByte(Binary, 2);
                    // Rows beyond the count are hidden, not removed, and their X and Y bytes stay
                    // in BProfileData.
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Hidden;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 1:
                    // Level bits above 01 point past the two remaining rows, so the active level
                    // moves to level 2. Otherwise the current level is kept with the new count.
                    // Cases 2 and 3 apply the same rule.
                    if (Convert.ToInt32(Level, 2) > 0x01)
                    {
                        // Example: 0x83 with two levels selected becomes "010" + "000" + "01" =
                        // 0x41, and row D2 becomes active.
                        Binary = "010" + Binary.Substring(3, 3) + "01";
                        Level = "01";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 1);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        // Level 0 or 1 is kept, and the raised row does not change.
                        Binary = "010" + Binary.Substring(3, 3) + Level;
                    }
                    BProfileData[0] = Convert.ToByte(Binary, 2);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 2:
                    if (Convert.ToInt32(Level, 2) > 0x02)
                    {
                        // For example, 0x9B = "10011011" with three levels becomes "011" + "110" +
                        // "10" = 0x7A, and D3 is raised.
                        Binary = "011" + Binary.Substring(3, 3) + "10";
                        Level = "10";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 1);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        Binary = "011" + Binary.Substring(3, 3) + Level;
                    }
                    BProfileData[0] = Convert.ToByte(Binary, 2);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Visible;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 3:
                    if (Convert.ToInt32(Level, 2) > 0x03)
                    {
                        Binary = "100" + Binary.Substring(3, 3) + "11";
                        Level = "11";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 1);
                    }
                    else
                    {
                        Binary = "100" + Binary.Substring(3, 3) + Level;
                    }
                    BProfileData[0] = Convert.ToByte(Binary, 2);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Visible;
                    D4.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
            // Reloads the boxes and sliders for whichever level is now active.
            UpdateDPIUIValue(Convert.ToByte(Level, 2));
            ApplyB.IsEnabled = true;
        }


        /// <summary>
        /// Stops a press on a row from reaching the window drag handler.
        /// </summary>
        private void D1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Makes the clicked row, sender D1 to D4, the active level. It raises the row's Z-index,
        /// writes its number into byte 0's level bits, and loads its values into the linked slider
        /// or the X and Y sliders, using the same toggle order as UpdateDPIUIValue. The text box
        /// handlers call it with the row grid as sender.
        /// </summary>
        private void D1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cleared so the LinkB2 toggling below does not copy slider values. Each branch sets
            // it back before setting a slider.
            windowisactive = false;
            string P = (LinkB2.Background as ImageBrush).ImageSource.ToString();
            if (((Grid)sender).Name == "D1")
            {
                Panel.SetZIndex(D1, 1);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                // Keeps all but the two level bits of byte 0 and sets them to the level. 0x43
                // becomes 0x40 for D1, or 0x41 if D2 is clicked.
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x00);
                if (BProfileData[1] == BProfileData[6])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = Functions.A95PathSliderValue(BProfileData[1]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[1]);
                    SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[6]);
                }
            }
            else if (((Grid)sender).Name == "D2")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 1);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x01);
                if (BProfileData[2] == BProfileData[7])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = Functions.A95PathSliderValue(BProfileData[2]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[2]);
                    SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[7]);
                }
            }
            else if (((Grid)sender).Name == "D3")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 1);
                Panel.SetZIndex(D4, 0);
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x02);
                if (BProfileData[3] == BProfileData[8])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = Functions.A95PathSliderValue(BProfileData[3]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[3]);
                    SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[8]);
                }
            }
            else if (((Grid)sender).Name == "D4")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 1);
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0x03);
                if (BProfileData[4] == BProfileData[9])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = Functions.A95PathSliderValue(BProfileData[4]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[4]);
                    SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[9]);
                }
            }
            // Any row click counts as an edit, even a click on the row that is already active.
            ApplyB.IsEnabled = true;
        }


        /// <summary>
        /// Writes a slider move into BProfileData for the active row. SenSliderX writes the X byte,
        /// SenSliderY the Y byte, and SenSlider both. Each also moves its value label and updates
        /// the row's box, and nothing is written while windowisactive is false.
        /// </summary>
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (windowisactive)
            {
                // X, Y and XY are null if the event fires before the window's controls are
                // created. The value is then rounded, and setting it re-enters this handler with
                // the whole value before the rest runs.
                if (X != null && Y != null && XY != null)
                {
                    ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
                    if (((Slider)sender).Name == "SenSliderX")
                    {
                        // The label follows the thumb at 5.8 units per step, starting from 11. A
                        // value of 10 puts it at 11 + 9 × 5.8 = 63.2.
                        X.Margin = new System.Windows.Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 4, 0, 0);
                        X.Content = Functions.PathDPIValue(((Slider)sender).Value);
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1X.Text = X.Content.ToString();
                            // Functions.A95PathDPIValue turns the slider value into the stored
                            // byte. Bytes 1 to 4 are X for levels 1 to 4.
                            BProfileData[1] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2X.Text = X.Content.ToString();
                            BProfileData[2] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3X.Text = X.Content.ToString();
                            BProfileData[3] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4X.Text = X.Content.ToString();
                            BProfileData[4] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                    else if (((Slider)sender).Name == "SenSliderY")
                    {
                        // The Y label sits 33 units lower on the same step scale.
                        Y.Margin = new System.Windows.Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 33, 0, 0);
                        Y.Content = Functions.PathDPIValue(((Slider)sender).Value);
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1Y.Text = Y.Content.ToString();
                            // Bytes 6 to 9 are Y for levels 1 to 4.
                            BProfileData[6] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2Y.Text = Y.Content.ToString();
                            BProfileData[7] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3Y.Text = Y.Content.ToString();
                            BProfileData[8] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4Y.Text = Y.Content.ToString();
                            BProfileData[9] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                    else if (((Slider)sender).Name == "SenSlider")
                    {
                        // The linked slider writes the same byte into X and Y, which keeps the row
                        // linked the next time UpdateDPIUIValue compares them. Its label starts at
                        // 80 on the same 5.8 step.
                        XY.Margin = new System.Windows.Thickness(80 + (((Slider)sender).Value - 1) * 5.8, 214, 0, 0);
                        XY.Content = Functions.PathDPIValue(((Slider)sender).Value);
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1XY.Text = XY.Content.ToString();
                            BProfileData[1] = Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[6] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2XY.Text = XY.Content.ToString();
                            BProfileData[2] = Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[7] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3XY.Text = XY.Content.ToString();
                            BProfileData[3] = Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[8] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4XY.Text = XY.Content.ToString();
                            BProfileData[4] = Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[9] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                }
                // ApplyB is enabled even when the null check skipped the write.
                ApplyB.IsEnabled = true;
            }
        }

        /// <summary>
        /// Handles P125, P250, P500 and P1000 by sender name. It writes the code into bits 4 and 3
        /// of byte 0, keeping the level count above them and the three bits below them.
        /// </summary>
        private void P125_Checked(object sender, RoutedEventArgs e)
        {
            string DPI = Convert.ToString(BProfileData[0], 2);
            if (DPI.Length < 8)
            {
                int count = 0;
                while (DPI.Length < 8)
                {
                    DPI = "0" + DPI;
                    count++;
                }
            }
            if (((RadioButton)sender).Name == "P125")
            {
                // For example, 0x41 = "01000001" with P250 becomes "010" + "10" + "001" = 0x51.
                BProfileData[0] = Convert.ToByte(DPI.Substring(0, 3) + "11" + DPI.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P250")
            {
                BProfileData[0] = Convert.ToByte(DPI.Substring(0, 3) + "10" + DPI.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P500")
            {
                BProfileData[0] = Convert.ToByte(DPI.Substring(0, 3) + "01" + DPI.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P1000")
            {
                BProfileData[0] = Convert.ToByte(DPI.Substring(0, 3) + "00" + DPI.Substring(5, 3), 2);
            }
            ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Rounds the slider value and stores it in byte 69 as value + 128, so the high digit is 8
        /// and the low digit is the value: 7 becomes 0x87. The null check covers events raised
        /// before initData creates the array.
        /// </summary>
        private void LiftOFFSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (BProfileData != null)
            {
                LiftOFFSlider.Value = Convert.ToInt16(LiftOFFSlider.Value);
                BProfileData[69] = Convert.ToByte(string.Format("{0:X2}", ((int)LiftOFFSlider.Value + 128)), 16);
            }
        }

        /// <summary>
        /// Blocks every key except the top-row and numpad digits by marking it handled.
        /// </summary>
        private void T1X_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2 && e.Key != Key.D3 && e.Key != Key.D4 && e.Key != Key.D5 && e.Key != Key.D6 && e.Key != Key.D7 && e.Key != Key.D8 && e.Key != Key.D9
                   && e.Key != Key.NumPad0 && e.Key != Key.NumPad1 && e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 && e.Key != Key.NumPad5 && e.Key != Key.NumPad6 && e.Key != Key.NumPad7 && e.Key != Key.NumPad8 && e.Key != Key.NumPad9)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps a box to four characters and at most 5700. When windowisactive is true, it then
        /// moves the matching slider to the value divided by 100 with integer division: "1250"
        /// moves it to 12. Names containing X drive SenSliderX and others drive SenSliderY. Empty
        /// or non-numeric text raises FormatException, which leaves the slider as it is.
        /// </summary>
        private void T1X_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length > 4)
            {
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(4);
            }
            try
            {
                // Replacing Text raises this handler again with the capped value.
                if (Convert.ToInt32(((TextBox)sender).Text) > 5700)
                {
                    ((TextBox)sender).Text = "5700";
                }
            }
            catch (System.FormatException)
            {

            }
            catch (System.OverflowException)
            {

            }
            // While code fills the boxes the flag is false, so the sliders are not touched. The
            // caret is moved to the end afterwards because replacing Text resets it.
            if (windowisactive)
            {
                if (((TextBox)sender).Name.Contains("X"))
                {
                    try
                    {
                        // Both operands are integers, so 1299 / 100 gives 12.
                        SenSliderX.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (System.FormatException)
                    {

                    }
                    catch (System.OverflowException)
                    {

                    }
                }
                else
                {
                    try
                    {
                        SenSliderY.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (System.FormatException)
                    {

                    }
                    catch (System.OverflowException)
                    {

                    }
                }

            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// Clicking a box in an inactive row first makes that row active through
        /// D1_MouseLeftButtonUp, then gives focus back to the box. T2X to T4X do the same for rows
        /// D2 to D4.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D1) == 0)
            {
                D1_MouseLeftButtonUp(D1, e);
                ((Control)sender).Focus();
            }
        }

        private void T2X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D2) == 0)
            {
                D1_MouseLeftButtonUp(D2, e);
                ((Control)sender).Focus();
            }
        }

        private void T3X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D3) == 0)
            {
                D1_MouseLeftButtonUp(D3, e);
                ((Control)sender).Focus();
            }
        }

        private void T4X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D4) == 0)
            {
                D1_MouseLeftButtonUp(D4, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Uses the same limits as T1X_TextChanged, but for the linked box, and drives SenSlider,
        /// whose handler writes both X and Y.
        /// </summary>
        private void T1XY_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length > 4)
            {
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(4);
            }
            try
            {
                if (Convert.ToInt32(((TextBox)sender).Text) > 5700)
                {
                    ((TextBox)sender).Text = "5700";
                }
            }
            catch (System.FormatException)
            {

            }
            catch (System.OverflowException)
            {

            }
            if (windowisactive)
            {
                try
                {
                    SenSlider.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                }
                catch (System.FormatException)
                {

                }
                catch (System.OverflowException)
                {

                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// Splits the active level into separate X and Y. It shows the two-slider grid and, when
        /// windowisactive is true, starts both sliders at the linked value. The active row switches
        /// from its linked box to its X and Y boxes.
        /// </summary>
        private void LinkB2_Checked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
            SenSlider.Visibility = System.Windows.Visibility.Hidden;
            XY.Visibility = System.Windows.Visibility.Hidden;
            if (windowisactive)
            {
                // When these values change, the SenSliderX and SenSliderY handlers write them into
                // the row's X and Y bytes.
                SenSliderX.Value = SenSlider.Value;
                SenSliderY.Value = SenSlider.Value;
            }
            // Only the raised row changes layout; the other rows keep theirs.
            if (Panel.GetZIndex(D1) == 1)
            {
                T1X.Visibility = System.Windows.Visibility.Visible;
                T1Y.Visibility = System.Windows.Visibility.Visible;
                LT1X.Visibility = System.Windows.Visibility.Visible;
                LT1Y.Visibility = System.Windows.Visibility.Visible;
                T1X.IsEnabled = true;
                T1Y.IsEnabled = true;
                LT1X.IsEnabled = true;
                LT1Y.IsEnabled = true;
                T1XY.Visibility = System.Windows.Visibility.Hidden;
                T1XY.IsEnabled = false;
            }
            else if (Panel.GetZIndex(D2) == 1)
            {
                T2X.Visibility = System.Windows.Visibility.Visible;
                T2Y.Visibility = System.Windows.Visibility.Visible;
                LT2X.Visibility = System.Windows.Visibility.Visible;
                LT2Y.Visibility = System.Windows.Visibility.Visible;
                T2X.IsEnabled = true;
                T2Y.IsEnabled = true;
                LT2X.IsEnabled = true;
                LT2Y.IsEnabled = true;
                T2XY.Visibility = System.Windows.Visibility.Hidden;
                T2XY.IsEnabled = false;
            }
            else if (Panel.GetZIndex(D3) == 1)
            {
                T3X.Visibility = System.Windows.Visibility.Visible;
                T3Y.Visibility = System.Windows.Visibility.Visible;
                LT3X.Visibility = System.Windows.Visibility.Visible;
                LT3Y.Visibility = System.Windows.Visibility.Visible;
                T3X.IsEnabled = true;
                T3Y.IsEnabled = true;
                LT3X.IsEnabled = true;
                LT3Y.IsEnabled = true;
                T3XY.Visibility = System.Windows.Visibility.Hidden;
                T3XY.IsEnabled = false;
            }
            else if (Panel.GetZIndex(D4) == 1)
            {
                T4X.Visibility = System.Windows.Visibility.Visible;
                T4Y.Visibility = System.Windows.Visibility.Visible;
                LT4X.Visibility = System.Windows.Visibility.Visible;
                LT4Y.Visibility = System.Windows.Visibility.Visible;
                T4X.IsEnabled = true;
                T4Y.IsEnabled = true;
                LT4X.IsEnabled = true;
                LT4Y.IsEnabled = true;
                T4XY.Visibility = System.Windows.Visibility.Hidden;
                T4XY.IsEnabled = false;
            }
            ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Links the active level by showing the single slider and the linked box. When
        /// windowisactive is true, the X value is pushed through SenSlider so its handler writes it
        /// to both X and Y.
        /// </summary>
        private void LinkB2_Unchecked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = System.Windows.Visibility.Hidden;
            SenSlider.Visibility = System.Windows.Visibility.Visible;
            XY.Visibility = System.Windows.Visibility.Visible;
            if (windowisactive)
            {
                // If SenSlider already equals SenSliderX, setting it again raises no change event,
                // so it is moved one step away and back. At Minimum it goes up and at Maximum
                // down, since the slider cannot leave its range. For example, with X at 20, Y at
                // 35 and SenSlider at 20, it goes to 21 then 20, and the last write sets both
                // bytes to 20's value.
                if (SenSlider.Value != SenSliderX.Value)
                {
                    SenSlider.Value = SenSliderX.Value;
                }
                else
                {
                    if (SenSlider.Value == SenSlider.Minimum)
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
            }
            // The active row swaps its X and Y boxes for the linked box.
            if (Panel.GetZIndex(D1) == 1)
            {
                T1X.Visibility = System.Windows.Visibility.Hidden;
                T1Y.Visibility = System.Windows.Visibility.Hidden;
                LT1X.Visibility = System.Windows.Visibility.Hidden;
                LT1Y.Visibility = System.Windows.Visibility.Hidden;
                T1X.IsEnabled = false;
                T1Y.IsEnabled = false;
                LT1X.IsEnabled = false;
                LT1Y.IsEnabled = false;
                T1XY.Visibility = System.Windows.Visibility.Visible;
                T1XY.IsEnabled = true;
            }
            else if (Panel.GetZIndex(D2) == 1)
            {
                T2X.Visibility = System.Windows.Visibility.Hidden;
                T2Y.Visibility = System.Windows.Visibility.Hidden;
                LT2X.Visibility = System.Windows.Visibility.Hidden;
                LT2Y.Visibility = System.Windows.Visibility.Hidden;
                T2X.IsEnabled = false;
                T2Y.IsEnabled = false;
                LT2X.IsEnabled = false;
                LT2Y.IsEnabled = false;
                T2XY.Visibility = System.Windows.Visibility.Visible;
                T2XY.IsEnabled = true;
            }
            else if (Panel.GetZIndex(D3) == 1)
            {
                T3X.Visibility = System.Windows.Visibility.Hidden;
                T3Y.Visibility = System.Windows.Visibility.Hidden;
                LT3X.Visibility = System.Windows.Visibility.Hidden;
                LT3Y.Visibility = System.Windows.Visibility.Hidden;
                T3X.IsEnabled = false;
                T3Y.IsEnabled = false;
                LT3X.IsEnabled = false;
                LT3Y.IsEnabled = false;
                T3XY.Visibility = System.Windows.Visibility.Visible;
                T3XY.IsEnabled = true;
            }
            else if (Panel.GetZIndex(D4) == 1)
            {
                T4X.Visibility = System.Windows.Visibility.Hidden;
                T4Y.Visibility = System.Windows.Visibility.Hidden;
                LT4X.Visibility = System.Windows.Visibility.Hidden;
                LT4Y.Visibility = System.Windows.Visibility.Hidden;
                T4X.IsEnabled = false;
                T4Y.IsEnabled = false;
                LT4X.IsEnabled = false;
                LT4Y.IsEnabled = false;
                T4XY.Visibility = System.Windows.Visibility.Visible;
                T4XY.IsEnabled = true;
            }
            ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Leaves the press unhandled so it keeps routing to the text box.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = false;
        }


    }








}
