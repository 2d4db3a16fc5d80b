/*
 * Dialog that edits one stored profile byte array for the device in Define.MouseDevice. Byte 0
 * packs the level count, the choice of P radio button and the active level as binary digits; bytes
 * 1..4 and 6..9 hold the X and Y values of four level rows; the low hex digit of byte 69 holds the
 * LiftOFFSlider setting. initData copies the given bytes into a working copy and an applied copy,
 * then SwitchDPI, UpdateDPIUIValue and the change handlers they raise fill the rows, sliders and
 * radio buttons. User edits flow through slider, text box, radio and row handlers into the working
 * copy, and the windowisactive flag stops controls filled in code from writing back. Apply sends
 * bytes that differ from the applied copy, OK stores and sends bytes that differ from
 * EEPROM.EEPROMAddress.ProfileData, and Cancel resends the stored values, while raw input hooked
 * in Window_Loaded lets the device change the active level or switch profiles with the dialog
 * open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using MainPage;

namespace PritaTix.WindowControl.FBLACKV2
{
    /// <summary>
    /// LevelSetting.xaml 的互動(interaction)邏輯(logic) 
    /// </summary>
    public partial class LevelSetting : Window
    {
        /// <summary>
        /// InitializeComponent must run first, because PathUIString and initData write to the
        /// controls it creates. Data needs at least 70 entries, since initData reads index 69. It
        /// is copied element by element, so later edits never change the caller's array.
        /// </summary>
        public LevelSetting(Byte[] Data)
        {
            InitializeComponent();
            PathUIString();
            initData(Data);
        }

        /// <summary>
        /// Sets every label and tooltip text from MainPage.Language entries. The three buttons get
        /// the same entry as content and tooltip, and the four P radio buttons get tooltips only.
        /// </summary>
        private void PathUIString()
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
        /// Working copy of the profile. Every edit handler writes here, and Apply, OK and Cancel
        /// compare it with the other copies to decide which indexes to send.
        /// </summary>
        Byte[] BProfileData;
        /// <summary>
        /// Bytes as loaded by initData or as last sent by Apply. Apply sends only the indexes where
        /// the working copy differs from this array.
        /// </summary>
        Byte[] BProfileRawData;
        /// <summary>
        /// While false, the slider and text-box handlers do not write into the working copy, so
        /// controls filled from the data do not echo back into it. UpdateDPIUIValue and
        /// D1_MouseLeftButtonUp clear it before filling and set it again just before their last
        /// slider write.
        /// </summary>
        Boolean windowisactive;
        /// <summary>
        /// Pointer position relative to the window, updated on each mouse move and read by the drag
        /// test.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed to LabelSet.BackGround together with the Apply hover images.
        /// </summary>
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Shows byte 0. Digits 6..7 choose which of the rows D1..D4 gets ZIndex 1, which the other
        /// handlers treat as the selected level. Digits 0..2 choose the DLEVELS entry. Example:
        /// 0x83 pads to 10000011, so level 3 raises D4 and count 100 (four) selects index 3.
        /// </summary>
        private void SwitchDPI()
        {
            int Padding;
            // Convert.ToString in base 2 drops leading zeros, so the string is padded to eight
            // digits before fixed positions are read: 0x23 gives 100011, padded to 00100011.
            String Binary = Convert.ToString(BProfileData[0], 2);
            if (Binary.Length < 8)
            {
                Padding = 0;
                while (Binary.Length < 8)
                {
                    Binary = "0" + Binary;
                    Padding++;
                }

            }

            String DLevel;
            DLevel = Binary.Substring(6, 2);
            // Two digits give 0..3, so exactly one row ends with ZIndex 1 and the others with 0.
            switch (Convert.ToInt32(DLevel, 2))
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
            int CountPadding;
            String CountBinary = Convert.ToString(BProfileData[0], 2);
            if (CountBinary.Length < 8)
            {
                CountPadding = 0;
                while (CountBinary.Length < 8)
                {
                    CountBinary = "0" + CountBinary;
                    CountPadding++;
                }

            }
            // Counts 1..4 map to indexes 0..3, and any other count (0, 5, 6 or 7) leaves the
            // selection as it was. A change of index raises DLEVELS_SelectionChanged at once,
            // which rebuilds byte 0, sets row visibility and enables Apply before this method goes
            // on.
            switch (Convert.ToInt32(CountBinary.Substring(0, 3), 2))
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
            // Fills the rows and sliders for the active level. When the selection handler already
            // ran, this repeats its fill with the level read before it.
            UpdateDPIUIValue(Convert.ToByte(DLevel, 2));
        }
        /// <summary>
        /// Loads a profile into the dialog. The constructor calls it, and WndProc calls it again
        /// after a profile switch with the shared EEPROM.EEPROMAddress.ProfileData. Both copies are
        /// rebuilt at Data's length, so unsent edits made before a switch are dropped.
        /// </summary>
        private void initData(Byte[] Data)
        {
            // Fresh arrays keep the working copy, the applied copy and Data apart, so Apply, OK
            // and Cancel can find changed indexes by comparing them.
            BProfileData = new Byte[Data.Length];
            BProfileRawData = new Byte[Data.Length];
            for (int i = 0; Data.Length > i; i++)
            {
                BProfileData[i] = Data[i];
                BProfileRawData[i] = Data[i];
            }
            SwitchDPI();
            String DLevel;
            Int16 Level;
            int Padding;
            String Binary = Convert.ToString(BProfileData[0], 2);
            if (Binary.Length < 8)
            {
                Padding = 0;
                while (Binary.Length < 8)
                {
                    Binary = "0" + Binary;
                    Padding++;
                }

            }
            // Digits 3..4 choose the radio button: 00 is P1000, 01 is P500, 10 is P250 and 11 is
            // P125. Example: 10010011 gives 10, so P250 is checked. When the button was not
            // already checked, P125_Checked runs, writes the same two digits back and enables
            // Apply.
            DLevel = Binary.Substring(3, 2);
            Level = Convert.ToInt16(DLevel, 2);
            switch ((Level))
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
            String DLiftOFFSlider;
            Int16 LiftOFFSliderInt16;
            // Byte 69 is printed as two hex digits and only the second is kept, which is its low
            // four bits: 0x8A gives A, which is 10.
            DLiftOFFSlider = String.Format("{0:X2}", BProfileData[69]).Substring(1, 1);
            LiftOFFSliderInt16 = Convert.ToInt16(DLiftOFFSlider, 16);
            // Values below 5 show the slider at its minimum. Setting the slider raises
            // LiftOFFSlider_ValueChanged when the value changes, and that handler rewrites byte 69
            // as the slider value plus 128.
            if (LiftOFFSliderInt16 < 5)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Minimum;
            }
            else if (LiftOFFSliderInt16 > 15)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Maximum;
            }
            else
            {
                LiftOFFSlider.Value = Convert.ToInt16(DLiftOFFSlider, 16);
            }
        }
        /// <summary>
        /// Refreshes all four rows from the working copy and loads the sliders for level Slow. Both
        /// callers pass the two level digits of byte 0, so Slow is 0..3. A row whose X byte (index
        /// n) equals its Y byte (index n + 5) shows one combined box; otherwise it shows separate X
        /// and Y boxes with their labels.
        /// </summary>
        private void UpdateDPIUIValue(int Slow)
        {
            // Cleared so the text, toggle and slider changes below do not write back into the
            // bytes. The chosen case sets it again just before its last slider write.
            windowisactive = false;
            String linkstat = (LinkB2.Background as ImageBrush).ImageSource.ToString();
            // Row 1 pairs bytes 1 and 6, row 2 bytes 2 and 7, row 3 bytes 3 and 8, and row 4 bytes
            // 4 and 9.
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

            // Each byte goes through Functions.A95PathSliderValue and then Functions.PathDPIValue,
            // the same chain by which the slider handler labels a slider set from these bytes.
            // Each combined box shows its row's X byte.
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
            // Slow selects which pair of bytes feeds the sliders. The same equal-bytes test as for
            // the rows picks combined or separate mode.
            switch (Slow)
            {
                case 0:
                    if (BProfileData[1] == BProfileData[6])
                    {
                        // Setting true then false makes LinkB2_Unchecked run even when the button
                        // was already unchecked, so the combined slider is shown. With
                        // windowisactive still false, that handler only changes visibility and
                        // enables Apply.
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        // Set before the slider write so SenSlider_ValueChanged stores the value
                        // into both bytes of the selected row. If the slider already holds that
                        // value, no change event fires and nothing is written.
                        windowisactive = true;
                        SenSlider.Value = Functions.A95PathSliderValue(BProfileData[1]);
                    }
                    else
                    {
                        // The split layout is also set here directly. The false then true toggle
                        // makes LinkB2_Checked run last, so the separate boxes of the selected row
                        // are shown.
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
        /// <summary>
        /// Fills the shared EEPROM.EEPROMAddress.ProfileData and ProfileName with profile P (0..4).
        /// It reads from the device the first time and from the per-profile caches after that, and
        /// any other P changes nothing. Each device read sends the feature report {0, 223, low
        /// byte, 0, high byte} for an address and takes byte 2 of the following GetFeature reply.
        /// Example: 15104 is 59 × 256 + 0, so the first report is {0, 223, 0, 0, 59}.
        /// </summary>
        private void LoadProfileData(Byte P)
        {
            switch (P)
            {
                case 0:
                    // A null cache means this profile has not been read from the device yet.
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        // The byte at the base address goes into P1L and PL. The 46 bytes after it
                        // fill both name arrays, so each must hold at least 46 entries.
                        int address = 15104;
                        Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte(address % 256), 0, Convert.ToByte(address / 256) }, Define.MouseDevice, 9);
                        Byte[] ss0 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P1L = ss0[2];
                        EEPROM.EEPROMAddress.PL = ss0[2];
                        Byte[] ReadData = new Byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            // Index i - 1 because the name starts one address after the base.
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile1Name[i - 1] = ReadData[2];
                        }
                        // The profile bytes come from a second area, 70 bytes from address 256.
                        // Address 256 + 69 = 325 is sent as {0, 223, 69, 0, 1}. The cache is given
                        // ProfileData's length, but only its first 70 entries are filled here.
                        address = 256;
                        EEPROM.EEPROMAddress.Profile1Data = new Byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile1Data[i] = ReadData[2];
                        }
                    }
                    else
                    {// 读回缓存值
                        // Copies each whole cache back, so the shared arrays must be at least as
                        // long as the caches.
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
                        // Profile 2 follows the same steps with its own areas: the length byte and
                        // name start at 15168 and the 70 data bytes at 336.
                        int address = 15168;
                        Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte(address % 256), 0, Convert.ToByte(address / 256) }, Define.MouseDevice, 9);
                        Byte[] ss0 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P2L = ss0[2];
                        EEPROM.EEPROMAddress.PL = ss0[2];
                        Byte[] ReadData = new Byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile2Name[i - 1] = ReadData[2];
                        }
                        address = 336;
                        EEPROM.EEPROMAddress.Profile2Data = new Byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile2Data[i] = ReadData[2];
                        }
                    }
                    else
                    {// 读回缓存值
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
                        // Profile 3 reads its length byte and name from 15232 and its data from
                        // 416.
                        int address = 15232;
                        Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte(address % 256), 0, Convert.ToByte(address / 256) }, Define.MouseDevice, 9);
                        Byte[] ss0 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P3L = ss0[2];
                        EEPROM.EEPROMAddress.PL = ss0[2];
                        Byte[] ReadData = new Byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile3Name[i - 1] = ReadData[2];
                        }
                        address = 416;
                        EEPROM.EEPROMAddress.Profile3Data = new Byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile3Data[i] = ReadData[2];
                        }
                    }
                    else
                    {// 读回缓存值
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
                        // Profile 4 reads its length byte and name from 15296 and its data from
                        // 512.
                        int address = 15296;
                        Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte(address % 256), 0, Convert.ToByte(address / 256) }, Define.MouseDevice, 9);
                        Byte[] ss0 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P4L = ss0[2];
                        EEPROM.EEPROMAddress.PL = ss0[2];
                        Byte[] ReadData = new Byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile4Name[i - 1] = ReadData[2];
                        }
                        address = 512;
                        EEPROM.EEPROMAddress.Profile4Data = new Byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile4Data[i] = ReadData[2];
                        }
                    }
                    else
                    {// 读回缓存值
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
                        // Profile 5 reads its length byte and name from 15360 and its data from
                        // 592.
                        int address = 15360;
                        Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte(address % 256), 0, Convert.ToByte(address / 256) }, Define.MouseDevice, 9);
                        Byte[] ss0 = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P5L = ss0[2];
                        EEPROM.EEPROMAddress.PL = ss0[2];
                        Byte[] ReadData = new Byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile5Name[i - 1] = ReadData[2];
                        }
                        address = 592;
                        EEPROM.EEPROMAddress.Profile5Data = new Byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new Byte[] { 0, 223, Convert.ToByte((address + i) % 256), 0, Convert.ToByte((address + i) / 256) }, Define.MouseDevice, 9);
                            ReadData = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = ReadData[2];
                            EEPROM.EEPROMAddress.Profile5Data[i] = ReadData[2];
                        }
                    }
                    else
                    {// 读回缓存值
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
        /// Message hook added in Window_Loaded. It watches raw input (message 0xFF, WM_INPUT) from
        /// the device whose name holds the checked vendor and product IDs, and it reacts to two
        /// reports: one sets the active level, the other switches profiles. It always returns zero
        /// and never sets handled, so each message still reaches normal processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //這個if只是為了維持最低條件(Code=255;69 02 ROLL WAI XXXX)
            if (Msg == 0xff)
            {
                // Entry [0][2] of the lists returned by Functions.GetRawData is used as the device
                // handle, and entry [0][1] as the report code below.
                ArrayList[] RawInput = Functions.GetRawData(lParam);
                uint pcbSize = 0;
                // The first call only fills pcbSize with the size of the name. The second copies
                // the name into a buffer of that size, which is freed as soon as it has been read
                // as an ANSI string.
                RawHIDInput.GetRawInputDeviceInfo(((IntPtr)RawInput[0][2]), 0x20000007, IntPtr.Zero, ref pcbSize);
                IntPtr psName = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)pcbSize);
                RawHIDInput.GetRawInputDeviceInfo(((IntPtr)RawInput[0][2]), 0x20000007, psName, ref pcbSize);
                string SerialNumber = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(psName);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(psName);
                // Upper-cased so the ID test does not depend on the letter case in the device
                // name.
                SerialNumber = SerialNumber.ToUpper();

                // Input from any other device is ignored.
                if ((SerialNumber.Contains("PID_1006")) && (SerialNumber.Contains("VID_264A")))
                {
                    int Code = Convert.ToInt32(RawInput[0][1]);
                    if (Code == 2)
                    {
                        // The report value is printed as at least ten hex digits. Its last four
                        // choose the action, and single digits before them carry the level or
                        // profile number.
                        string strData = String.Format("{0:X10}", RawInput[3][0]);
                        if (strData.Length > 4)
                        {
                            if (strData.Substring(strData.Length - 4, 4) == "02A4")//DPI循環
                            {
                                // The level number comes from hex digit 5 of the report text. The
                                // new byte keeps all but the two level bits of byte 0 and takes
                                // the level in them, so 0x6B at level 2 gives 0x6A. Values other
                                // than 0..3 leave byte 0 unchanged, but the rows are still
                                // refreshed.
                                switch (Convert.ToInt16(strData.Substring(5, 1), 16))
                                {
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
                                // Shows the level and count from byte 0 as set above.
                                SwitchDPI();

                            }
                            else if (strData.Substring(strData.Length - 4, 4) == "01A4")//Profile切換
                            {
                                Byte P;
                                // Digit 4 of the report text is the profile number. It is stored
                                // in Define.NowProfile, so OK writes into the cache of that
                                // profile.
                                P = Convert.ToByte(strData.Substring(4, 1), 16);
                                Define.NowProfile = P;
                                // The wait cursor covers the device reads that LoadProfileData
                                // makes the first time a profile is visited.
                                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                                LoadProfileData(P);
                                // Reloads the dialog from the shared array just filled, so the
                                // working copy and the applied copy both match the new profile.
                                initData(EEPROM.EEPROMAddress.ProfileData);
                                Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                            }
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// The window handle exists once the window has loaded, so the hook and the raw-input
        /// registration are set up here, with the hook added before registering.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;//取得本 Window 的 handle
            HwndSource.FromHwnd(hwnd).AddHook(new HwndSourceHook(WndProc));
            Functions.RegRawInput(hwnd);
            windowisactive = true;
            // Disabled last because initData, run by the constructor, raises change handlers that
            // enable Apply although nothing has been edited yet.
            ApplyB.IsEnabled = false;
        }
        /// <summary>
        /// Starts a drag only when the last recorded pointer position lies in the strip 545 by 33
        /// pixels at the top left. DragMove throws InvalidOperationException when the left button
        /// is no longer pressed, and that exception is ignored.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 545 && WindowMouseXY.Y < 33)
                {
                    this.DragMove();
                }
            }
            catch (System.InvalidOperationException) { }
        }
        /// <summary>
        /// Keeps WindowMouseXY current for the drag test.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }

        /// <summary>
        /// Swaps the sender's background to the hover image. The sender must be a Label.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Puts the normal image back when the pointer leaves.
        /// </summary>
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Marks the press as handled, so handlers further up the element tree that skip handled
        /// events do not receive it.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Restores and resends every byte whose working or applied copy differs from the stored
        /// profile. Apply never copies bytes into the stored profile, so bytes it sent are sent
        /// back with their stored values. Setting DialogResult closes the dialog and requires it
        /// to have been opened with ShowDialog.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            String sst;
            for (int i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    Functions.SetFeature(new Byte[] { 0, 196, 15, 0, Convert.ToByte(i), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            //DPI Set
            sst = String.Format("{0:X2}", BProfileData[69]);
            // The lift-off digit and the active level are sent even when no byte changed, so the
            // device ends with the restored values of both.
            Functions.SetFeature(new Byte[] { 0, 197, 0, 46, Convert.ToByte(sst.Substring(1, 1), 16) }, Define.MouseDevice, 9);
            // Masking with 0x03 keeps only the two level digits: 0x83 gives 3.
            Functions.SetFeature(new Byte[] { 0, 196, 15, 1, (byte)(BProfileData[0] & 0x03) }, Define.MouseDevice, 9);
            this.DialogResult = false;
        }

        /// <summary>
        /// Commits the dialog. Each byte of the working copy that differs from the shared stored
        /// profile is written there, into the cache of the profile in Define.NowProfile (0..4; any
        /// other value updates only the shared array), and to the device. Then the lift-off digit
        /// and the active level are sent, and DialogResult true closes the dialog.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            String sst;
            for (int i = 0; BProfileData.Length > i; i++)
            {
                // Compared with the stored profile, not the applied copy, so bytes already sent by
                // Apply are still stored and sent again here.
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    EEPROM.EEPROMAddress.ProfileData[i] = BProfileData[i];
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
                    // Each changed byte goes out as {0, 196, 15, 0, index, value}, the same report
                    // Apply and Cancel use.
                    Functions.SetFeature(new Byte[] { 0, 196, 15, 0, Convert.ToByte(i), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // Only the low hex digit of byte 69 is sent, in its own report: 0x8A sends 10.
            sst = String.Format("{0:X2}", BProfileData[69]);
            Functions.SetFeature(new Byte[] { 0, 197, 0, 46, Convert.ToByte(sst.Substring(1, 1), 16) }, Define.MouseDevice, 9);
            //RAFIX
            sst = Convert.ToString(BProfileData[0], 2);
            if (sst.Length < 8)
            {
                int i = 0;
                while (sst.Length < 8)
                {
                    sst = "0" + sst;
                    i++;
                }

            }
            Byte Level;
            // Digits 6..7 are the active level, the same value Cancel gets with a mask: 10000011
            // gives 3.
            Level = Convert.ToByte(sst.Substring(6, 2), 2);
            Functions.SetFeature(new Byte[] { 0, 196, 15, 1, Level }, Define.MouseDevice, 9);
            this.DialogResult = true;
        }

        /// <summary>
        /// Sends the edits without closing. Each index where the working copy differs from the
        /// applied copy is copied into the applied copy and sent, so a second Apply with no new
        /// edits sends only the two fixed reports below. The stored profile is left untouched.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            String sst;
            for (int i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != BProfileRawData[i])
                {
                    BProfileRawData[i] = BProfileData[i];
                    Functions.SetFeature(new Byte[] { 0, 196, 15, 0, Convert.ToByte(i), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            sst = String.Format("{0:X2}", BProfileData[69]);
            Functions.SetFeature(new Byte[] { 0, 197, 0, 46, Convert.ToByte(sst.Substring(1, 1), 16) }, Define.MouseDevice, 9);
            //RAFIX
            sst = Convert.ToString(BProfileData[0], 2);
            if (sst.Length < 8)
            {
                int i = 0;
                while (sst.Length < 8)
                {
                    sst = "0" + sst;
                    i++;
                }
            }
            Byte Level;
            Level = Convert.ToByte(sst.Substring(6, 2), 2);
            Functions.SetFeature(new Byte[] { 0, 196, 15, 1, Level }, Define.MouseDevice, 9);
            // Stays disabled until the next edit handler enables it.
            ApplyB.IsEnabled = false;
        }

        /// <summary>
        /// Rebuilds byte 0 for the chosen count. The first three digits come from the literal for
        /// that count, digits 3..5 come from the old byte, and the last two are the active level.
        /// If the active level no longer has a row, it moves to the last remaining row and that row
        /// becomes selected. Example: 0x83 (four levels, level 3) with two levels chosen gives
        /// 01000001, which is 0x41, and row D2 is selected. Rows beyond the count are hidden.
        /// </summary>
        private void DLEVELS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            String Binary;
            String Level;
            Binary = Convert.ToString(BProfileData[0], 2);
            if (Binary.Length < 8)
            {
                int i = 0;
                while (Binary.Length < 8)
                {
                    Binary = "0" + Binary;
                    i++;
                }
            }
            // The current level is read before the byte is rebuilt, since the rebuild may replace
            // it.
            Level = Binary.Substring(6, 2);
            switch (DLEVELS.SelectedIndex)
            {
                // With one level, the level is always forced to 0 and D1 is selected.
                case 0:
                    Binary = "001" + Binary.Substring(3, 3) + "00";
                    Level = "00";
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    BProfileData[0] = Convert.ToByte(Binary, 2);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Hidden;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 1:
                    // With two levels, 0 and 1 are kept as they are, and 2 or 3 fall back to 1.
                    if (Convert.ToInt32(Level, 2) > 1)
                    {
                        Binary = "010" + Binary.Substring(3, 3) + "01";
                        Level = "01";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 1);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        Binary = "010" + Binary.Substring(3, 3) + Level;
                    }
                    BProfileData[0] = Convert.ToByte(Binary, 2);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 2:
                    if (Convert.ToInt32(Level, 2) > 2)
                    {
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
                    if (Convert.ToInt32(Level, 2) > 3)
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
            // Refreshes rows and sliders for the level kept or chosen above. When this fires from
            // SwitchDPI and the level fits the count, the rebuilt byte equals the old one: 0x83
            // with four levels stays 0x83.
            UpdateDPIUIValue(Convert.ToByte(Level, 2));
            ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Marks the press on a row as handled, so handlers further up that skip handled events do
        /// not receive it.
        /// </summary>
        private void D1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Selects the row given as sender. That row gets ZIndex 1, and the last two binary digits
        /// of byte 0 become the row number: 0x63 clicked on D1 gives 0x60. The sliders are then
        /// loaded from that level's bytes with the same LinkB2 toggle used in UpdateDPIUIValue.
        /// </summary>
        private void D1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cleared so the LinkB2 toggles below do not copy slider values into the bytes. Each
            // branch sets it again just before the slider write for the new row.
            windowisactive = false;
            String linkstat = (LinkB2.Background as ImageBrush).ImageSource.ToString();
            // sender must be a Grid, because the text boxes' preview handlers also pass a row grid
            // here. A grid with any other name matches no branch, and windowisactive then stays
            // false, so slider and text edits are ignored until another call sets it again.
            if (((Grid)sender).Name == "D1")
            {
                Panel.SetZIndex(D1, 1);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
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
            // Apply is enabled even when the clicked row was already selected.
            ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Shared by SenSlider, SenSliderX and SenSliderY, and active only while windowisactive is
        /// set. It rounds the value, moves and fills the slider's label, and writes the converted
        /// value into the row with ZIndex 1: X into byte n, Y into byte n + 5, and the combined
        /// slider into both.
        /// </summary>
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (windowisactive)
            {
                // Labels X, Y and XY must exist. Without them nothing is written, but Apply is
                // still enabled below.
                if ((X != null) && (Y != null) && (XY != null))
                {
                    ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
                    if (((Slider)sender).Name == "SenSliderX")
                    {
                        // The label follows the thumb: the left margin is 11 plus 5.8 pixels for
                        // each step above 1, so value 10 gives 11 + 9 × 5.8 = 63.2.
                        X.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 4, 0, 0);
                        X.Content = Functions.PathDPIValue(((Slider)sender).Value);
                        // The row with ZIndex 1 is the selected level. If no row has it, no byte
                        // changes.
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1X.Text = X.Content.ToString();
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
                        Y.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 33, 0, 0);
                        Y.Content = Functions.PathDPIValue(((Slider)sender).Value);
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
                        // The combined label starts at 80 and sits lower, at top margin 214; value
                        // 1 puts it at left 80.
                        XY.Margin = new Thickness(80 + (((Slider)sender).Value - 1) * 5.8, 214, 0, 0);
                        XY.Content = Functions.PathDPIValue(((Slider)sender).Value);
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1XY.Text = XY.Content.ToString();
                            // Both bytes of the pair get the same value, which keeps the row in
                            // combined mode the next time UpdateDPIUIValue compares them.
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
                // Apply is enabled on any change while windowisactive is set, even when the labels
                // are missing and nothing was written.
                ApplyB.IsEnabled = true;
            }
        }

        /// <summary>
        /// Shared by the four P radio buttons. It keeps digits 0..2 and 5..7 of byte 0 and puts the
        /// button's code into digits 3..4. Example: 0x83 (10000011) with P250 becomes 10010011,
        /// which is 0x93.
        /// </summary>
        private void P125_Checked(object sender, RoutedEventArgs e)
        {
            String Binary;
            Binary = Convert.ToString(BProfileData[0], 2);
            if (Binary.Length < 8)
            {
                int i = 0;
                while (Binary.Length < 8)
                {
                    Binary = "0" + Binary;
                    i++;
                }
            }
            // A sender with any other name leaves byte 0 as it is, but Apply is still enabled.
            if (((RadioButton)sender).Name == "P125")
            {
                BProfileData[0] = Convert.ToByte(Binary.Substring(0, 3) + "11" + Binary.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P250")
            {
                BProfileData[0] = Convert.ToByte(Binary.Substring(0, 3) + "10" + Binary.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P500")
            {
                BProfileData[0] = Convert.ToByte(Binary.Substring(0, 3) + "01" + Binary.Substring(5, 3), 2);
            }
            else if (((RadioButton)sender).Name == "P1000")
            {
                BProfileData[0] = Convert.ToByte(Binary.Substring(0, 3) + "00" + Binary.Substring(5, 3), 2);
            }
            ApplyB.IsEnabled = true;
        }

        private void LiftOFFSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // BProfileData is null until initData runs, so earlier value changes are ignored.
            if (BProfileData != null)
            {
                // Rounding re-enters this handler with a whole number.
                LiftOFFSlider.Value = Convert.ToInt16(LiftOFFSlider.Value);

                // The value plus 128 printed in hex and parsed back gives the same number, so byte
                // 69 becomes 0x80 plus the value: 7 gives 135, which is 0x87. initData reads back
                // only the low hex digit.
                BProfileData[69] = Convert.ToByte(String.Format("{0:X2}", (Int32)(LiftOFFSlider.Value + 128)), 16);
            }
        }

        /// <summary>
        /// Marks every key except the top-row and keypad digits as handled.
        /// </summary>
        private void T1X_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.D0 &&
                e.Key != Key.D1 &&
                e.Key != Key.D2 &&
                e.Key != Key.D3 &&
                e.Key != Key.D4 &&
                e.Key != Key.D5 &&
                e.Key != Key.D6 &&
                e.Key != Key.D7 &&
                e.Key != Key.D8 &&
                e.Key != Key.D9 &&
                e.Key != Key.NumPad0 &&
                e.Key != Key.NumPad1 &&
                e.Key != Key.NumPad2 &&
                e.Key != Key.NumPad3 &&
                e.Key != Key.NumPad4 &&
                e.Key != Key.NumPad5 &&
                e.Key != Key.NumPad6 &&
                e.Key != Key.NumPad7 &&
                e.Key != Key.NumPad8 &&
                e.Key != Key.NumPad9
                )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the separate X and Y boxes: a name containing X drives SenSliderX, and any
        /// other name drives SenSliderY. Text is cut to four characters and capped at 5700, and
        /// setting Text raises this handler again with the corrected text. Empty or non-numeric
        /// text throws FormatException, which is caught, and no slider moves.
        /// </summary>
        private void T1X_TextChanged(object sender, TextChangedEventArgs e)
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
            catch (System.FormatException) { }
            catch (System.OverflowException) { }
            // Checked so that boxes filled by UpdateDPIUIValue do not move the sliders.
            if (windowisactive)
            {
                if (((TextBox)sender).Name.Contains("X"))//Slider裏的TextBox
                {
                    try
                    {
                        // Integer division by 100 turns the typed number into a slider step: 1250
                        // gives 12.
                        SenSliderX.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (System.FormatException) { }
                    catch (System.OverflowException) { }
                }
                else
                {
                    try
                    {
                        SenSliderY.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (System.FormatException) { }
                    catch (System.OverflowException) { }
                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);//光標移動到最後
        }

        /// <summary>
        /// Clicking a box in a row that is not selected first selects that row through the
        /// row-click handler, with the row grid as sender, then gives the box focus again.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D1) == 0)
            {
                D1_MouseLeftButtonUp(D1, e);
                ((Control)sender).Focus();//讓目前操作TextBox取得焦點
            }
        }

        /// <summary>
        /// Same as for row 1, using D2.
        /// </summary>
        private void T2X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D2) == 0)
            {
                D1_MouseLeftButtonUp(D2, e);
                ((Control)sender).Focus();//讓目前操作TextBox取得焦點
            }
        }

        /// <summary>
        /// Same as for row 1, using D3.
        /// </summary>
        private void T3X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D3) == 0)
            {
                D1_MouseLeftButtonUp(D3, e);
                ((Control)sender).Focus();//讓目前操作TextBox取得焦點
            }
        }

        /// <summary>
        /// Same as for row 1, using D4.
        /// </summary>
        private void T4X_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D4) == 0)
            {
                D1_MouseLeftButtonUp(D4, e);
                ((Control)sender).Focus();//讓目前操作TextBox取得焦點
            }
        }

        /// <summary>
        /// Applies the same length and 5700 limits as the separate boxes, but drives SenSlider,
        /// which writes both bytes of the selected row: 5700 gives step 57.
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
            catch (System.FormatException) { }
            catch (System.OverflowException) { }
            if (windowisactive)
            {
                try
                {
                    SenSlider.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                }
                catch (System.FormatException) { }
                catch (System.OverflowException) { }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);//光標移動到最後
        }

        /// <summary>
        /// Switches to separate X and Y editing. While windowisactive is set, both separate sliders
        /// start from the combined value, and their change handler writes it into bytes n and n + 5
        /// of the selected row. Only the selected row's boxes are switched here; UpdateDPIUIValue
        /// sets the other rows from their bytes.
        /// </summary>
        private void LinkB2_Checked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
            SenSlider.Visibility = System.Windows.Visibility.Hidden;
            XY.Visibility = System.Windows.Visibility.Hidden;
            if (windowisactive)
            {
                SenSliderX.Value = SenSlider.Value;
                SenSliderY.Value = SenSlider.Value;
            }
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
        /// Switches back to one combined slider, which takes the X value. Only the selected row's
        /// boxes are changed.
        /// </summary>
        private void LinkB2_Unchecked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = System.Windows.Visibility.Hidden;
            SenSlider.Visibility = System.Windows.Visibility.Visible;
            XY.Visibility = System.Windows.Visibility.Visible;
            if (windowisactive)
            {
                // When the slider already holds the X value, a plain assignment raises no change
                // event. So it is moved one step and back to make its handler write the value into
                // both bytes. The step goes up at the minimum and down at the maximum so it stays
                // in range: 16 goes to 17 and back to 16.
                if (SenSlider.Value != SenSliderX.Value)
                    SenSlider.Value = SenSliderX.Value;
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
        /// Sets the preview press back to unhandled, so the box and later handlers still receive
        /// it.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = false;
        }
    }
}
