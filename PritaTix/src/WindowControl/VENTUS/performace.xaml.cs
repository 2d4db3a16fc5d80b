/*
 * Edits one mouse profile held as a byte array and writes the changes to Define.MouseDevice
 * through Functions.SetFeature. The window keeps three copies: BProfileData, which every control
 * edits; BProfileRawData, which holds what was last sent; and the shared
 * EEPROM.EEPROMAddress.ProfileData. Apply sends only the bytes that differ from the sent copy, OK
 * commits changes to the shared and per-profile arrays, and Cancel resends the stored values. Byte
 * 0 packs the stage count, two rate bits and the current stage index. Bytes 1-4 and 6-9 hold the X
 * and Y values of four stages, and the low nibble of byte 69 holds the lift-off value. A WndProc
 * hook follows stage and profile changes reported through raw input, and windowisactive keeps
 * handlers that fire each other from rewriting bytes while values are being loaded.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using MainPage;

namespace PritaTix.WindowControl.VENTUS
{
    /// <summary>
    /// Performace.xaml 的互動邏輯
    /// </summary>
    public partial class Performace : Window
    {
        /// <summary>
        /// Working copy of the profile that every control edits. Index 0 packs the stage count, the
        /// rate bits and the current stage index; indexes 1-4 and 6-9 hold the per-stage X and Y
        /// bytes; index 69 holds the lift-off nibble. OK and Cancel compare it byte by byte against
        /// EEPROM.EEPROMAddress.ProfileData.
        /// </summary>
        private byte[] BProfileData;
        /// <summary>
        /// Bytes as last sent to the device. initData sets it to the loaded profile, and Apply
        /// updates only the bytes it sends. This lets Apply send only the differences, while Cancel
        /// can still see both what was applied and what was stored.
        /// </summary>
        private byte[] BProfileRawData;
        /// <summary>
        /// Gate for the slider, text and link handlers. UpdateDPIUIValue and D1_MouseLeftButtonUp
        /// clear it while they set control values, so the events raised by those settings neither
        /// copy values between sliders nor rewrite profile bytes.
        /// </summary>
        private bool windowisactive;
        /// <summary>
        /// Last mouse position relative to the window. Window_MouseMove updates it, and
        /// Window_MouseLeftButtonDown reads it to decide whether a press may drag the window.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed to LabelSet.BackGround by the hover handlers.
        /// </summary>
        private SolidColorBrush Color1 = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));


        /// <summary>
        /// Builds the controls, fills their captions and then loads Data. initData must run after
        /// InitializeComponent because it writes straight into named controls. Data must hold at
        /// least 70 bytes, since index 69 is read.
        /// </summary>
        public Performace(byte[] Data)
        {
            InitializeComponent();
            PathUIString();
            initData(Data);
        }

        /// <summary>
        /// Copies caption and tooltip strings from MainPage.Language into the labels, buttons and
        /// rate radio buttons. It sets only text and touches no profile data.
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

        /// <summary>
        /// Brings the stage grids and the stage-count list into line with byte 0, then refreshes
        /// the stage boxes and sliders through UpdateDPIUIValue. initData runs it, and so does
        /// WndProc after the device reports a stage change.
        /// </summary>
        private void SwitchDPI()
        {
            // Byte 0 is written as a binary string, padded to eight characters with the most
            // significant bit first, so fixed substrings pick out the bit fields. For example,
            // 0x52 gives "1010010", which is padded to "01010010".
            String s1 = Convert.ToString(BProfileData[0], 2);
            if (s1.Length < 8)
            {
                int i = 0;
                while (s1.Length < 8)
                {
                    s1 = "0" + s1;
                    i++;
                }
            }

            // The last two characters are the current stage index. For "01010010" they are "10",
            // which is stage 2, so D3 gets ZIndex 1. Other handlers find the current stage by
            // looking for the grid whose ZIndex is 1.
            String Pt = s1.Substring(6, 2);
            switch (Convert.ToInt32(Pt, 2))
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

            // Byte 0 is converted again; it has not changed since the conversion above, so s2
            // equals s1.
            String s2 = Convert.ToString(BProfileData[0], 2);
            if (s2.Length < 8)
            {
                int i = 0;
                while (s2.Length < 8)
                {
                    s2 = "0" + s2;
                    i++;
                }
            }

            // The top three bits hold the stage count from 1 to 4, which the list shows as index 0
            // to 3. "01010010" gives 010 = 2, so SelectedIndex becomes 1, and values 0 and 5-7
            // leave the list unchanged. When DLEVELS_SelectionChanged is attached to the list, a
            // changed index also runs it, and it rewrites byte 0 and sets which grids show.
            switch (Convert.ToInt32(s2.Substring(0, 3), 2))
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

            // Pt is the same stage index chosen above, so the sliders load the stage that was just
            // placed on top.
            UpdateDPIUIValue(Convert.ToByte(Pt, 2));
        }

        /// <summary>
        /// Loads a profile into the window: copies Data into the working copy and the sent copy,
        /// then sets the stage controls, rate button and lift-off slider from it. New arrays keep
        /// the window's copies apart from Data, which WndProc passes as the shared
        /// EEPROM.EEPROMAddress.ProfileData.
        /// </summary>
        private void initData(byte[] Data)
        {
            // Both arrays take the length of Data. Later loops over BProfileData also index
            // EEPROM.EEPROMAddress.ProfileData up to that length, so the shared array must be at
            // least as long.
            BProfileData = new byte[Data.Length];
            BProfileRawData = new byte[Data.Length];
            for (int i = 0; Data.Length > i; i++)
            {
                BProfileData[i] = Data[i];
                BProfileRawData[i] = Data[i];
            }

            // SwitchDPI reads BProfileData, so it must run after the copy.
            SwitchDPI();

            String s1 = Convert.ToString(BProfileData[0], 2);
            if (s1.Length < 8)
            {
                int i = 0;
                while (s1.Length < 8)
                {
                    s1 = "0" + s1;
                    i++;
                }
            }

            // Characters 3 and 4 are the rate bits: 00 checks P1000, 01 checks P500, 10 checks
            // P250 and 11 checks P125. For "01010010" they are "10", so P250 is checked.
            // P125_Checked, when attached to these buttons, writes the same bits back.
            switch (Convert.ToInt16(s1.Substring(3, 2), 2))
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

            // X2 formats byte 69 as two hex digits, and the second digit is its low nibble. For
            // example, 0x87 gives "87" and then "7".
            String s2 = String.Format("{0:X2}", BProfileData[69]).Substring(1, 1);
            // A nibble below 5 puts the slider at its Minimum; otherwise the nibble is the slider
            // value. So 7 sets 7, and 3 sets Minimum.
            if (Convert.ToInt16(s2, 16) < 5)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Minimum;
            }
            else if (Convert.ToInt16(s2, 16) > 15)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Maximum;
            }
            else
            {
                LiftOFFSlider.Value = Convert.ToInt16(s2, 16);
            }
        }

        /// <summary>
        /// Refreshes the value boxes of all four stages from the working bytes and loads stage c
        /// into the sliders. For each stage, equal X and Y bytes show one combined box, and
        /// different bytes show separate X and Y boxes. c is expected to be 0-3; any other value
        /// refreshes the boxes only.
        /// </summary>
        private void UpdateDPIUIValue(int c)
        #region 更新DPI值部分
        {
            // Cleared so that setting the texts and toggling LinkB2 below does not move sliders
            // through T1X_TextChanged or LinkB2_Checked. It is set again just before the slider
            // values are assigned.
            windowisactive = false;
            Brush Link = LinkB2.Background;
            string s = ((ImageBrush)Link).ImageSource.ToString();

            // Stage 1 pairs byte 1 (X) with byte 6 (Y). The other stages pair bytes 2/7, 3/8 and
            // 4/9 in the same way.
            if (BProfileData[1] == BProfileData[6])
            {
                // Linked stage: the X and Y boxes and their labels are hidden and disabled, and
                // only the combined box accepts input.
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
                // Split stage: the X and Y boxes and their labels are shown and enabled, and the
                // combined box is hidden and disabled.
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

            // Each box shows the stored byte turned into a slider position by A95PathSliderValue
            // and then into a display value by PathDPIValue. The combined box uses the X byte,
            // which equals the Y byte whenever that box is visible.
            T1X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[1])).ToString();
            T1Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[6])).ToString();
            T1XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[1])).ToString();
            T2X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[2])).ToString();
            T2Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[7])).ToString();
            T2XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[2])).ToString();
            T3X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[3])).ToString();
            T3Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[8])).ToString();
            T3XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[3])).ToString();
            T4X.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[4])).ToString();
            T4Y.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[9])).ToString();
            T4XY.Text = Functions.PathDPIValue(Functions.A95PathSliderValue(BProfileData[4])).ToString();

            // Only stage c is loaded into the sliders; the boxes of the other stages were already
            // filled above.
            switch (c)
            {
                case 0:
                    if (BProfileData[1] == BProfileData[6])
                    {
                        // Setting LinkB2 to true and then false makes WPF raise both
                        // LinkB2_Checked and LinkB2_Unchecked whatever its old state, so the
                        // linked layout is applied even when LinkB2 was already unchecked. While
                        // windowisactive is false, those handlers only change visibility and
                        // enable ApplyB.
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        // Re-enabled before the slider is set, so SenSlider_ValueChanged writes
                        // bytes 1 and 6 and moves the XY label. WPF raises ValueChanged only when
                        // the value actually changes.
                        windowisactive = true;
                        SenSlider.Value = Functions.A95PathSliderValue(BProfileData[1]);
                    }
                    else
                    {
                        // Split values: the two-slider grid is shown directly. Then the
                        // false-then-true toggle makes LinkB2_Checked run even if LinkB2 was
                        // already checked.
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        // The X and Y sliders take the stage's two bytes separately. Each
                        // assignment raises SenSlider_ValueChanged, which writes only its own byte
                        // back.
                        SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[1]);
                        SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[6]);
                    }
                    break;

                // Stage index 1 repeats case 0 with bytes 2 and 7.
                case 1:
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

                case 2:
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

                case 3:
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

        #endregion 結束

        /// <summary>
        /// Makes profile P (0-4) the shared current profile in EEPROM.EEPROMAddress. The first time
        /// a slot is used, its bytes are read one at a time from the device and cached in that
        /// slot's ProfileNData and ProfileNName arrays. Later calls copy that cache into
        /// ProfileData and ProfileName without any device traffic. A P above 4 changes nothing.
        /// </summary>
        private void LoadProfileData(byte P)//載入對應的Profile
        {
            switch (P)
            {
                case 0:
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        // Base address of this profile's name block. A single-byte read is a
                        // SetFeature with 0xDF and the address split into a low byte (Add % 256)
                        // and a high byte (Add / 256), followed by a GetFeature whose byte 2 is
                        // the value. For example, 0x3B00 goes out as 0x00 and then 0x3B.
                        int Add = 0x3B00;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Add % 256), 0x00, (byte)(Add / 256) }, Define.MouseDevice, 9);
                        byte[] B = Functions.GetFeature(0, Define.MouseDevice, 9);
                        // The byte read at the base address is kept both for this slot (P1L) and
                        // as the current value (PL).
                        EEPROM.EEPROMAddress.P1L = B[2];
                        EEPROM.EEPROMAddress.PL = B[2];

                        byte[] a = new byte[9];
                        // Addresses base+1 to base+46 fill name indexes 0-45; for i = 1 the
                        // address 0x3B01 goes out as 0x01 and 0x3B. The name bases of the five
                        // slots are 0x40 apart, which is room enough for these 47 bytes.
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = a[2];
                            EEPROM.EEPROMAddress.Profile1Name[i - 1] = a[2];
                        }

                        // Profile bytes come from a separate block. The five data bases are 0x50
                        // apart, which leaves room for the 70 bytes read.
                        Add = 0x100;
                        // The cache is sized like ProfileData, but only indexes 0-69 are read from
                        // the device; 69 is the highest index this window uses.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = a[2];
                            EEPROM.EEPROMAddress.Profile1Data[i] = a[2];
                        }
                    }
                    else
                    {
                        // Cached slot: the shared arrays take its stored bytes and name, so
                        // ProfileData ends up the same as on the device-read path, without any
                        // reads.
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

                case 1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        // Same read sequence as case 0, with name base 0x3B40 and data base 0x150.
                        int Add = 0x3B40;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Add % 256), 0x00, (byte)(Add / 256) }, Define.MouseDevice, 9);
                        byte[] B = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P2L = B[2];
                        EEPROM.EEPROMAddress.PL = B[2];

                        byte[] a = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = a[2];
                            EEPROM.EEPROMAddress.Profile2Name[i - 1] = a[2];
                        }

                        Add = 0x150;
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = a[2];
                            EEPROM.EEPROMAddress.Profile2Data[i] = a[2];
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
                        // Same read sequence as case 0, with name base 0x3B80 and data base 0x1A0.
                        int Add = 0x3B80;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Add % 256), 0x00, (byte)(Add / 256) }, Define.MouseDevice, 9);
                        byte[] B = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P3L = B[2];
                        EEPROM.EEPROMAddress.PL = B[2];

                        byte[] a = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = a[2];
                            EEPROM.EEPROMAddress.Profile3Name[i - 1] = a[2];
                        }

                        Add = 0x1A0;
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = a[2];
                            EEPROM.EEPROMAddress.Profile3Data[i] = a[2];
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
                        // Same read sequence as case 0, with name base 0x3BC0 and data base 0x200.
                        int Add = 0x3BC0;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Add % 256), 0x00, (byte)(Add / 256) }, Define.MouseDevice, 9);
                        byte[] B = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P4L = B[2];
                        EEPROM.EEPROMAddress.PL = B[2];

                        byte[] a = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = a[2];
                            EEPROM.EEPROMAddress.Profile4Name[i - 1] = a[2];
                        }

                        Add = 0x200;
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = a[2];
                            EEPROM.EEPROMAddress.Profile4Data[i] = a[2];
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
                        // Same read sequence as case 0, with name base 0x3C00 and data base 0x250.
                        int Add = 0x3C00;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Add % 256), 0x00, (byte)(Add / 256) }, Define.MouseDevice, 9);
                        byte[] B = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P5L = B[2];
                        EEPROM.EEPROMAddress.PL = B[2];

                        byte[] a = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = a[2];
                            EEPROM.EEPROMAddress.Profile5Name[i - 1] = a[2];
                        }

                        Add = 0x250;
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Add + i) % 256), 0x00, (byte)((Add + i) / 256) }, Define.MouseDevice, 9);
                            a = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = a[2];
                            EEPROM.EEPROMAddress.Profile5Data[i] = a[2];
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

        #region 鍵盤驅動監聽
        /// <summary>
        /// Hooked into the window's message loop. It acts only on message 0xFF, returns IntPtr.Zero
        /// on every path and never sets handled, so each message continues on to WPF. Events from a
        /// device whose name contains both PID_1004 and VID_264A either set the current stage or
        /// switch the profile.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)//視窗過程
        {
            if (Msg == 0xFF)
            {
                // GetRawData splits the message data into lists. Ray[0][2] is passed to
                // GetRawInputDeviceInfo as the device handle, Ray[0][1] is checked against 2
                // below, and Ray[3][0] carries the value that is parsed below.
                ArrayList[] Ray = Functions.GetRawData(lParam);
                uint pcbSize = 0;
                // The first call passes a null buffer, so only pcbSize is filled. The buffer is
                // then allocated at that size, filled by the second call, read as an ANSI string
                // and freed before the name is used.
                RawHIDInput.GetRawInputDeviceInfo((System.IntPtr)Ray[0][2], 0x20000007, IntPtr.Zero, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                RawHIDInput.GetRawInputDeviceInfo((System.IntPtr)Ray[0][2], 0x20000007, pData, ref pcbSize);
                string deviceName = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // Upper-casing lets the PID and VID match whatever case the system reports.
                deviceName = deviceName.ToUpper();

                if (deviceName.Contains("PID_1004") && deviceName.Contains("VID_264A"))
                {
                    // Only events whose Ray[0][1] is 2 are examined further; all others fall
                    // through to the return.
                    Int32 MinX = Convert.ToInt32(Ray[0][1]);
                    if (MinX == 2)
                    {
                        // The value is formatted as at least ten hex digits, and its last four
                        // choose the action. For "00000302A4" the ending is 02A4 and the digit at
                        // index 5 is 3, which gives stage 3. For "00002001A4" the ending is 01A4
                        // and the digit at index 4 is 2, which gives profile 2.
                        String St = string.Format("{0:X10}", Ray[3][0]);
                        if (St.Length > 4)
                            if (St.Substring(St.Length - 4, 4) == "02A4")
                            {
                                // Only digits 0-3 change byte 0. Any other digit still runs
                                // SwitchDPI below, with byte 0 unchanged.
                                switch (Convert.ToInt16(St.Substring(5, 1), 16))
                                {
                                    case 0:
                                        // All but the two stage bits of byte 0 are kept, and
                                        // those take the stage index.
                                        BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                                        // The sent copy and the shared stored profile get the same
                                        // byte, so the byte loops in Apply, OK and Cancel do not
                                        // treat this stage change as an edit.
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
                                // Refreshes the grids, the stage list and the sliders for the new
                                // index.
                                SwitchDPI();
                            }
                            else
                            {
                                if (St.Substring(St.Length - 4, 4) == "01A4")
                                {
                                    // The profile number comes from the digit at index 4 and
                                    // becomes Define.NowProfile. OK later uses that value to pick
                                    // which per-profile cache to update.
                                    byte P = Convert.ToByte(St.Substring(4, 1), 16);
                                    Define.NowProfile = P;
                                    // The wait cursor covers LoadProfileData. On the first visit
                                    // to a slot, it reads 117 bytes, each with its own request and
                                    // reply.
                                    Mouse.OverrideCursor = Cursors.Wait;
                                    LoadProfileData(P);
                                    // initData copies the loaded shared bytes, so both window
                                    // copies restart from the new profile and any earlier
                                    // unapplied edits are dropped.
                                    initData(EEPROM.EEPROMAddress.ProfileData);
                                    Mouse.OverrideCursor = Cursors.Arrow;
                                }
                            }
                    }
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// The window handle exists once the window is loaded, so the hook and the raw-input
        /// registration happen here and not in the constructor. ApplyB is disabled last, which
        /// clears any enabling done by handlers while the constructor filled the controls.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            HwndSource.FromHwnd(hwnd).AddHook(new HwndSourceHook(WndProc));
            Functions.RegRawInput(hwnd);
            windowisactive = true;
            ApplyB.IsEnabled = false;
        }
        #endregion

        #region 窗口拖行
        /// <summary>
        /// Drags the window only when the last recorded mouse position lies in the top strip, with
        /// x below 545 and y below 33. DragMove throws InvalidOperationException when the left
        /// button is no longer pressed, and that case is ignored.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //窗口图标拖动事件
            try { if (WindowMouseXY.X < 545 && WindowMouseXY.Y < 33) { this.DragMove(); } } catch (InvalidOperationException) { }
        }
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            //MouseMove事件
            WindowMouseXY = Mouse.GetPosition(this); //取得鼠标相对于主Window的位置.
        }
        #endregion

        #region 服务按键区域事件处理
        /// <summary>
        /// Swaps the sender's background image on hover. sender is cast to Label, so the handler
        /// fits only Label controls; the image is chosen by the URI.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png"), Color1);
        }
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png"), Color1);
        }
        /// <summary>
        /// Marking the press handled stops it from routing up to the window, where
        /// Window_MouseLeftButtonDown could otherwise start a drag.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Restores the device to the stored profile. Every byte of the working copy or of the
        /// applied copy that differs from EEPROM.EEPROMAddress.ProfileData is reset and sent back,
        /// since Apply may have changed the device without updating the stored copy.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; BProfileData.Length > i; i++)
            {
                // Example: Apply sent a new X byte for stage 1, and the slider was later moved
                // back to the stored value. BProfileData[1] then matches the stored byte but
                // BProfileRawData[1] does not, so the stored byte is sent again.
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    // Each restored byte goes out as 0xC4 0x0F 0x00, followed by the byte index
                    // and its value; Apply and OK use the same write.
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, (byte)i, BProfileData[i] }, Define.MouseDevice, 9);
                }
            }

            // The low nibble of byte 69 is sent on its own with 0xC5 0x00 0x2E, and the stage
            // index with 0xC4 0x0F 0x01, so both are written even when the loop found no differing
            // byte.
            Functions.SetFeature(new byte[] { 0x00, 0xC5, 0x00, 0x2E, Convert.ToByte(String.Format("{0:X2}", BProfileData[69]).Substring(1, 1), 16) }, Define.MouseDevice, 9);//DPI回报率调校值
            // Masking with 0x03 keeps bits 0-1, the same field that OK and Apply cut from the
            // binary string; for example, 0x52 & 0x03 = 2.
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, (byte)(BProfileData[0] & 0x03) }, Define.MouseDevice, 9);//DPI档位切换值
            // Setting DialogResult closes a window shown with ShowDialog and hands false to its
            // caller.
            DialogResult = false;
        }
        /// <summary>
        /// Commits the working copy. Each byte that differs from the shared profile is stored
        /// there, stored in the cache of profile Define.NowProfile, and sent to the device. Bytes
        /// that Apply already sent but that still differ from the stored profile are therefore sent
        /// again.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    EEPROM.EEPROMAddress.ProfileData[i] = BProfileData[i];
                    // Define.NowProfile (0-4) picks which cached copy stays in step with the
                    // shared one, so a later LoadProfileData of that slot returns the committed
                    // bytes.
                    switch (Define.NowProfile)
                    {
                        case 0:
                            EEPROM.EEPROMAddress.Profile1Data[i] = BProfileData[i];
                            break;

                        case 1:
                            EEPROM.EEPROMAddress.Profile2Data[i] = BProfileData[i];
                            break;

                        case 2:
                            EEPROM.EEPROMAddress.Profile3Data[i] = BProfileData[i];
                            break;

                        case 3:
                            EEPROM.EEPROMAddress.Profile4Data[i] = BProfileData[i];
                            break;

                        case 4:
                            EEPROM.EEPROMAddress.Profile5Data[i] = BProfileData[i];
                            break;
                    }
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, (byte)i, BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // After the byte loop, the lift-off nibble and the stage index are sent in the same
            // form as in Cancel and Apply.
            Functions.SetFeature(new byte[] { 0x00, 0xC5, 0x00, 0x2E, Convert.ToByte(String.Format("{0:X2}", BProfileData[69]).Substring(1, 1), 16) }, Define.MouseDevice, 9);//DPI回报率调校值

            String s1 = Convert.ToString(BProfileData[0], 2);
            if (s1.Length < 8)
            {
                int i = 0;
                while (s1.Length < 8)
                {
                    s1 = "0" + s1;
                    i++;
                }
            }
            // Characters 6-7 of the padded binary string are bits 0-1, the current stage index;
            // "01010010" sends 2.
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, Convert.ToByte(s1.Substring(6, 2), 2) }, Define.MouseDevice, 9);//DPI档位切换值
            // Hands true to the ShowDialog caller and closes the window.
            DialogResult = true;
        }
        /// <summary>
        /// Sends the edits without committing them. Only bytes that differ from BProfileRawData are
        /// sent, and BProfileRawData takes their new values, so a repeated Apply does not resend
        /// them. EEPROM.EEPROMAddress.ProfileData is left unchanged, which lets Cancel compare
        /// against it and restore it.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != BProfileRawData[i])
                {
                    BProfileRawData[i] = BProfileData[i];
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, (byte)i, BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // The lift-off nibble and the stage index are sent on every Apply, whether or not
            // their bytes changed.
            Functions.SetFeature(new byte[] { 0x00, 0xC5, 0x00, 0x2E, Convert.ToByte(String.Format("{0:X2}", BProfileData[69]).Substring(1, 1), 16) }, Define.MouseDevice, 9);//DPI回报率调校值

            String s1 = Convert.ToString(BProfileData[0], 2);
            if (s1.Length < 8)
            {
                int i = 0;
                while (s1.Length < 8)
                {
                    s1 = "0" + s1;
                    i++;
                }
            }
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, Convert.ToByte(s1.Substring(6, 2), 2) }, Define.MouseDevice, 9);//DPI档位切换值
            // Stays disabled until an editing handler sets it back to true.
            ApplyB.IsEnabled = false;
        }

        #endregion

        #region 同片区域事件防溢位处理
        /// <summary>
        /// Rewrites the top three bits of byte 0 with the new stage count and keeps bits 3-5. It
        /// pulls the current stage back to the last allowed one when it is out of range, so stage
        /// index 2 with a new count of 2 becomes index 1. Grids beyond the count are hidden.
        /// </summary>
        private void DLEVELS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            String s1 = Convert.ToString(BProfileData[0], 2);
            if (s1.Length < 8)
            {
                int i = 0;
                while (s1.Length < 8)
                {
                    s1 = "0" + s1;
                    i++;
                }
            }
            // s2 is the current stage index, kept as two binary characters so it can be joined
            // back into s1.
            String s2 = s1.Substring(6, 2);

            switch (DLEVELS.SelectedIndex)
            {
                case 0:
                    // The new byte is the count bits, then the three middle characters unchanged,
                    // then the stage bits. From "01010010", choosing one stage gives "001" + "100"
                    // + "00" = "00110000", and the stage is always reset to 0.
                    s1 = "001" + s1.Substring(3, 3) + "00";
                    s2 = "00";
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    BProfileData[0] = Convert.ToByte(s1, 2);
                    // Hidden grids do not receive mouse input, so a stage beyond the count cannot
                    // be clicked.
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Hidden;
                    D3.Visibility = Visibility.Hidden;
                    D4.Visibility = Visibility.Hidden;
                    break;

                case 1:
                    // A stage index above 1 with two stages is pulled back: "01010010" becomes
                    // "010" + "100" + "01" = "01010001", and D2 moves on top. An index of 0 or 1
                    // is kept, and the ZIndex values are left as they are.
                    if (Convert.ToInt32(s2, 2) > 1)
                    {
                        s1 = "010" + s1.Substring(3, 3) + "01";
                        s2 = "01";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 1);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        s1 = "010" + s1.Substring(3, 3) + s2;
                    }
                    BProfileData[0] = Convert.ToByte(s1, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Visible;
                    D3.Visibility = Visibility.Hidden;
                    D4.Visibility = Visibility.Hidden;
                    break;

                case 2:
                    // The same pull-back applies with three stages, but only for index 3; cases 2
                    // and 3 build the byte in the same way.
                    if (Convert.ToInt32(s2, 2) > 2)
                    {
                        s1 = "011" + s1.Substring(3, 3) + "10";
                        s2 = "10";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 1);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        s1 = "011" + s1.Substring(3, 3) + s2;
                    }
                    BProfileData[0] = Convert.ToByte(s1, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Visible;
                    D3.Visibility = Visibility.Visible;
                    D4.Visibility = Visibility.Hidden;
                    break;

                case 3:
                    if (Convert.ToInt32(s2, 2) > 3)
                    {
                        s1 = "100" + s1.Substring(3, 3) + "11";
                        s2 = "11";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 1);
                    }
                    else
                    {
                        s1 = "100" + s1.Substring(3, 3) + s2;
                    }
                    BProfileData[0] = Convert.ToByte(s1, 2);
                    D1.Visibility = Visibility.Visible;
                    D2.Visibility = Visibility.Visible;
                    D3.Visibility = Visibility.Visible;
                    D4.Visibility = Visibility.Visible;
                    break;
            }

            // Reloads the boxes and sliders for the stage that is current after any pull-back.
            UpdateDPIUIValue(Convert.ToByte(s2, 2));
            ApplyB.IsEnabled = true;
        }



        /// <summary>
        /// Handles the press on a stage grid so it does not route on to the window's drag handler;
        /// the stage is selected on button up.
        /// </summary>
        private void D1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Makes the clicked grid the current stage. It gives the grid ZIndex 1, writes its index
        /// into the two low bits of byte 0, and loads its values into the sliders with the same
        /// LinkB2 toggle as UpdateDPIUIValue.
        /// </summary>
        private void D1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)//滑鼠左鍵按下時的動作star
        {
            // Cleared so the LinkB2 toggles below only change the layout. It is set again before
            // each slider assignment so the slider handler writes the stage bytes back.
            windowisactive = false;
            Brush Link = LinkB2.Background;
            string s = ((ImageBrush)Link).ImageSource.ToString();
            if (((Grid)sender).Name == "D1")
            {
                // ZIndex is set before LinkB2 is toggled, because LinkB2_Checked and
                // LinkB2_Unchecked choose which boxes to show from the grid with ZIndex 1.
                Panel.SetZIndex(D1, 1);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                // Keeps all but the two stage bits, and those become the stage index.
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                // Linked stage: the true-then-false toggle runs LinkB2_Unchecked, which shows the
                // combined box and the single slider for D1.
                if (BProfileData[1] == BProfileData[6])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = Functions.A95PathSliderValue(BProfileData[1]);
                }
                else
                {
                    // Split stage: the two-slider grid is shown first, and the false-then-true
                    // toggle runs LinkB2_Checked, which shows the X and Y boxes.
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
                // D2, D3 and D4 follow the same steps, with stage index 1, 2 and 3 and their own
                // byte pairs.
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 1);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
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
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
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
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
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
            // Apply is enabled because the stage bits in byte 0 may now differ from what was last
            // sent.
            ApplyB.IsEnabled = true;
        }   //滑鼠左鍵按下時的動作end


        //滑桿區域事件star
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Writes slider moves into the working bytes of the stage whose grid has ZIndex 1.
            // While windowisactive is false, nothing is written and Apply is not touched.
            if (windowisactive)
            {
                // X, Y and XY are labels that may not exist yet while InitializeComponent is
                // building the window and the sliders take their first values. Without this check,
                // those early events would dereference null.
                if (X != null && Y != null && XY != null)
                {
                    ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
                    // The value has just been rounded to a whole number, and that assignment
                    // raises this handler once more with nothing left to change. SenSliderX writes
                    // the X byte (1-4) of the top stage, SenSliderY writes the Y byte (6-9), and
                    // SenSlider writes both.
                    if (((Slider)sender).Name == "SenSliderX")
                    {
                        // The value label follows the thumb, with a left margin of 11 + (value -
                        // 1) * 5.8, so a value of 10 places it at 63.2.
                        X.Margin = new Thickness(11 + ((((Slider)sender).Value - 1) * 5.8), 4, 0, 0);
                        X.Content = Functions.PathDPIValue(((Slider)sender).Value).ToString();
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1X.Text = X.Content.ToString();
                            // A95PathDPIValue turns the slider position into the byte stored for
                            // the stage; the box text above comes from PathDPIValue for the same
                            // position.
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
                        // The Y label uses the same horizontal formula as X and sits lower, at a
                        // top margin of 33.
                        Y.Margin = new Thickness(11 + ((((Slider)sender).Value - 1) * 5.8), 33, 0, 0);
                        Y.Content = Functions.PathDPIValue(((Slider)sender).Value).ToString();
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1Y.Text = Y.Content.ToString();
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
                        // The combined label sits further right and lower: 80 + (value - 1) * 5.8,
                        // so a value of 10 gives 132.2.
                        XY.Margin = new Thickness(80 + ((((Slider)sender).Value - 1) * 5.8), 214, 0, 0);
                        XY.Content = Functions.PathDPIValue(((Slider)sender).Value).ToString();
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1XY.Text = XY.Content.ToString();
                            // Linked mode writes the same byte to X and Y. Keeping them equal
                            // makes UpdateDPIUIValue show this stage as linked the next time it
                            // runs.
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
                ApplyB.IsEnabled = true;
            }
        }
        //滑桿區域事件end

        //DPI回報率star
        private void P125_Checked(object sender, RoutedEventArgs e)
        {
            // Shared by the four rate buttons: the clicked button's name chooses the two rate
            // bits, which replace string characters 3-4 while the count bits and the last three
            // characters stay. From "01010010", P125 gives "010" + "11" + "010" = "01011010".
            String s1 = Convert.ToString(BProfileData[0], 2);
            if (s1.Length < 8)
            {
                int i = 0;
                while (s1.Length < 8)
                {
                    s1 = "0" + s1;
                    i++;
                }
            }

            if (((RadioButton)sender).Name == "P125")
            {
                BProfileData[0] = Convert.ToByte(s1.Substring(0, 3) + "11" + s1.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P250")
            {
                BProfileData[0] = Convert.ToByte(s1.Substring(0, 3) + "10" + s1.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P500")
            {
                BProfileData[0] = Convert.ToByte(s1.Substring(0, 3) + "01" + s1.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P1000")
            {
                BProfileData[0] = Convert.ToByte(s1.Substring(0, 3) + "00" + s1.Substring(5, 3), 2);
            }
            // Runs without the windowisactive gate, so a button that initData checks in code
            // enables Apply as well.
            ApplyB.IsEnabled = true;
        }
        //DPI回報率end

        //延遲抬起距離star
        private void LiftOFFSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // BProfileData is still null if the slider raises ValueChanged before initData has
            // run.
            if (BProfileData != null)
            {
                // Rounding the value raises this handler again, and that second run leaves the
                // value as it is.
                LiftOFFSlider.Value = Convert.ToInt16(LiftOFFSlider.Value);
                // Byte 69 becomes value + 128, with the value in its low nibble: 7 gives 135,
                // which is formatted as "87" and parsed back as hex 0x87. initData and the send
                // paths read only the low nibble of this byte.
                BProfileData[69] = Convert.ToByte(String.Format("{0:X2}", (int)LiftOFFSlider.Value + 128), 16);
            }
            ApplyB.IsEnabled = true;
        }
        //end

        //DPI數值手動輸入的設定star
        private void T1X_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the top-row and keypad digit keys pass. Any other key is marked handled so it
            // goes no further through this event.
            if (e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2 && e.Key != Key.D3 && e.Key != Key.D4 && e.Key != Key.D5 && e.Key != Key.D6 && e.Key != Key.D7 && e.Key != Key.D8 && e.Key != Key.D9 && e.Key != Key.NumPad0 && e.Key != Key.NumPad1 && e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 && e.Key != Key.NumPad5 && e.Key != Key.NumPad6 && e.Key != Key.NumPad7 && e.Key != Key.NumPad8 && e.Key != Key.NumPad9)
            {
                e.Handled = true;
            }
        }

        private void T1X_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shared by the per-axis boxes. The text is cut to four characters and capped at 5700;
            // when the window is active, it is converted to a slider position by integer division
            // by 100, so "1250" sets 12. Changing Text here raises TextChanged again, and that run
            // finds the text already in range. At the end the caret is placed after the last
            // character.
            if (((TextBox)sender).Text.Length > 4)
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(4);

            // Empty or non-numeric text makes Convert.ToInt32 throw; the cap is then skipped and
            // the exception is ignored.
            try
            {
                if (Convert.ToInt32(((TextBox)sender).Text) > 5700)
                {
                    ((TextBox)sender).Text = "5700";
                }
            }
            catch (SystemException) { }

            if (windowisactive)
            {
                // A name containing X picks SenSliderX, and any other name picks SenSliderY; T1XY
                // contains an X but has its own handler.
                if (((TextBox)sender).Name.Contains("X"))
                {
                    try
                    {
                        SenSliderX.Value = (Convert.ToInt32(((TextBox)sender).Text) / 100);
                    }
                    catch (SystemException) { }
                }
                else
                {
                    try
                    {
                        SenSliderY.Value = (Convert.ToInt32(((TextBox)sender).Text) / 100);
                    }
                    catch (SystemException) { }
                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// Clicking the X box of a stage that is not on top first selects that stage through
        /// D1_MouseLeftButtonUp, which also loads its sliders. Focus then returns to the clicked
        /// box.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D1) == 0)
            {
                D1_MouseLeftButtonUp(D1, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same as the stage 1 handler, for D2.
        /// </summary>
        private void T2X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D2) == 0)
            {
                D1_MouseLeftButtonUp(D2, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same as the stage 1 handler, for D3.
        /// </summary>
        private void T3X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D3) == 0)
            {
                D1_MouseLeftButtonUp(D3, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same as the stage 1 handler, for D4.
        /// </summary>
        private void T4X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D4) == 0)
            {
                D1_MouseLeftButtonUp(D4, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Combined-box version of T1X_TextChanged, with the same four-character cut, 5700 cap and
        /// caret handling. When the window is active, it moves SenSlider, whose handler writes both
        /// bytes of the top stage.
        /// </summary>
        private void T1XY_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length > 4)
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(4);

            try
            {
                if (Convert.ToInt32(((TextBox)sender).Text) > 5700)
                {
                    ((TextBox)sender).Text = "5700";
                }
            }
            catch (SystemException) { }

            if (windowisactive)
            {
                try
                {
                    SenSlider.Value = (Convert.ToInt32(((TextBox)sender).Text) / 100);
                }
                catch (SystemException) { }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }
        //end

        //+-/滑桿連動star
        private void LinkB2_Checked(object sender, RoutedEventArgs e)
        {
            // Split mode: the two-slider grid replaces the single slider and its label. When the
            // window is active, both X and Y start from the linked value, so splitting keeps the
            // current setting until one slider moves.
            SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
            SenSlider.Visibility = System.Windows.Visibility.Hidden;
            XY.Visibility = System.Windows.Visibility.Hidden;
            if (windowisactive)
            {
                SenSliderX.Value = SenSlider.Value;
                SenSliderY.Value = SenSlider.Value;
            }

            // The X and Y boxes are shown only for the stage on top; the other stages keep the
            // layout UpdateDPIUIValue gave them.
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
            // Also enabled when the toggle comes from UpdateDPIUIValue or D1_MouseLeftButtonUp
            // while windowisactive is false.
            ApplyB.IsEnabled = true;
        }

        private void LinkB2_Unchecked(object sender, RoutedEventArgs e)
        {
            // Linked mode: the single slider replaces the pair and takes the value of SenSliderX,
            // so the Y value gives way to X.
            SenSliderGrid.Visibility = System.Windows.Visibility.Hidden;
            SenSlider.Visibility = System.Windows.Visibility.Visible;
            XY.Visibility = System.Windows.Visibility.Visible;
            if (windowisactive)
            {
                //force updated position of myScrollBar 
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

            // The combined box is shown only for the stage on top; the other stages keep their
            // current layout.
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


        #endregion

        private void T1X_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = false;
        }
    }
}
