/*
 * Shows an editor window for one device profile's bytes: a choice made with the P125–P1000 radio
 * buttons (byte 4), a lift-off slider (byte 6), the level count and active level (byte 7), and
 * four levels that each hold an X and a Y byte (bytes 8–15). The constructor copies the given
 * profile into a working array and a last-applied array, then builds the controls from them
 * through initData, SwitchDPI and UpdateDPIUIValue. After that, control handlers edit only the
 * working array. Apply sends the bytes that differ from the last-applied array through SetFeature,
 * OK commits differences into EEPROM.EEPROMAddress.ProfileData and the current profile's cache,
 * and Cancel restores the committed bytes. A WM_INPUT hook added in Window_Loaded watches one
 * device's raw input and either switches the active level or reloads the whole profile.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace PritaTix.WindowControl.FVENTUSX
{
    /// <summary>
    /// Interaction logic for Performace.xaml
    /// </summary>
    public partial class Performace : Window
    {
        /// <summary>
        /// Working copy of the profile bytes. Every control handler writes here, and Apply, OK and
        /// Cancel compare it against the other copies to decide which bytes to send.
        /// </summary>
        private byte[] BProfileData;
        /// <summary>
        /// Snapshot of the bytes as last sent by Apply, or as loaded. Apply sends only the indexes
        /// where BProfileData differs from this array and then copies them in, so a second Apply
        /// with no edits sends only its two trailing reports.
        /// </summary>
        private byte[] BProfileRawData;
        /// <summary>
        /// Gate for handlers that copy values between sliders and text boxes. It is cleared while
        /// code toggles LinkB2 and sets it back just before assigning slider values, so the toggle
        /// handlers neither overwrite slider values nor write stale bytes mid-update.
        /// </summary>
        private bool windowisactive;

        /// <summary>
        /// Fills labels, buttons and tooltips from MainPage.Language. It must run after
        /// InitializeComponent, because the named controls are only assigned there.
        /// </summary>
        private void PathUIString()
        {
            //Text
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

            //ToolTip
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
        /// Last pointer position relative to the window, refreshed by Window_MouseMove.
        /// Window_MouseLeftButtonDown reads it to decide whether a press starts a window drag.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);

        //Background
        private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));

        /// <summary>
        /// The order matters: controls must exist before text is set, and initData both copies the
        /// bytes and drives the first UI refresh. Data must be at least 16 bytes long, because
        /// indexes up to 15 are read.
        /// </summary>
        public Performace(byte[] Data)
        {
            InitializeComponent();
            PathUIString();

            initData(Data);
        }



        /// <summary>
        /// Reads byte 7 as two hex digits, where the first digit is the level count (1–4) and the
        /// second is the zero-based active level. For example, 0x32 formats as "32", so DLEVELS
        /// gets index 2 (three levels) and D3 is brought to the top.
        /// </summary>
        private void SwitchDPI()
        {
            string Data = String.Format("{0:X2}", BProfileData[7]);
            // Convert.ToInt32 on this digit works as a decimal parse only because the digit is
            // 0–3. A hex digit A–F would make the parse throw.
            string Num = Data.Substring(1, 1);

            // The active level is tracked only by which of D1–D4 has ZIndex 1.
            // SenSlider_ValueChanged, LinkB2_Checked/Unchecked and the text-box handlers all look
            // this up, so exactly one grid must end up at 1.
            switch (Convert.ToInt32(Num))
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

            // When the selected index actually changes, DLEVELS_SelectionChanged runs. It rewrites
            // byte 7 and calls UpdateDPIUIValue itself, so a count of 1 forces the active digit to
            // 0, and an active digit beyond the count moves to the last level.
            switch (Convert.ToInt32(Data.Substring(0, 1)))
            {
                case 1: DLEVELS.SelectedIndex = 0; break;
                case 2: DLEVELS.SelectedIndex = 1; break;
                case 3: DLEVELS.SelectedIndex = 2; break;
                case 4: DLEVELS.SelectedIndex = 3; break;
            }

            // Num was captured before the selection-change handler could alter byte 7, so this
            // refresh uses the active digit as read from the data.
            UpdateDPIUIValue(Convert.ToByte(Num));
        }

        /// <summary>
        /// Copies element by element into two fresh arrays, so later edits never touch the caller's
        /// array. In WndProc, that array is EEPROM.EEPROMAddress.ProfileData.
        /// </summary>
        private void initData(byte[] Data)
        {
            BProfileData = new byte[Data.Length];
            BProfileRawData = new byte[Data.Length];
            // Both copies start equal, so Apply sends nothing for bytes the user has not changed
            // since load.
            for (int i = 0; Data.Length > i; i++)
            {
                BProfileData[i] = Data[i];
                BProfileRawData[i] = Data[i];
            }

            // SwitchDPI runs first so the active level and slider mode are settled before the
            // radio buttons and lift-off slider raise their own change handlers.
            SwitchDPI();

            // Checking a radio button raises P125_Checked, which writes the same value back into
            // byte 4. A value other than these four leaves every button as it was.
            switch (BProfileData[4])
            {
                case 0x01: P1000.IsChecked = true; break;
                case 0x02: P500.IsChecked = true; break;
                case 0x04: P250.IsChecked = true; break;
                case 0x08: P125.IsChecked = true; break;
            }

            // Only the second hex digit of byte 6 feeds the slider. For example, 0x87 formats as
            // "87", the digit 7 parses as hex 7, and the slider is set to 7; digits below 5 pin it
            // to Minimum.
            string D = String.Format("{0:X2}", BProfileData[6]);
            if (Convert.ToInt16(D.Substring(1, 1), 16) < 5)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Minimum;
            }
            else if (Convert.ToInt16(D.Substring(1, 1), 16) > 15)
            {
                LiftOFFSlider.Value = LiftOFFSlider.Maximum;
            }
            else
            {
                LiftOFFSlider.Value = Convert.ToInt16(D.Substring(1, 1), 16);
            }
            
        }

        /// <summary>
        /// Refreshes all four levels' text boxes and their split or linked layout from bytes 8–15,
        /// then puts the level given by c (0–3) onto the sliders. c comes from the low digit of
        /// byte 7.
        /// </summary>
        private void UpdateDPIUIValue(int c)
        {
            // The flag is cleared so the LinkB2 toggles below run their layout code without
            // copying slider values or nudging SenSlider.
            windowisactive = false;
            string link = ((ImageBrush)LinkB2.Background).ImageSource.ToString();

            // Each byte is turned into a slider position by A95PathSliderValue and that position
            // into display text by PathDPIValue. The linked box shows the X byte.
            T1X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[8]));
            T1Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[9]));
            T1XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[8]));

            // A level whose X and Y bytes are equal is shown with one linked box; unequal bytes
            // show separate X and Y boxes with their captions. Levels 2–4 below follow the same
            // rule on bytes 10/11, 12/13 and 14/15.
            if(BProfileData[8] == BProfileData[9])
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


            // Text for levels 2–4 is set after their visibility; each linked box again mirrors the
            // level's X byte.
            T2X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[10]));
            T2Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[11]));
            T2XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[10]));
            T3X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[12]));
            T3Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[13]));
            T3XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[12]));
            T4X.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[14]));
            T4Y.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[15]));
            T4XY.Text = MainPage.Functions.PathDPIValue(MainPage.Functions.A95PathSliderValue(BProfileData[14]));

            // Setting LinkB2 to one state and then the other guarantees that the handler for the
            // final state runs even if the box already held that state. Ending unchecked runs
            // LinkB2_Unchecked (single slider); ending checked runs LinkB2_Checked (X/Y sliders).
            // The flag is then raised so the slider assignments that follow reach
            // SenSlider_ValueChanged and write the bytes back.
            switch (c)
            {
                case 0:
                    // Equal bytes select the linked layout. Assigning SenSlider raises
                    // ValueChanged only if the position differs, and that handler then writes the
                    // same value into both bytes of the pair.
                    if (BProfileData[8] == BProfileData[9])
                    {
                        /* Interesting Work Around
                         * CheckBox checked = default Aero
                         * for 95% do Not check change theme first before click to unchecked
                         * otherwise it will be something wrong in Slider X Value
                         * for 100% normal function
                         */
                        LinkB2.IsChecked = true;
                        LinkB2.IsChecked = false;
                        windowisactive = true;
                        SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                    }
                    else
                    {
                        // Unequal bytes select the split layout. The panels are switched here as
                        // well as in LinkB2_Checked, because the checked event does not fire when
                        // the box is already checked after the false/true toggle.
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                        SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[9]);
                    }
                    
                    break;
                // Cases 1–3 repeat case 0 for the byte pairs 10/11, 12/13 and 14/15. An
                // out-of-range c leaves the sliders untouched.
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
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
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
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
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
                        SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                        SenSlider.Visibility = System.Windows.Visibility.Hidden;
                        XY.Visibility = System.Windows.Visibility.Hidden;
                        LinkB2.IsChecked = false;
                        LinkB2.IsChecked = true;
                        windowisactive = true;
                        SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                        SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[15]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes EEPROM.EEPROMAddress.ProfileData hold profile P (0–4), using a per-profile cache.
        /// On first use the bytes are requested through HIDSetFeature and copied into a new
        /// ProfileNData array; later calls copy the cache back into ProfileData in place. Any other
        /// P does nothing.
        /// </summary>
        private void LoadProfileData(byte P)
        {
            //Data Initial
            switch (P)
            {
                case 0x0:
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        // Two requests differ only in their last byte. The first result goes to
                        // ProfileName and the second becomes ProfileData, which is then cloned
                        // into the cache.
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        // The cache gets its own array, so later edits to ProfileData do not
                        // change the cached copy until OK writes into both.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        // The copy back is in place: ProfileData must already exist and be at
                        // least as long as the cache, or the indexer throws.
                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                        }
                    }
                    break;
                // Profiles 1–4 repeat this logic with Profile2Data through Profile5Data.
                case 0x1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                        for (int i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile2Data[i];
                        }
                    }
                    break;
                case 0x2:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                        for (int i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile3Data[i];
                        }
                    }
                    break;
                case 0x3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                        for (int i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile4Data[i];
                        }
                    }
                    break;
                case 0x4:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x02 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0x00, 0xc4, 0x0c, P, 0x00 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                        for (int i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile5Data[i];
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Hook for the window's message loop. It acts only on WM_INPUT from the device whose name
        /// contains both ID strings below, and reads a tag from the last four hex digits of the
        /// report. "A303" switches the active level; "A203" loads another profile and rebuilds the
        /// whole window.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //WM_INPUT = 0xFF
            if (Msg == 0xFF)
            {
                // GetRawData splits the raw input from lParam. The code takes the device handle
                // from IPd[0][2], the input kind from IPd[0][1] and the report value from
                // IPd[3][0].
                ArrayList[] IPd = MainPage.Functions.GetRawData(lParam);
                uint pcbSize = 0;
                // The first call passes no buffer and only fills pcbSize; the second fills a
                // buffer of that size. The buffer is freed right after it is read into a managed
                // string.
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)IPd[0][2], 0x20000007, IntPtr.Zero, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)IPd[0][2], 0x20000007, pData, ref pcbSize);
                string RawDevices = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // Upper-casing makes the ID match independent of the case the system reports.
                RawDevices = RawDevices.ToUpper();
                if (RawDevices.Contains("PID_1007") && RawDevices.Contains("VID_264A"))
                {
                    // Only input kind 2 carries the report handled below; other kinds are ignored.
                    int Input = Convert.ToInt32(IPd[0][1]);

                    if (Input == 0x2)
                    {
                        // The report value is formatted as at least ten hex digits. Characters 4–5
                        // hold a selector byte, and the last four hold the tag; for example,
                        // "000001A303" gives selector "01" and tag "A303".
                        string Data = String.Format("{0:X10}", IPd[3][0]);
                        if(Data.Length > 4)
                        {
                            if (Data.Substring(Data.Length - 4, 4) == "A303")
                            {
                                // The first digit of byte 7 (level count) is kept, and the second
                                // is replaced by the selector 0–3. With byte 7 at 0x32 and
                                // selector 1, "3" + 1 gives "31", which is 0x31.
                                string c = String.Format("{0:X2}", BProfileData[7]);
                                switch (Convert.ToInt16(Data.Substring(4, 2), 16))
                                {
                                    case 0x0:
                                        // All three copies are updated, so Apply, OK and Cancel
                                        // see no difference in byte 7 for a level switch the
                                        // device itself reported. Selectors above 3 change
                                        // nothing.
                                        BProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (5 - 5), 16);
                                        BProfileRawData[7] = Convert.ToByte(c.Substring(0, 1) + (5 - 5), 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (5 - 5), 16);
                                        break;
                                    case 0x1:
                                        BProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (6 - 5), 16);
                                        BProfileRawData[7] = Convert.ToByte(c.Substring(0, 1) + (6 - 5), 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (6 - 5), 16);
                                        break;
                                    case 0x2:
                                        BProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (7 - 5), 16);
                                        BProfileRawData[7] = Convert.ToByte(c.Substring(0, 1) + (7 - 5), 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (7 - 5), 16);
                                        break;
                                    case 0x3:
                                        BProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (8 - 5), 16);
                                        BProfileRawData[7] = Convert.ToByte(c.Substring(0, 1) + (8 - 5), 16);
                                        EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(c.Substring(0, 1) + (8 - 5), 16);
                                        break;
                                }

                                // SwitchDPI then rebuilds the level display and sliders from the
                                // new byte 7.
                                SwitchDPI();
                            }
                            else if (Data.Substring(Data.Length - 4, 4) == "A203")
                            {
                                // The selector is a profile number. NowProfile decides which cache
                                // OK writes into, so it is set before the data is reloaded.
                                byte p = Convert.ToByte(Data.Substring(4, 2), 16);
                                MainPage.Define.NowProfile = p;
                                LoadProfileData(p);
                                // initData copies ProfileData, so both the working and the
                                // last-applied arrays now match the newly loaded profile.
                                initData(EEPROM.EEPROMAddress.ProfileData);  
                            }
                        }
                    }
                }
            }
            // handled is never set, so every message, including WM_INPUT, still goes on to normal
            // processing.
            return IntPtr.Zero;
        }

        /// <summary>
        /// The hook and raw-input registration need the window handle, which exists only once the
        /// window is loaded. WndProc receives nothing before this point.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Get Current Window Handle
            IntPtr handle = new WindowInteropHelper(this).Handle;
            HwndSource source = HwndSource.FromHwnd(handle);
            //Add Hook to Event Handle (Evnet Binding)
            source.AddHook(new HwndSourceHook(WndProc));
            MainPage.Functions.RegRawInput(handle);

            // Level switching and slider setup in the constructor may have enabled ApplyB through
            // the LinkB2 and slider handlers. It is disabled here so Apply starts off until the
            // user changes something.
            windowisactive = true;
            ApplyB.IsEnabled = false;
        }

        /// <summary>
        /// A left press inside the top 545 by 33 pixel band, judged by the last MouseMove position,
        /// drags the window. DragMove throws InvalidOperationException when the left button is no
        /// longer down, and that case is ignored.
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
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Stores the position for the drag check. A press without a prior move still uses the
        /// initial (0, 0), which lies inside the band.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            this.WindowMouseXY = Mouse.GetPosition(this);
        }
        /// <summary>
        /// Hover swaps the label's background image, with Color1 as the brush argument for both
        /// states.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)(sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), this.Color1);
        }
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)(sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), this.Color1);
        }
        /// <summary>
        /// Marks the press handled so it stops routing to parent elements.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Restores committed bytes from index 4 upward whenever either the working or the
        /// last-applied copy differs from EEPROM.EEPROMAddress.ProfileData. Then it sends the two
        /// trailing reports and closes with a false dialog result. Bytes 0–3 are never sent from
        /// here.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            for (int i = 4; BProfileData.Length > i; i++)
            {
                // Checking BProfileRawData as well catches bytes that Apply already sent but the
                // user now abandons: they differ from the committed value even if the working copy
                // was edited back.
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    // The report's fifth byte is the offset from index 4; for example, byte 8 goes
                    // out with offset 4, and the value is the committed byte.
                    MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x0f, 0x00, (byte)(i - 4), BProfileData[i] }, MainPage.Define.MouseDevice, 9);
                }
            }
            // Both closing reports carry a single hex digit: the low digit of byte 6, then the low
            // digit of byte 7 (the active level). They are sent whether or not anything changed.
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc5, 0x00, 0x2e, Convert.ToByte(String.Format("{0:X2}", BProfileData[6]).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x0f, 0x01, Convert.ToByte(String.Format("{0:X2}", BProfileData[7]).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            // Setting DialogResult closes a window opened with ShowDialog and hands this value to
            // the caller.
            this.DialogResult = false;
        }
        /// <summary>
        /// Commits every changed byte from index 0 into EEPROM.EEPROMAddress.ProfileData and into
        /// the cache that matches NowProfile, and sends each one. Then it sends the same two
        /// trailing reports as Apply and closes with a true dialog result.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            for (int i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    EEPROM.EEPROMAddress.ProfileData[i] = BProfileData[i];
                    // The cache for NowProfile must already be loaded (non-null), as
                    // LoadProfileData ensures for a profile switched to through WndProc. A
                    // NowProfile outside 0–4 updates only ProfileData.
                    switch (MainPage.Define.NowProfile)
                    {
                        case 0x0:
                            EEPROM.EEPROMAddress.Profile1Data[i] = BProfileData[i];
                            break;
                        case 0x1:
                            EEPROM.EEPROMAddress.Profile2Data[i] = BProfileData[i];
                            break;
                        case 0x2:
                            EEPROM.EEPROMAddress.Profile3Data[i] = BProfileData[i];
                            break;
                        case 0x3:
                            EEPROM.EEPROMAddress.Profile4Data[i] = BProfileData[i];
                            break;
                        case 0x4:
                            EEPROM.EEPROMAddress.Profile5Data[i] = BProfileData[i];
                            break;
                    }

                    // Uses the same offset rule as Apply and Cancel: byte index minus 4.
                    MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x0f, 0x00, (byte)(i - 4), BProfileData[i] }, MainPage.Define.MouseDevice, 9);
                }
            }

            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc5, 0x00, 0x2e, Convert.ToByte(String.Format("{0:X2}", BProfileData[6]).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x0f, 0x01, Convert.ToByte(String.Format("{0:X2}", BProfileData[7]).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            // A true result tells the caller that EEPROM.EEPROMAddress.ProfileData now holds the
            // edited profile.
            this.DialogResult = true;
        }

        /// <summary>
        /// Sends only bytes from index 4 upward that changed since the last Apply or load, and
        /// records them as applied. Nothing is committed to EEPROM.EEPROMAddress.ProfileData, so
        /// Cancel can still roll these bytes back.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 4; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != BProfileRawData[i])
                {
                    BProfileRawData[i] = BProfileData[i];
                    MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x0f, 0x00, (byte)(i - 4), BProfileData[i] }, MainPage.Define.MouseDevice, 9);
                }
            }
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc5, 0x00, 0x2e, Convert.ToByte(String.Format("{0:X2}", BProfileData[6]).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x0f, 0x01, Convert.ToByte(String.Format("{0:X2}", BProfileData[7]).Substring(1, 1), 16) }, MainPage.Define.MouseDevice, 9);
            // The button stays disabled until a handler marks a new edit.
            this.ApplyB.IsEnabled = false;
        }
        /// <summary>
        /// Rewrites the level-count digit of byte 7 from the selected index (0–3 means 1–4 levels)
        /// and shows that many level grids. If the active level no longer fits, the last remaining
        /// level becomes active; the active level is then refreshed and Apply enabled.
        /// </summary>
        private void DLEVELS_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string Data = String.Format("{0:X2}", BProfileData[7]);
            string Num = Data.Substring(1, 1);

            // Example: byte 7 is 0x43 (four levels, level 3 active) and index 1 is chosen. Num "3"
            // is above 1, so byte 7 becomes 0x21 and D2 goes on top; had Num been "0", byte 7
            // would become 0x20 with D1 kept.
            switch (DLEVELS.SelectedIndex)
            {
                // A single level always makes level 0 active, whatever Num was.
                case 0:
                    Data = "10";
                    Num = "0";
                    Panel.SetZIndex(D1, 1);
                    Panel.SetZIndex(D2, 0);
                    Panel.SetZIndex(D3, 0);
                    Panel.SetZIndex(D4, 0);

                    BProfileData[7] = Convert.ToByte(Data, 16);

                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Hidden;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;

                    break;
                case 1:
                    if (Convert.ToInt32(Num) > 1)
                    {
                        Data = "21";
                        Num = "1";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 1);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 0);

                    }
                    else
                    {
                        // The active level still fits, so only the count digit changes and the
                        // ZIndex order is left as it was.
                        Data = "2" + Num;
                    }
                    BProfileData[7] = Convert.ToByte(Data, 16);

                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Hidden;
                    D4.Visibility = System.Windows.Visibility.Hidden;

                    break;
                case 2:
                    if (Convert.ToInt32(Num) > 2)
                    {
                        Data = "32";
                        Num = "2";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 1);
                        Panel.SetZIndex(D4, 0);
                    }
                    else
                    {
                        Data = "3" + Num;
                    }
                    BProfileData[7] = Convert.ToByte(Data, 16);

                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Visible;
                    D4.Visibility = System.Windows.Visibility.Hidden;

                    break;
                case 3:
                    if (Convert.ToInt32(Num) > 3)
                    {
                        Data = "43";
                        Num = "3";
                        Panel.SetZIndex(D1, 0);
                        Panel.SetZIndex(D2, 0);
                        Panel.SetZIndex(D3, 0);
                        Panel.SetZIndex(D4, 1);
                    }
                    else
                    {
                        Data = "4" + Num;
                    }
                    BProfileData[7] = Convert.ToByte(Data, 16);

                    D1.Visibility = System.Windows.Visibility.Visible;
                    D2.Visibility = System.Windows.Visibility.Visible;
                    D3.Visibility = System.Windows.Visibility.Visible;
                    D4.Visibility = System.Windows.Visibility.Visible;

                    break;
            }
            // UpdateDPIUIValue takes the possibly clamped active level, so the sliders show that
            // level's bytes.
            UpdateDPIUIValue(Convert.ToByte(Num));
            this.ApplyB.IsEnabled = true;
        }
        /// <summary>
        /// Marks presses on the level grids handled so they stop routing to parent elements.
        /// </summary>
        private void D1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Shared click handler for grids D1–D4, told apart by name. It also serves the text boxes'
        /// preview handlers, which pass a grid as sender. The clicked level goes on top, byte 7's
        /// second digit is set to its index, and the sliders are loaded from that level's pair
        /// using the same LinkB2 toggle as UpdateDPIUIValue.
        /// </summary>
        private void D1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The flag is cleared so the LinkB2 toggles below do not copy slider values or nudge
            // SenSlider before the new level's bytes are loaded.
            windowisactive = false;
            string link = ((ImageBrush)LinkB2.Background).ImageSource.ToString();
            string Data = String.Format("{0:X2}", BProfileData[7]);

            string Num = Data.Substring(1, 1);

            if (((Grid)sender).Name == "D1")
            {
                Panel.SetZIndex(D1, 1);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                // Only the active-level digit changes. For example, byte 7 at 0x31 becomes "3" +
                // "0", which is 0x30, keeping three levels.
                BProfileData[7] = Convert.ToByte(Data.Substring(0, 1) + "0", 16);
                // The same linked-or-split choice as in UpdateDPIUIValue, here on the D1 pair
                // (bytes 8 and 9).
                if (BProfileData[8] == BProfileData[9])
                {
                    /* Interesting Work Around
                     * CheckBox checked = default Aero
                     * for 95% do Not check change theme first before click to unchecked
                     * otherwise it will be something wrong in Slider X Value
                     * for 100% normal function 
                     */
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[8]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[9]);
                }

            }
            else if (((Grid)sender).Name == "D2")
            {
                
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 1);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 0);
                // D2 through D4 repeat this with active digits 1–3 and the byte pairs 10/11, 12/13
                // and 14/15.
                BProfileData[7] = Convert.ToByte(Data.Substring(0, 1) + "1", 16);
                if (BProfileData[10] == BProfileData[11])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[10]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[10]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[11]);
                }
            }
            else if (((Grid)sender).Name == "D3")
            {
                
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 1);
                Panel.SetZIndex(D4, 0);
                BProfileData[7] = Convert.ToByte(Data.Substring(0, 1) + "2", 16);
                if (BProfileData[12] == BProfileData[13])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[12]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[12]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[13]);
                }
            }
            else if (((Grid)sender).Name == "D4")
            {
                Panel.SetZIndex(D1, 0);
                Panel.SetZIndex(D2, 0);
                Panel.SetZIndex(D3, 0);
                Panel.SetZIndex(D4, 1);
                BProfileData[7] = Convert.ToByte(Data.Substring(0, 1) + "3", 16);
                if (BProfileData[14] == BProfileData[15])
                {
                    LinkB2.IsChecked = true;
                    LinkB2.IsChecked = false;
                    windowisactive = true;
                    SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                }
                else
                {
                    SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
                    SenSlider.Visibility = System.Windows.Visibility.Hidden;
                    XY.Visibility = System.Windows.Visibility.Hidden;
                    LinkB2.IsChecked = false;
                    LinkB2.IsChecked = true;
                    windowisactive = true;
                    SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[14]);
                    SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[15]);
                }
            }
            // Enabled even when the clicked level was already active, since the bytes may have
            // been rewritten through the sliders.
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Shared handler for SenSliderX, SenSliderY and the linked SenSlider. It rounds the value,
        /// moves the matching value label, and writes the converted byte into the X byte, the Y
        /// byte or both bytes of whichever level grid has ZIndex 1.
        /// </summary>
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Skipped while code is rearranging sliders, so intermediate values never reach
            // BProfileData.
            if (windowisactive)
            {
                // Guards against the label fields not yet being set, which lets a ValueChanged
                // raised while the controls are still being created pass harmlessly.
                if (X != null && Y != null && XY != null)
                {
                    //Take the Value of Integer (reduce decimal point)
                    ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);

                    if (((Slider)sender).Name == "SenSliderX")
                    {
                        // The label follows the thumb, starting 11 pixels from the left and moving
                        // 5.8 pixels per step. Position 1 gives 11, and position 57 gives 11 + 56
                        // × 5.8 = 335.8.
                        X.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 4, 0, 0);
                        X.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);

                        // The active level is found by ZIndex alone. If no grid is at 1, the label
                        // moves but no byte is written.
                        if (Panel.GetZIndex(D1) == 1)
                        {
                            T1X.Text = X.Content.ToString();
                            // A95PathDPIValue turns the slider position back into the stored byte,
                            // the reverse direction of A95PathSliderValue used when loading.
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
                        // The Y label uses the same spacing as X, 33 pixels lower.
                        Y.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 33, 0, 0);
                        Y.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);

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
                        // The linked label starts at 80 pixels instead of 11. Position 57 lands at
                        // 80 + 324.8 = 404.8.
                        XY.Margin = new Thickness(80 + (((Slider)sender).Value - 1) * 5.8, 214, 0, 0);
                        XY.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);

                        if (Panel.GetZIndex(D1) == 1)
                        {
                            // In linked mode both bytes of the pair get the same value, which
                            // keeps UpdateDPIUIValue choosing the linked layout next time.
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
                // Enabled for any value change while active, including the rounding re-entry.
                this.ApplyB.IsEnabled = true;
            }
        }

        /// <summary>
        /// Shared Checked handler for the four radio buttons, told apart by name. Each maps to one
        /// single-bit value in byte 4, the same mapping initData reads: P125 gives 0x08 and P1000
        /// gives 0x01.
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

            // Checking a radio from initData also enables Apply; Window_Loaded turns it off again
            // for the first load.
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Rounds the lift-off slider and stores its value with the high bit set in byte 6.
        /// initData reads the value back from byte 6's second hex digit.
        /// </summary>
        private void LiftOFFSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
             
            // BProfileData is null until initData runs after InitializeComponent, so value changes
            // raised before that are skipped.
            if(BProfileData != null)
                {
                    // Convert.ToInt16 rounds half to even. Assigning the rounded value re-enters
                    // this handler once with a whole number.
                    LiftOFFSlider.Value = Convert.ToInt16(LiftOFFSlider.Value);
                    // Formatting as hex and parsing back as hex returns the same number, so the
                    // byte is the slider value plus 128. For example, 7 gives 135, which is 0x87,
                    // and initData reads the second digit 7 back.
                    BProfileData[6] = Convert.ToByte(String.Format("{0:X2}", ((Int32)LiftOFFSlider.Value + 128)), 16);
               
                }
            this.ApplyB.IsEnabled = true;

        }

        /// <summary>
        /// Lets only the top-row and keypad digit keys through; every other key is marked handled.
        /// The text boxes therefore receive only digits from this path.
        /// </summary>
        private void T1X_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.D0 || e.Key == Key.D1 || e.Key == Key.D2 ||
                e.Key == Key.D3 || e.Key == Key.D4 || e.Key == Key.D5 ||
                e.Key == Key.D6 || e.Key == Key.D7 || e.Key == Key.D8 ||
                e.Key == Key.D9 || e.Key == Key.NumPad0 || e.Key == Key.NumPad1 ||
                e.Key == Key.NumPad2 || e.Key == Key.NumPad3 || e.Key == Key.NumPad4 ||
                e.Key == Key.NumPad5 || e.Key == Key.NumPad6 || e.Key == Key.NumPad7 ||
                e.Key == Key.NumPad8 || e.Key == Key.NumPad9
                )
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps a split X or Y box to at most four digits and at most 5700, then, when active,
        /// moves the matching slider to the value divided by 100. Setting Text here re-raises this
        /// handler, which then finds the value already in range.
        /// </summary>
        private void T1X_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Example: typing a fifth digit into "5700" gives "57001", which is cut back to
            // "5700".
            if (((TextBox)sender).Text.Length > 4)
            {
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(4);
            }
            try
            {
                // An empty box makes Convert.ToInt32 throw a FormatException. It is ignored, so
                // clearing a box neither resets nor moves anything.
                if (Convert.ToInt32(((TextBox)sender).Text) > 5700)
                {
                    ((TextBox)sender).Text = "5700";
                }
            }
            catch (SystemException exc)
            {

            }

            if (windowisactive)
            {
                // Names containing "X" drive SenSliderX; every other sender drives SenSliderY.
                if (((TextBox)sender).Name.Contains("X"))
                {
                    try
                    {
                        // Integer division drops the last two digits: "950" gives slider position
                        // 9, and "5700" gives 57. SenSlider_ValueChanged then rewrites the box
                        // from that position.
                        SenSliderX.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (SystemException exc)
                    {

                    }

                }
                else
                {
                    try
                    {
                        SenSliderY.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                    }
                    catch (SystemException exc)
                    {

                    }
                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }


        /// <summary>
        /// Clicking a text box of a level that is not on top first makes that level active through
        /// the grid click handler, passing D1 as sender. It then returns focus to the box, so
        /// typing goes to the level just selected.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D1) == 0)
            {
                D1_MouseLeftButtonUp(D1, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// The same as the level-1 handler, passing D2 so the shared click handler picks level 2.
        /// D3 and D4 follow below.
        /// </summary>
        private void T2X_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D2) == 0)
            {
                D1_MouseLeftButtonUp(D2, e);
                ((Control)sender).Focus();
            }
        }

        private void T3X_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D3) == 0)
            {
                D1_MouseLeftButtonUp(D3, e);
                ((Control)sender).Focus();
            }
        }

        private void T4X_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Panel.GetZIndex(D4) == 0)
            {
                D1_MouseLeftButtonUp(D4, e);
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Same length and 5700 cap as the split boxes, but it drives the linked SenSlider.
        /// SenSlider_ValueChanged then writes both bytes of the active level.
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
            catch (SystemException exc)
            {
                
            }

            if (windowisactive)
            {
                try
                {
                    // Example: "1234" gives slider position 12; an empty box throws and is
                    // ignored.
                    SenSlider.Value = Convert.ToInt32(((TextBox)sender).Text) / 100;
                }
                catch (SystemException exc)
                {
                    
                }
            }
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// Switches to split X/Y sliders and, for the active level, shows its separate X and Y
        /// boxes instead of the linked one.
        /// </summary>
        private void LinkB2_Checked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = System.Windows.Visibility.Visible;
            SenSlider.Visibility = System.Windows.Visibility.Hidden;
            XY.Visibility = System.Windows.Visibility.Hidden;
            // Only a user toggle copies the linked value into both split sliders. During level
            // loading the flag is down and the split sliders are set from the bytes right after.
            if (windowisactive)
            {
                SenSliderX.Value = SenSlider.Value;
                SenSliderY.Value = SenSlider.Value;
            }

            // Only the grid with ZIndex 1 changes layout; the other levels keep the layout set by
            // UpdateDPIUIValue.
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
            else if(Panel.GetZIndex(D3) == 1)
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
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Switches to the single linked slider and, for the active level, shows the linked box
        /// instead of the X and Y boxes. When the user does this, the linked slider takes the X
        /// slider's value, so the level's Y byte becomes equal to X.
        /// </summary>
        private void LinkB2_Unchecked(object sender, RoutedEventArgs e)
        {
            SenSliderGrid.Visibility = System.Windows.Visibility.Hidden;
            SenSlider.Visibility = System.Windows.Visibility.Visible;
            XY.Visibility = System.Windows.Visibility.Visible;
            if (windowisactive)
            {
                // Interesting Work Around
                // CheckBox checked = default Aero
                // for 95% do check change theme first other not change eg.100%
                // otherwise it will be something wrong in Slider X Value
                // for 100% normal function 
                if (SenSlider.Value != SenSliderX.Value)
                {
                    // When the positions differ, this single assignment raises ValueChanged and
                    // writes both bytes from the X value.
                    SenSlider.Value = SenSliderX.Value;
                }
                else if (SenSlider.Value == SenSlider.Minimum)
                {
                    // When the positions already match, assigning the same value raises no
                    // ValueChanged, so the Y byte would keep its old value. Stepping one up and
                    // back forces two change events, the last of which writes the X value into
                    // both bytes.
                    SenSlider.Value = SenSlider.Value + 1;
                    SenSlider.Value = SenSliderX.Value;
                }
                else if (SenSlider.Value == SenSlider.Maximum)
                {
                    // At Maximum a step up would be clamped to the same value and raise nothing,
                    // so the nudge goes down instead.
                    SenSlider.Value = SenSlider.Value - 1;
                    SenSlider.Value = SenSliderX.Value;
                }
                else
                {
                    SenSlider.Value = SenSlider.Value + 1;
                    SenSlider.Value = SenSliderX.Value;
                }
            }

            // As in LinkB2_Checked, only the active level's boxes change.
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
            this.ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Leaves the press unhandled so it keeps routing, and the text box still takes focus and
        /// caret placement.
        /// </summary>
        private void T1X_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = false;
        }
    }
}
