/*
 * Edits one mouse profile held as a byte array: the P125 to P1000 choice in byte 4, the
 * LiftOFFSlider setting in byte 6, the level count and active level in the two hex digits of byte
 * 7, and X and Y values for four levels in bytes 8 to 15. The constructor copies the incoming
 * bytes into a working copy and a last-applied copy, then SwitchDPI and UpdateDPIUIValue lay them
 * onto sliders, text boxes and the level grids D1 to D4, whose z-index marks the active level.
 * Control handlers change only the working copy. Apply sends bytes that differ from the
 * last-applied copy, OK writes differences into the shared EEPROM.EEPROMAddress tables and the
 * device, and Cancel sends the stored values back. A raw-input hook installed on load reacts to
 * reports from one HID device that announce a level or profile change and rebuilds the view.
 * UpdateDPIUIValue and D1_MouseLeftButtonUp clear windowisactive while they set controls, so
 * value-change handlers do not write those values back.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Runtime.InteropServices;
namespace PritaTix.WindowControl.FVENTUSX
{
    public partial class LevelSetting : Window
    {
        /// <summary>
        /// Working copy that the control handlers edit; initData allocates a fresh array and copies
        /// into it, so edits do not alter the array that was passed in.
        /// </summary>
        private byte[] BProfileData;
        /// <summary>
        /// Bytes as loaded or as last sent by Apply. Apply compares against it so that it sends
        /// only new changes, and Cancel uses it to find bytes that were previewed on the device and
        /// must be restored.
        /// </summary>
        private byte[] BProfileRawData;
        /// <summary>
        /// Gate for the slider, text box and link handlers: while false they change layout at most
        /// and write nothing into BProfileData. Window_Loaded sets it true, and UpdateDPIUIValue
        /// and D1_MouseLeftButtonUp clear it and set it again around their own updates.
        /// </summary>
        private Boolean windowisactive = false;
        /// <summary>
        /// Fills labels, button captions and tooltips from the language table MainPage.Language; it
        /// has to run after InitializeComponent, when the named controls exist.
        /// </summary>
        private void PathUIString()
        {
            Fine.Content = (MainPage.Language.Text197);
            Low.Content = (MainPage.Language.Text198);
            High.Content = (MainPage.Language.Text199);
            WarningL.Content = (MainPage.Language.Text211);
            LEVEL.Content = (MainPage.Language.Text194);
            L1.Content = (MainPage.Language.Text189);
            L2.Content = (MainPage.Language.Text190);
            L3.Content = (MainPage.Language.Text191);
            L4.Content = (MainPage.Language.Text192);
            ENXY.Content = (MainPage.Language.Text074);
            LinkB2.ToolTip = (MainPage.Language.Text074);
            ApplyB.Content = (MainPage.Language.Text068);
            ApplyB.ToolTip = (MainPage.Language.Text068);
            CancelB.Content = (MainPage.Language.Text161);
            CancelB.ToolTip = (MainPage.Language.Text161);
            OKB.Content = (MainPage.Language.Text067);
            OKB.ToolTip = (MainPage.Language.Text067);
            P1000.ToolTip = (MainPage.Language.Text078);
            P500.ToolTip = (MainPage.Language.Text077);
            P250.ToolTip = (MainPage.Language.Text076);
            P125.ToolTip = (MainPage.Language.Text075);
        }
        /// <summary>
        /// Pointer position relative to the window as of the last MouseMove; the drag handler reads
        /// this stored point, not the position carried by the click.
        /// </summary>
        System.Windows.Point WindowMouseXY = new System.Windows.Point(0,0);
        /// <summary>
        /// White brush handed to LabelSet.BackGround together with the hover images of the button
        /// label.
        /// </summary>
        System.Windows.Media.SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Order matters: PathUIString needs the controls from InitializeComponent, and initData
        /// comes last because setting control values raises handlers that read BProfileData. Those
        /// handlers enable Apply, which is why Window_Loaded disables it again.
        /// </summary>
        public LevelSetting(byte[] Data)
        {
            InitializeComponent();
            PathUIString();
            initData(Data);
        }
        /// <summary>
        /// Splits byte 7 into its two hex digits: the low digit is the active level 0 to 3 and the
        /// high digit is the level count 1 to 4. For 0x32 the text is "32", so D3 is raised and
        /// DLEVELS shows index 2. Both digits are parsed with Convert.ToInt32 as decimal text. The
        /// z-indexes are set first because the slider handlers find the active level by the grid
        /// with z-index 1.
        /// </summary>
        private void SwitchDPI()
        {
            // The X2 format gives two characters for any byte, so both Substring calls below have
            // a character to read.
            string DPIString = string.Format("{0:X2}", BProfileData[7]);
            string DPIINDEX = DPIString.Substring(1, 1);
            // Exactly one grid gets z-index 1; a digit outside 0 to 3 leaves the previous order in
            // place.
            switch (Convert.ToInt32(DPIINDEX))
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
                default:
                    break;
            }
            // Setting SelectedIndex to a different value raises DLEVELS_SelectionChanged, which
            // rebuilds byte 7 from the chosen count and the current active digit; for a byte whose
            // active digit is within the count it writes the same value back.
            switch (Convert.ToInt32(DPIString.Substring(0, 1)))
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
                default:
                    break;
            }
            // Runs after the z-index is set, since the slider values it loads are routed to the
            // level whose grid is on top.
            UpdateDPIUIValue(Convert.ToByte(DPIINDEX));
        }
        /// <summary>
        /// Resets both copies from Data and lays the whole profile onto the controls. The receive
        /// hook calls it again after a profile switch, which also drops any unapplied edits. Data
        /// must hold at least 16 bytes, since indexes up to 15 are read.
        /// </summary>
        private void initData(byte[] Data)
        {
            int i;
            string ReverseLOD;
            // After the copy loop both arrays hold the same bytes, so Apply has nothing to send
            // until a handler changes BProfileData.
            BProfileData = new byte[Data.Length];
            BProfileRawData = new byte[Data.Length];
            for (i = 0; Data.Length > i; i++)
            {
                BProfileData[i] = Data[i];
                BProfileRawData[i] = Data[i];
            }
            SwitchDPI();
            // Byte 4 holds one of the codes 1, 2, 4 or 8, matching P1000, P500, P250 and P125; any
            // other value leaves the radio buttons as they were.
            switch (BProfileData[4])
            {
                case 1:
                    P1000.IsChecked = true;
                    break;
                case 2:
                    P500.IsChecked = true;
                    break;
                case 4:
                    P250.IsChecked = true;
                    break;
                case 8:
                    P125.IsChecked = true;
                    break;
                default:
                    break;
            }
            // Only the low hex digit of byte 6 is used: 0x27 gives "27", the digit "7" parses as 7
            // and the slider moves to 7, while 0x23 gives 3, below 5, so the slider goes to its
            // Minimum. When the slider value changes, LiftOFFSlider_ValueChanged rebuilds byte 6
            // with high digit 2.
            ReverseLOD = string.Format("{0:X2}", (BProfileData[6])).Substring(1, 1);
            if (Convert.ToInt16(ReverseLOD, 16) < 5)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Minimum;
            }
            else if(Convert.ToInt16(ReverseLOD, 16) > 0XF)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Maximum;
            }
            else
            {
                LiftOFFSlider.Value = Convert.ToInt16(ReverseLOD, 16);
            }
        }
        /// <summary>
        /// Rebuilds the text boxes of all four levels, then loads the sliders for level DPINUM.
        /// Each level owns a byte pair, X first: level 0 uses bytes 8 and 9, level 1 bytes 10 and
        /// 11, and so on. A byte is shown by turning it into a slider position with
        /// A95PathSliderValue and that into text with PathDPIValue. windowisactive is cleared first
        /// so the text changes made here do not move any slider.
        /// </summary>
        private void UpdateDPIUIValue(int DPINUM)
        {
            windowisactive = false;
            string DPILink = ((System.Windows.Media.ImageBrush)LinkB2.Background).ImageSource.ToString();
            // The combined box shows the X byte; in linked mode both bytes of the pair hold the
            // same code.
            T1X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[8]));
            T1Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[9]));
            T1XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[8]));
            // Equal X and Y bytes mean the level is linked: only its combined box is visible and
            // enabled. Otherwise the separate X and Y boxes and their labels are shown. The same
            // rule repeats for the other three pairs below.
            if (BProfileData[8] == BProfileData[9])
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
            if (BProfileData[10] == BProfileData[11])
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

            if (BProfileData[12] == BProfileData[13])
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
            if (BProfileData[14] == BProfileData[15])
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
            T2X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[10]));
            T2Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[11]));
            T2XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[10]));
            T3X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[12]));
            T3Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[13]));
            T3XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[12]));
            T4X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[14]));
            T4Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[15]));
            T4XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[14]));
            // Only the active level drives the sliders. A DPINUM outside 0 to 3 matches no case
            // and leaves windowisactive false.
            switch(DPINUM)
            {
                case 0:
                    // Linked level: LinkB2 is set on and then off so that LinkB2_Unchecked runs
                    // even if the button was already off, since Unchecked is raised only on a
                    // change. With windowisactive still false the two link handlers only swap the
                    // layout to the single slider and the combined box.
                    if (BProfileData[8] == BProfileData[9])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        // windowisactive is set before the slider moves so that
                        // SenSlider_ValueChanged stores the value into both bytes of the raised
                        // level and places the XY label; if the slider already holds that value no
                        // change event is raised.
                        windowisactive = true;
                        SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                    }
                    else
                    {
                        // Unlinked level: the X/Y slider grid is shown directly, and LinkB2 is
                        // toggled off then on so that LinkB2_Checked is sure to run and show the
                        // separate boxes.
                        this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        this.XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        // Each slider is loaded from its own byte, and its handler writes the
                        // value back into the same byte of the raised level.
                        SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                        SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[9]);
                    }
                    break;
                // Cases 1 to 3 repeat case 0 with the pairs 10/11, 12/13 and 14/15.
                case 1:
                    if (BProfileData[10] == BProfileData[11])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[10]);
                    }
                    else
                    {
                        this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        this.XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[10]);
                        SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[11]);
                    }
                    break;
                case 2:
                    if (BProfileData[12] == BProfileData[13])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[12]);
                    }
                    else
                    {
                        this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        this.XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[12]);
                        SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[13]);
                    }
                    break;
                case 3:
                    if (BProfileData[14] == BProfileData[15])
                    {
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                    }
                    else
                    {
                        this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        this.XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                        SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[15]);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Makes EEPROM.EEPROMAddress.ProfileData hold profile P, 0 to 4. The first time a profile
        /// is requested its cache is null, so its name and data are read with two HIDSetFeature
        /// requests that differ only in the last byte, 0x02 for the name and 0x00 for the data, and
        /// the data is copied into a new cache array. Later calls copy the cache into the existing
        /// ProfileData array in place, so that array must already exist and be at least as long as
        /// the cache. Any other P changes nothing.
        /// </summary>
        private void LoadProfileData(byte P)
        {
            int i;
            switch (P)
            {
                case 0:
                    // A null cache marks a profile not yet read from the device.
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        // A separate array, so writes into ProfileData by the receive hook do not
                        // reach the cache; OK updates both.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        // Copying element by element keeps the same ProfileData array object, so
                        // anything holding a reference to it sees the newly selected profile.
                        for (i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                        }
                    }
                    break;
                // Cases 1 to 4 repeat case 0 with the caches Profile2Data to Profile5Data.
                case 1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile2Data[i];
                        }
                    }
                    break;
                case 2:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile3Data[i];
                        }
                    }
                    break;
                case 3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile4Data[i];
                        }
                    }
                    break;
                case 4:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 0xC4, 0X0C, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile5Data[i];
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Message hook that reacts only to 0xFF, the Win32 WM_INPUT raw-input message. It reads
        /// the sending device's name, keeps only input from the device whose name contains VID_264A
        /// and PID_1007, and acts on two report kinds told apart by the last four hex digits of the
        /// first value in PA[3]: A303 changes the active level and A203 switches profile. It
        /// returns zero without setting handled, so every message also goes on to normal
        /// processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 0xFF)
            {
                // The code reads PA[0][1] as the input type, PA[0][2] as the device handle and
                // PA[3][0] as the report value.
                ArrayList[] PA = MainPage.Functions.GetRawData(lParam);
                // Two-call pattern of GetRawInputDeviceInfo with 0x20000007, RIDI_DEVICENAME: the
                // first call with a null buffer only fills pcbSize, the second fills the allocated
                // buffer, which is freed as soon as the name has been copied into a managed
                // string.
                uint pcbSize = 0;
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)(PA[0][2]), 0x20000007u, (IntPtr)0, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)(PA[0][2]), 0x20000007u, pData, ref pcbSize);
                string deviceName = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // Upper-casing makes the VID and PID match independent of the letter case the
                // system uses in the device path.
                deviceName = deviceName.ToUpper();
                string PA3;
                if (deviceName.Contains("PID_1007") && deviceName.Contains("VID_264A"))
                {
                    int PA0 = Convert.ToInt32(PA[0][1]);
                    // Type 2 is RIM_TYPEHID in the Raw Input API, so mouse and keyboard input from
                    // the same device are skipped.
                    if (PA0 == 2)
                    {
                        // X10 pads to at least ten hex digits, so Substring(4, 2) below has
                        // characters to read; the Length check guards the test on the last four
                        // digits.
                        PA3 = string.Format("{0:X10}", (PA[3][0]));
                        if (PA3.Length > 4)
                        {
                            if (PA3.Substring(PA3.Length - 4, 4) == "A303")
                            {
                                // Digits 4 and 5 give the new active level. Only the low digit of
                                // byte 7 is replaced and the level count is kept: with byte 7 at
                                // 0x32 and digits "01" it becomes 0x31. All three copies are
                                // updated so that neither Apply nor Cancel sends the old level
                                // back to the device. A level outside 0 to 3 changes no byte.
                                string sDPISTATE = string.Format("{0:X2}", BProfileData[7]);
                                switch (Convert.ToInt16(PA3.Substring(4, 2), 16))
                                {
                                    case 0:
                                        BProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "0", 16);
                                        BProfileRawData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "0", 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "0", 16);
                                        break;
                                    case 1:
                                        BProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "1", 16);
                                        BProfileRawData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "1", 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "1", 16);
                                        break;
                                    case 2:
                                        BProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "2", 16);
                                        BProfileRawData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "2", 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "2", 16);
                                        break;
                                    case 3:
                                        BProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "3", 16);
                                        BProfileRawData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "3", 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(sDPISTATE.Substring(0, 1) + "3", 16);
                                        break;
                                    default:
                                        break;
                                }
                                // Redraws the level grids, the count list and the sliders from the
                                // updated byte.
                                SwitchDPI();
                            }
                            else if (PA3.Substring(PA3.Length - 4, 4) == "A203")
                            {
                                // Digits 4 and 5 give the profile number, which becomes NowProfile
                                // so that OK writes into that profile's cache. The profile is
                                // loaded from cache or device and the whole dialog is rebuilt from
                                // it, dropping unapplied edits.
                                byte dowP = Convert.ToByte(PA3.Substring(4, 2), 16);
                                MainPage.Define.NowProfile = dowP;
                                LoadProfileData(dowP);
                                initData(EEPROM.EEPROMAddress.ProfileData);
                            }
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// The window handle exists only once the window has been shown, so the message hook and
        /// the raw-input registration happen here rather than in the constructor. Apply is disabled
        /// last because the control updates made during construction enabled it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr windowHandle = new WindowInteropHelper(this).Handle;
            HwndSource source = HwndSource.FromHwnd(windowHandle);
            source.AddHook(new HwndSourceHook(WndProc));
            MainPage.Functions.RegRawInput(windowHandle);
            windowisactive = true;
            ApplyB.IsEnabled = false;
        }
        /// <summary>
        /// Starts a drag only when the last recorded pointer position lies in the top strip, x
        /// below 545 and y below 33. DragMove throws InvalidOperationException when the left button
        /// is no longer down; that exception is swallowed.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if ((WindowMouseXY.X < 545) && (WindowMouseXY.Y < 33))
                {
                    DragMove();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Records the position that the drag handler tests.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
        /// <summary>
        /// Hover swaps the background image of the label under the pointer; leave restores the
        /// other image with the same white brush.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }
        /// <summary>
        /// Marks the press handled so it stops routing up to parent elements such as the window's
        /// drag handler.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Cancel restores every byte from index 4 on where the working or last-applied copy
        /// differs from the stored profile and sends it to the mouse, undoing previewed changes.
        /// Bytes 0 to 3 are never compared or sent. Byte i goes out with offset i - 4.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            int i;
            for (i = 4; BProfileData.Length > i; i++)
            {
                // The working copy catches edits that were not applied, and the last-applied copy
                // catches edits that Apply already sent to the device.
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0X0F, 0X00, (byte)(i - 4), BProfileData[i] }, MainPage.Define.MouseDevice, 9);
                }
            }
            // After the per-byte writes, the low hex digit of byte 6 goes out with the C5 00 2E
            // command and the low digit of byte 7 with C4 0F 01, whether or not they changed; for
            // byte 7 at 0x32 the value sent is 2. OK and Apply end with the same two writes.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC5, 0X00, 0X2E, Convert.ToByte(string.Format("{0:X2}", (BProfileData[6])).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0X0F, 0X01, Convert.ToByte(string.Format("{0:X2}", (BProfileData[7])).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            // Setting DialogResult closes a window opened with ShowDialog and hands false back to
            // the caller.
            this.DialogResult = false;
        }
        /// <summary>
        /// Commits the working copy: every byte from index 0 that differs from the stored profile
        /// is written into EEPROM.EEPROMAddress.ProfileData, into the cache of the profile named by
        /// NowProfile, and to the device. The comparison is only with the stored profile, so bytes
        /// that Apply already sent are sent again. The cache for NowProfile must not be null when
        /// any byte differs.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            int i;
            for (i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    EEPROM.EEPROMAddress.ProfileData[i] = BProfileData[i];
                    // Keeping the cache in step means LoadProfileData returns the edited bytes
                    // after a later profile switch. A NowProfile outside 0 to 4 updates only
                    // ProfileData.
                    switch (MainPage.Define.NowProfile)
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
                        default:
                            break;
                    }
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0X0F, 0X00, (byte)(i - 4), BProfileData[i] }, MainPage.Define.MouseDevice, 9);
                }
            }
            // Same trailing writes as Cancel and Apply, taken from the committed values.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC5, 0X00, 0X2E, Convert.ToByte(string.Format("{0:X2}", (BProfileData[6])).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0X0F, 0X01, Convert.ToByte(string.Format("{0:X2}", (BProfileData[7])).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            // Hands true back to the caller of ShowDialog and closes the window.
            this.DialogResult = true;
        }
        /// <summary>
        /// Previews edits on the device without storing them: bytes from index 4 that differ from
        /// the last-applied copy are sent and copied into it, so a second Apply with no new edits
        /// sends only the two trailing commands. The stored profile is left as it was, which is
        /// what Cancel restores.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            int i;
            for (i = 4; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != BProfileRawData[i])
                {
                    BProfileRawData[i] = BProfileData[i];
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0X0F, 0X00, (byte)(i - 4), BProfileData[i] }, MainPage.Define.MouseDevice, 9);
                }
            }
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC5, 0X00, 0X2E, Convert.ToByte(string.Format("{0:X2}", (BProfileData[6])).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0X0F, 0X01, Convert.ToByte(string.Format("{0:X2}", (BProfileData[7])).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            // Stays disabled until a handler enables it after the next edit.
            ApplyB.IsEnabled = false;
        }
        /// <summary>
        /// Sets the level count to SelectedIndex + 1 in the high digit of byte 7 and keeps the
        /// active level within range. If the active digit lies beyond the last remaining level, the
        /// last level becomes active and its grid is raised; otherwise the active digit is kept.
        /// For byte 0x43 and index 1 the digit 3 exceeds 1, so byte 7 becomes 0x21 and D2 is
        /// raised; for byte 0x21 and index 3 it becomes 0x41. Only the first count grids stay
        /// visible.
        /// </summary>
        private void DLEVELS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string sDPISTATE = string.Format("{0:X2}", BProfileData[7]);
            string DPIINDEX = sDPISTATE.Substring(1, 1);
            switch (DLEVELS.SelectedIndex)
            {
                // With one level the only choice is level 0, so byte 7 becomes 0x10 whatever it
                // held.
                case 0:
                    sDPISTATE = "10";
                    DPIINDEX = "0";
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);
                    BProfileData[7] = Convert.ToByte(sDPISTATE, 16);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Hidden;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 1:
                    if (Convert.ToInt32(DPIINDEX) > 1)
                    {
                        sDPISTATE = "21";
                        DPIINDEX = "1";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 1);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        sDPISTATE = "2" + DPIINDEX;
                    }
                    BProfileData[7] = Convert.ToByte(sDPISTATE, 16);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 2:
                    if (Convert.ToInt32(DPIINDEX) > 2)
                    {
                        sDPISTATE = "32";
                        DPIINDEX = "2";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 1);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        sDPISTATE = "3" + DPIINDEX;
                    }
                    BProfileData[7] = Convert.ToByte(sDPISTATE, 16);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Visible;
                    D4.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case 3:
                    if (Convert.ToInt32(DPIINDEX) > 3)
                    {
                        sDPISTATE = "43";
                        DPIINDEX = "3";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 1);
                    }
                    else
                    {
                        sDPISTATE = "4" + DPIINDEX;
                    }
                    BProfileData[7] = Convert.ToByte(sDPISTATE, 16);
                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Visible;
                    D4.Visibility = System.Windows.Visibility.Visible;
                    break;
                default:
                    break;
            }
            // Reloads the text boxes and the sliders for the active level, which may have moved in
            // the switch above.
            UpdateDPIUIValue(Convert.ToByte(DPIINDEX));
            ApplyB.IsEnabled = true;
        }
        /// <summary>
        /// Stops the press on a level grid from routing further up, so the window's drag handler
        /// does not see it.
        /// </summary>
        private void D1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Makes the clicked level active. It serves all four grids by checking the sender's Name,
        /// and the text-box handlers call it with a grid as sender. The low digit of byte 7 is
        /// replaced and the level count kept, so byte 0x32 with D2 clicked becomes 0x31. The
        /// z-index is raised before LinkB2 is toggled because the link handlers update the boxes of
        /// the raised level.
        /// </summary>
        private void D1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cleared so that the LinkB2 toggles below only change the layout and do not copy one
            // slider's value into the other.
            windowisactive = false;
            string DPILink = ((System.Windows.Media.ImageBrush)LinkB2.Background).ImageSource.ToString();
            String sDPISTATE = string.Format("{0:X2}", BProfileData[7]);
            string DPIINDEX = sDPISTATE.Substring(1, 1);
            if (((Grid)sender).Name == "D1")
            {
                BProfileData[7] = Convert.ToByte((sDPISTATE.Substring(0, 1)) + "0", 16);
                Panel.SetZIndex(D1, 1);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                // Same loading pattern as UpdateDPIUIValue: a linked level toggles LinkB2 on then
                // off and loads the single slider, an unlinked level toggles it off then on and
                // loads the X and Y sliders.
                if (BProfileData[8] == BProfileData[9])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                }
                else
                {
                    this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    this.XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[9]);
                }
            }
            else if (((Grid)sender).Name == "D2")
            {
                BProfileData[7] = Convert.ToByte((sDPISTATE.Substring(0, 1)) + "1", 16);
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 1);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                if (BProfileData[10] == BProfileData[11])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[10]);
                }
                else
                {
                    this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    this.XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[10]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[11]);
                }
            }
            else if (((Grid)sender).Name == "D3")
            {
                BProfileData[7] = Convert.ToByte((sDPISTATE.Substring(0, 1)) + "2", 16);
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 1);
                Panel.SetZIndex(D4, 0);
                if (BProfileData[12] == BProfileData[13])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[12]);
                }
                else
                {
                    this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    this.XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[12]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[13]);
                }
            }
            else if (((Grid)sender).Name == "D4")
            {
                BProfileData[7] = Convert.ToByte((sDPISTATE.Substring(0, 1)) + "3", 16);
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 1);
                if (BProfileData[14] == BProfileData[15])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                }
                else
                {
                    this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    this.XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[15]);
                }
            }
            // Enabled even when the clicked level was already the active one.
            ApplyB.IsEnabled = true;
        }
        /// <summary>
        /// Shared by SenSlider, SenSliderX and SenSliderY, told apart by Name. Each move rounds the
        /// value to a whole step, moves the value label above the thumb, shows the text for the
        /// raised level and stores the code in that level's bytes: the X slider into 8, 10, 12 or
        /// 14, the Y slider into 9, 11, 13 or 15, and the single slider into both bytes of the
        /// pair. Nothing happens while windowisactive is false.
        /// </summary>
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (windowisactive == true)
            {
                // The labels may still be null if a slider raises this during InitializeComponent
                // before they exist. Writing back the rounded value raises this handler once more,
                // and that pass rounds to the same number.
                if (X != null && Y != null && XY != null)
                {
                    ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
                    if (((Slider)sender).Name == "SenSliderX")
                    {
                        // The label follows the thumb at 5.8 units per step from 11: value 1 gives
                        // 11, value 11 gives 69.
                        X.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 4, 0, 0);
                        X.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value).ToString();
                        // The active level is the grid with z-index 1; if none has it, only the
                        // label changes.
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1X.Text = X.Content.ToString();
                            BProfileData[8] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2X.Text = X.Content.ToString();
                            BProfileData[10] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3X.Text = X.Content.ToString();
                            BProfileData[12] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4X.Text = X.Content.ToString();
                            BProfileData[14] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                    else if (((Slider)sender).Name == "SenSliderY")
                    {
                        // The Y label uses the same spacing on the row at top 33.
                        Y.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 33, 0, 0);
                        Y.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value).ToString();
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1Y.Text = Y.Content.ToString();
                            BProfileData[9] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2Y.Text = Y.Content.ToString();
                            BProfileData[11] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3Y.Text = Y.Content.ToString();
                            BProfileData[13] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4Y.Text = Y.Content.ToString();
                            BProfileData[15] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                    else if (((Slider)sender).Name == "SenSlider")
                    {
                        // The single slider's label starts at 80 on the row at top 214, so value
                        // 11 gives 138. Writing the same code into both bytes keeps the level
                        // linked.
                        XY.Margin = new Thickness(80 + (((Slider)sender).Value - 1) * 5.8, 214, 0, 0);
                        XY.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value).ToString();
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1XY.Text = XY.Content.ToString();
                            BProfileData[8] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[9] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D2) == 1)
                        {
                            T2XY.Text = XY.Content.ToString();
                            BProfileData[10] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[11] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D3) == 1)
                        {
                            T3XY.Text = XY.Content.ToString();
                            BProfileData[12] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[13] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (Panel.GetZIndex(D4) == 1)
                        {
                            T4XY.Text = XY.Content.ToString();
                            BProfileData[14] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[15] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                }
                // Any slider move while active, including one made by code, enables Apply.
                ApplyB.IsEnabled = true;
            }
        }
        /// <summary>
        /// Shared Checked handler for the four rate buttons, told apart by Name. It writes the
        /// codes that initData reads from byte 4: P125 as 8, P250 as 4, P500 as 2 and P1000 as 1.
        /// </summary>
        private void P125_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).Name == "P125")
            {
                BProfileData[4] = 0x08;
            }
            else if (((RadioButton)sender).Name == "P250")
            {
                BProfileData[4] = 0x04;
            }
            else if (((RadioButton)sender).Name == "P500")
            {
                BProfileData[4] = 0x02;
            }
            else if (((RadioButton)sender).Name == "P1000")
            {
                BProfileData[4] = 0x01;
            }
            ApplyB.IsEnabled = true;
        }
        /// <summary>
        /// The null check covers a value change raised before initData has created the array. The
        /// value is rounded, then byte 6 is rebuilt as "2" followed by the value's low hex digit: 7
        /// gives 0x27 and 12 gives 0x2C. After any move the high digit of byte 6 is 2, whatever it
        /// held before.
        /// </summary>
        private void LiftOFFSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (BProfileData != null)
            {
                LiftOFFSlider.Value = Convert.ToInt16(LiftOFFSlider.Value);
                BProfileData[6] = Convert.ToByte("2" + string.Format("{0:X2}", (Convert.ToInt32(LiftOFFSlider.Value))).Substring(1, 1),16);
            }
        }
        /// <summary>
        /// Marks every key other than 0 to 9 on the main row or the keypad as handled. Length and
        /// range are limited separately in the TextChanged handlers.
        /// </summary>
        private void T1X_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.D0
                && e.Key != System.Windows.Input.Key.D1
                && e.Key != System.Windows.Input.Key.D2
                && e.Key != System.Windows.Input.Key.D3
                && e.Key != System.Windows.Input.Key.D4
                && e.Key != System.Windows.Input.Key.D5
                && e.Key != System.Windows.Input.Key.D6
                && e.Key != System.Windows.Input.Key.D7
                && e.Key != System.Windows.Input.Key.D8
                && e.Key != System.Windows.Input.Key.D9
                && e.Key != System.Windows.Input.Key.NumPad0
                && e.Key != System.Windows.Input.Key.NumPad1
                && e.Key != System.Windows.Input.Key.NumPad2
                && e.Key != System.Windows.Input.Key.NumPad3
                && e.Key != System.Windows.Input.Key.NumPad4
                && e.Key != System.Windows.Input.Key.NumPad5
                && e.Key != System.Windows.Input.Key.NumPad6
                && e.Key != System.Windows.Input.Key.NumPad7
                && e.Key != System.Windows.Input.Key.NumPad8
                && e.Key != System.Windows.Input.Key.NumPad9)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Limits a box to four characters and at most 5700, then, when active, moves a slider:
        /// boxes whose name contains X drive SenSliderX, the others drive SenSliderY. Empty or
        /// non-numeric text makes Convert.ToInt32 throw; that is caught, so such text moves no
        /// slider. The caret is put back at the end after any rewrite.
        /// </summary>
        private void T1X_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Assigning Text raises this handler again; the second pass finds the text already
            // short enough and in range.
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
            catch (System.SystemException)
            {
            }
            if (windowisactive == true)
            {
                if (((TextBox)sender).Name.Contains("X"))
                {
                    try
                    {
                        // Integer division turns the typed value into a slider step: 1650 gives 16
                        // and 5700 gives 57. The slider coerces a value outside its Minimum and
                        // Maximum to the nearer bound.
                        SenSliderX.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (System.SystemException)
                    {
                    }
                }
                else
                {
                    try
                    {
                        SenSliderY.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (System.SystemException)
                    {
                    }
                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }
        /// <summary>
        /// Clicking a box of a level that is not active first makes that level active through
        /// D1_MouseLeftButtonUp with its grid as sender, then gives the box keyboard focus. Clicks
        /// on the active level's boxes pass through unchanged.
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
        /// Level 2 version of the click handler above, passing D2 to the shared grid handler.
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
        /// Level 3 version, passing D3.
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
        /// Level 4 version, passing D4.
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
        /// Same four-character and 5700 limits as T1X_TextChanged, for the combined boxes. When
        /// active, the value divided by 100 moves SenSlider, whose handler stores it into both
        /// bytes of the raised level.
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
            catch (System.SystemException)
            {
            }
            if (windowisactive == true)
            {
                try
                {
                    SenSlider.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                }
                catch (System.SystemException)
                {
                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }
        /// <summary>
        /// Switches the active level to separate X and Y values: the X/Y slider grid replaces the
        /// single slider and its label. When active, both sliders take the single slider's value,
        /// so their handlers first store the same code in X and Y. Then the raised level's separate
        /// boxes replace its combined box.
        /// </summary>
        private void LinkB2_Checked(object sender, RoutedEventArgs e)
        {
            this.SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
            this.SenSlider.Visibility = System.Windows.Visibility.Hidden;
            this.XY.Visibility = System.Windows.Visibility.Hidden;
            if(windowisactive == true)
            {
                // SenSliderX is set before SenSliderY, and each one's handler writes only its own
                // byte.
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
        /// Switches the active level back to one value taken from the X slider; the Y value is
        /// dropped. SenSlider's handler runs only on a change, so when SenSlider already equals the
        /// X value it is moved one step away and back: up from Minimum, down from Maximum,
        /// otherwise up. With both at 10 the slider goes to 11 and then to 10, and the final pass
        /// stores the code for 10 in both bytes.
        /// </summary>
        private void LinkB2_Unchecked(object sender, RoutedEventArgs e)
        {
            this.SenSliderGrid.Visibility = System.Windows.Visibility.Hidden;
            this.SenSlider.Visibility = System.Windows.Visibility.Visible;
            this.XY.Visibility = System.Windows.Visibility.Visible;
            if (windowisactive == true)
            {
                if (SenSlider.Value != SenSliderX.Value)
                {
                    SenSlider.Value = SenSliderX.Value;
                }
                else if(SenSlider.Value == SenSlider.Minimum)
                {
                    SenSlider.Value = SenSlider.Value + 1;
                    SenSlider.Value = SenSliderX.Value;
                }
                else if(SenSlider.Value == SenSlider.Maximum)
                {
                    SenSlider.Value = SenSlider.Value - 1;
                    SenSlider.Value = SenSliderX.Value;
                }
                else
                {
                    SenSlider.Value = SenSlider.Value+1;
                    SenSlider.Value = SenSliderX.Value;
                }
            }      
            // Then the raised level shows its combined box in place of the separate boxes.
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
        /// Clears the handled flag on the tunnelling press, so it is not marked handled when it
        /// reaches the text box.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = false;
        }
    }
}
