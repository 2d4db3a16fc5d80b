/*
 * Runs a WPF window that edits the five stored profiles of a HID mouse and mirrors them in .pf
 * files under the user's Documents folder. Switching profiles calls ReadP, whose worker thread
 * runs LoadProfileData to fill the shared EEPROMAddress buffers, either from the device or from a
 * per-profile cache; meanwhile LIMG_Tick animates and then redraws once the thread ends. The
 * dialogs get EEPROMAddress.ProfileData itself, and WriteProfileData stores that buffer to the
 * cache, a file and the device; selecting a file loads it into the same buffers and writes it out
 * the same way. NowProfile must track Define.NowProfile, which WndProc and dialogs may change, and
 * windowactive stops selections made in code from loading files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Interop;
using MainPage;
using EEPROM;
using PritaTix.Properties;
using PritaTix.Warning;

namespace PritaTix.WindowControl.VENTUS
{
    public partial class VENTUS
    {
        /// <summary>
        /// Animation timer for the loading picture. The constructor sets its interval to 200 ms and
        /// hooks LIMG_Tick. Every profile switch starts it right after ReadP, and only LIMG_Tick
        /// stops it, once the reader thread has ended.
        /// </summary>
        private DispatcherTimer LIMG = new DispatcherTimer();
        /// <summary>
        /// Worker that runs LoadProfileData. ReadP joins any earlier worker before starting the
        /// next one, and LIMG_Tick polls this thread's ThreadState to learn when the shared
        /// EEPROMAddress buffers are complete and can be shown.
        /// </summary>
        private System.Threading.Thread ReadWriteThread;
        /// <summary>
        /// Index of the profile on screen, 0 to 4, matching Profile1B to Profile5B and the device
        /// slots. The value 5 is set only by Profile1B_Checked, as a marker that a switch was
        /// turned back while the old radio is checked again; every switch on this field has no case
        /// for 5, so such code does nothing while the marker is set.
        /// </summary>
        private byte NowProfile;
        /// <summary>
        /// Pointer position in window coordinates. Window_MouseMove updates it and
        /// Window_MouseLeftButtonDown reads it to decide whether a press lands in the draggable top
        /// strip.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// Guard for ProfileList_SelectionChanged: a selection loads its file into the device only
        /// while this is true. Code that selects an entry itself sets it false around the
        /// assignment and true again after, and Window_Activated sets it true.
        /// </summary>
        private bool windowactive = false;
        /// <summary>
        /// File image of one profile, 2809 bytes: six fixed header bytes, the settings from offset
        /// 6, the name length at 87 and 134 with the name after each (88 to 133 and 135 to 180),
        /// then nine 292-byte macro blocks from 181, since 181 + 9 × 292 = 2809. WriteProfileData
        /// refills it before every save; the header is set once, in the constructor.
        /// </summary>
        private byte[] ProfileAllData;
        /// <summary>
        /// Child windows kept so that Window_Activated can bring them forward and Window_Closing
        /// can close them. Each one is closed and replaced by a new instance, not reused, when its
        /// dialog is opened again.
        /// </summary>
        private Window BWindow, PopWindow, LightWindow, PerformaceWindow, MacroWindow;
        /// <summary>
        /// White brush passed to LabelSet.BackGround by most of the hover handlers below.
        /// </summary>
        private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Enable flags of the five profiles as an eight-character binary string, most significant
        /// bit first: profile k (1 to 5) sits at index 8 − k, so profile 1 is character 7 and
        /// profile 5 is character 3. Window_Loaded fills it from the device, and the enable
        /// check-box handlers flip one character and send the whole byte back.
        /// </summary>
        private string ProfileOFF = "";
        /// <summary>
        /// Both folders sit under the user's Documents folder and the constructor creates them.
        /// Paths are built by plain string concatenation with these values, so each ends with a
        /// backslash.
        /// </summary>
        private string MacroFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\VENTUS\\Macro\\";
        /// <summary>
        /// Profile files (*.pf) live here, subfolders included; a list caption is the file's path
        /// with this prefix and the extension removed.
        /// </summary>
        private string ProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\VENTUS\\Profile\\";
        /// <summary>
        /// Last key name in the registry path that ShowDeviceSetting, LinkToPB_MouseLeftButtonUp
        /// and the LinkB handlers build under HKEY_CURRENT_USER\Software; the per-profile link
        /// values are stored in it.
        /// </summary>
        private string ModelName = "VENTUS";
        /// <summary>
        /// Fills the fixed captions and tooltips from MainPage.Language; it is called once, from
        /// the constructor. The profile, Apply, Cancel and OK tooltips are set again on every
        /// redraw in ShowDeviceSetting.
        /// </summary>
        private void PathUIString()
        {
            Cu.Content = MainPage.Language.Text184;
            Cu.ToolTip = MainPage.Language.Text184;

            CloseB.ToolTip = MainPage.Language.Text041;
            ApplyB.Content = MainPage.Language.Text068;
            OKB.Content = MainPage.Language.Text067;
            CancelB.Content = MainPage.Language.Text161;
            Profile1B.Content = MainPage.Language.Text174;
            Profile2B.Content = MainPage.Language.Text175;
            Profile3B.Content = MainPage.Language.Text176;
            Profile4B.Content = MainPage.Language.Text177;
            Profile5B.Content = MainPage.Language.Text178;

            HelpB.ToolTip = MainPage.Language.Text040;
            WebB.ToolTip = MainPage.Language.Text039;
            RestoreB.ToolTip = MainPage.Language.Text038;
            ExportB.ToolTip = MainPage.Language.Text059;
            ImportB.ToolTip = MainPage.Language.Text058;
            CopyB.ToolTip = MainPage.Language.Text057;
            DeleteB.ToolTip = MainPage.Language.Text056;
            FileB.ToolTip = MainPage.Language.Text055;
            MacroP.Content = MainPage.Language.Text054;
            MacroP.ToolTip = MainPage.Language.Text054;

            NormalB.Content = MainPage.Language.Text172;
            NormalB.ToolTip = MainPage.Language.Text052;
            BattleB.Content = MainPage.Language.Text173;
            BattleB.ToolTip = MainPage.Language.Text053;
            PerformaceB.Content = MainPage.Language.Text186;
            PerformaceB.ToolTip = MainPage.Language.Text060;
            LightOptionB.Content = MainPage.Language.Text187;
            LightOptionB.ToolTip = MainPage.Language.Text061;

            LinkToPB.Content = MainPage.Language.Text188;
            LinkToPB.ToolTip = MainPage.Language.Text109;
            LinkB.ToolTip = MainPage.Language.Text062;
        }
        /// <summary>
        /// Prepares the window before it is shown: timer, captions, the global command delay, the
        /// file header, fresh macro buffers and the two folders. The last step empties all five
        /// per-profile caches, so each profile is read again from the device the first time it is
        /// shown in this window.
        /// </summary>
        public VENTUS()
        {
            this.InitializeComponent();
            // One loading frame per tick; showing all twelve frames takes 12 × 200 ms = 2.4 s.
            LIMG.Interval = TimeSpan.FromMilliseconds(200);
            LIMG.Tick += LIMG_Tick;
            PathUIString();
            // Stored in the shared Define class, so from here on the value is what every reader of
            // Define.CommandDelay sees, not only this window.
            Define.CommandDelay = 12;
            ProfileAllData = new byte[2809];   //Save the all data (1 Profile_1) for copying Profile to file
            // Fixed header that every saved .pf file starts with; WriteProfileData never writes
            // bytes 0 to 5, so these stay in every file this window writes.
            ProfileAllData[0] = Convert.ToByte(109);       //00 - 6D
            ProfileAllData[1] = Convert.ToByte(41);       //01 - 29
            ProfileAllData[2] = Convert.ToByte(176);      //02 - B0
            ProfileAllData[3] = Convert.ToByte(119);      //03 - 77
            ProfileAllData[4] = Convert.ToByte(41);        //04 - 29
            ProfileAllData[5] = Convert.ToByte(33);        //05 - 21

            // Working copy of the shown profile's settings, 78 bytes. A device read fills only its
            // first 70 bytes; a file selection, a restore and the cached path of LoadProfileData
            // copy all 78.
            EEPROMAddress.ProfileData = new byte[78];
            // Nine working macro buffers of 292 bytes, one per button slot, the size of one macro
            // block in the .pf image. ProfileList_SelectionChanged fills them from a file and
            // copies them into the shown profile's own nine stores.
            EEPROMAddress.ProfileMacro1 = new byte[292];
            EEPROMAddress.ProfileMacro2 = new byte[292];
            EEPROMAddress.ProfileMacro3 = new byte[292];
            EEPROMAddress.ProfileMacro4 = new byte[292];
            EEPROMAddress.ProfileMacro5 = new byte[292];
            EEPROMAddress.ProfileMacro6 = new byte[292];
            EEPROMAddress.ProfileMacro7 = new byte[292];
            EEPROMAddress.ProfileMacro8 = new byte[292];
            EEPROMAddress.ProfileMacro9 = new byte[292];
            #region P1M
            // Per-profile macro stores, nine for each of the five profiles, 292 bytes each; each
            // group below is allocated the same way, so a new window starts with all of them
            // zeroed.
            EEPROMAddress.Profile1Macro1 = new byte[292];
            EEPROMAddress.Profile1Macro2 = new byte[292];
            EEPROMAddress.Profile1Macro3 = new byte[292];
            EEPROMAddress.Profile1Macro4 = new byte[292];
            EEPROMAddress.Profile1Macro5 = new byte[292];
            EEPROMAddress.Profile1Macro6 = new byte[292];
            EEPROMAddress.Profile1Macro7 = new byte[292];
            EEPROMAddress.Profile1Macro8 = new byte[292];
            EEPROMAddress.Profile1Macro9 = new byte[292];
            #endregion
            #region P2M
            EEPROMAddress.Profile2Macro1 = new byte[292];
            EEPROMAddress.Profile2Macro2 = new byte[292];
            EEPROMAddress.Profile2Macro3 = new byte[292];
            EEPROMAddress.Profile2Macro4 = new byte[292];
            EEPROMAddress.Profile2Macro5 = new byte[292];
            EEPROMAddress.Profile2Macro6 = new byte[292];
            EEPROMAddress.Profile2Macro7 = new byte[292];
            EEPROMAddress.Profile2Macro8 = new byte[292];
            EEPROMAddress.Profile2Macro9 = new byte[292];
            #endregion
            #region P3M
            EEPROMAddress.Profile3Macro1 = new byte[292];
            EEPROMAddress.Profile3Macro2 = new byte[292];
            EEPROMAddress.Profile3Macro3 = new byte[292];
            EEPROMAddress.Profile3Macro4 = new byte[292];
            EEPROMAddress.Profile3Macro5 = new byte[292];
            EEPROMAddress.Profile3Macro6 = new byte[292];
            EEPROMAddress.Profile3Macro7 = new byte[292];
            EEPROMAddress.Profile3Macro8 = new byte[292];
            EEPROMAddress.Profile3Macro9 = new byte[292];
            #endregion
            #region P4M
            EEPROMAddress.Profile4Macro1 = new byte[292];
            EEPROMAddress.Profile4Macro2 = new byte[292];
            EEPROMAddress.Profile4Macro3 = new byte[292];
            EEPROMAddress.Profile4Macro4 = new byte[292];
            EEPROMAddress.Profile4Macro5 = new byte[292];
            EEPROMAddress.Profile4Macro6 = new byte[292];
            EEPROMAddress.Profile4Macro7 = new byte[292];
            EEPROMAddress.Profile4Macro8 = new byte[292];
            EEPROMAddress.Profile4Macro9 = new byte[292];
            #endregion
            #region P5M
            EEPROMAddress.Profile5Macro1 = new byte[292];
            EEPROMAddress.Profile5Macro2 = new byte[292];
            EEPROMAddress.Profile5Macro3 = new byte[292];
            EEPROMAddress.Profile5Macro4 = new byte[292];
            EEPROMAddress.Profile5Macro5 = new byte[292];
            EEPROMAddress.Profile5Macro6 = new byte[292];
            EEPROMAddress.Profile5Macro7 = new byte[292];
            EEPROMAddress.Profile5Macro8 = new byte[292];
            EEPROMAddress.Profile5Macro9 = new byte[292];
            #endregion

            // CreateDirectory leaves an existing folder as it is and also makes missing parent
            // folders, so this runs on every start.
            Directory.CreateDirectory(ProfileFolder);
            Directory.CreateDirectory(MacroFolder);

            // A null cache tells LoadProfileData to read that profile from the device; once
            // filled, the profile is taken from the copy held here instead.
            EEPROMAddress.Profile1Data = null;
            EEPROMAddress.Profile2Data = null;
            EEPROMAddress.Profile3Data = null;
            EEPROMAddress.Profile4Data = null;
            EEPROMAddress.Profile5Data = null;
        }
        /// <summary>
        /// Rebuilds ProfileList from every .pf file under ProfileFolder and its subfolders, then
        /// selects the entry whose caption equals ProTextBox's text, or clears the selection when
        /// none does.
        /// </summary>
        private void ListProfile()
        {
            ProfileList.Items.Clear();
            string[] Path = Directory.GetFiles(ProfileFolder, "*.pf", SearchOption.AllDirectories);
            // An empty folder first gets a Default.pf written from the built-in template resource
            // through NewFile, which also stores the name in the file.
            if (Path.Length == 0)
            {
                NewFile(".pf", Properties.Resources.VENTUSDefauleProfile, ProfileFolder, "Default", "");
            }
            {
                // Listed again so that a default file just written is included.
                Path = Directory.GetFiles(ProfileFolder, "*.pf", SearchOption.AllDirectories);
                for (int i = 0; Path.Length > i; i++)
                {
                    ComboBoxItem Profiles = new ComboBoxItem();
                    Profiles.VerticalAlignment = VerticalAlignment.Stretch;
                    Profiles.HorizontalAlignment = HorizontalAlignment.Stretch;
                    Profiles.Width = 190;
                    Profiles.Height = 25;
                    Profiles.MaxWidth = 190;
                    // MinHeight is assigned twice; the later value, 25, is the one that stays.
                    Profiles.MinHeight = 190;
                    Profiles.MaxHeight = 25;
                    Profiles.MinHeight = 25;
                    Profiles.Style = (Style)TryFindResource("TtComboBoxItemII");
                    Profiles.FontSize = 14;
                    // The caption is the path with doubled backslashes collapsed, the folder
                    // prefix and every ".pf" removed, cut by Functions.SmallerString to 28; the
                    // ToolTip keeps the uncut name and is what file operations use to rebuild the
                    // path. Example: ProfileFolder + "Sub\Game.pf" becomes "Sub\Game".
                    Profiles.Content = Functions.SmallerString(Path[i].Replace("\\\\", "\\").Replace(ProfileFolder, "").Replace(".pf", ""), 28);
                    Profiles.ToolTip = Path[i].Replace("\\\\", "\\").Replace(ProfileFolder, "").Replace(".pf", "");
                    ProfileList.Items.Add(Profiles);
                    Profiles = null;
                }
                // Matches on the caption, not the ToolTip. The selection is made with windowactive
                // false so ProfileList_SelectionChanged does not load the file, and windowactive
                // is left true afterwards whatever it was before.
                for (int i = 0; ProfileList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)ProfileList.Items[i]).Content.ToString() == ProTextBox.Text.ToString())
                    {
                        windowactive = false;
                        ProfileList.SelectedIndex = i;
                        windowactive = true;
                        break;
                    }
                    else
                    {
                        // Reaching the last entry without a match clears the selection. With an
                        // empty list the loop does not run and the cleared state left by
                        // Items.Clear remains.
                        if (ProfileList.Items.Count == i + 1)
                        {
                            ProfileList.SelectedIndex = -1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Re-asserts the current profile: copies NowProfile into Define.NowProfile and checks its
        /// radio. Values other than 0 to 4, such as the marker 5, change nothing.
        /// </summary>
        private void switchProfile()
        {
            switch (NowProfile)
            {
                case 0: Define.NowProfile = 0; NowProfile = 0; Profile1B.IsChecked = true; break;
                case 1: Define.NowProfile = 1; NowProfile = 1; Profile2B.IsChecked = true; break;
                case 2: Define.NowProfile = 2; NowProfile = 2; Profile3B.IsChecked = true; break;
                case 3: Define.NowProfile = 3; NowProfile = 3; Profile4B.IsChecked = true; break;
                case 4: Define.NowProfile = 4; NowProfile = 4; Profile5B.IsChecked = true; break;
            }
        }
        /// <summary>
        /// Redraws the window from EEPROMAddress.ProfileData and the registry: the Normal and
        /// Battle radios, the link check box and the nine button captions. It reads only the shared
        /// buffers, so it is called after every change to them: after a load, a dialog, a restore
        /// or a file selection.
        /// </summary>
        private void ShowDeviceSetting()
        {
            // Byte 11 of 0, 16 or 32 shows Normal; Battle needs bytes 11 and 13 both at 48, the
            // pair BattleB_Checked writes. Any other combination, such as byte 11 at 48 with byte
            // 13 at 16, leaves both radios as they were.
            if (EEPROMAddress.ProfileData[11] == 16 || EEPROMAddress.ProfileData[11] == 32 || EEPROMAddress.ProfileData[11] == 0)
            {
                NormalB.IsChecked = true;
            }
            else if (EEPROMAddress.ProfileData[11] == 48 && EEPROMAddress.ProfileData[13] == 48)
            {
                BattleB.IsChecked = true;
            }

            // The key path is opened and created one level at a time so every level exists before
            // the profile's value is read. A missing value makes GetValue return null and ToString
            // throw a NullReferenceException; that, like other registry errors derived from
            // SystemException, lands in the catch below, which clears the link box.
            try
            {
                #region Write LinkToApp to Regedit
                Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.CurrentUser;
                R = R.OpenSubKey("Software", true);
                R = R.CreateSubKey("PridaRia");
                R = Microsoft.Win32.Registry.CurrentUser;
                R = R.OpenSubKey("Software", true);
                R = R.OpenSubKey("PridaRia", true);
                R = R.CreateSubKey("GAMING MOUSE");
                R = Microsoft.Win32.Registry.CurrentUser;
                R = R.OpenSubKey("Software", true);
                R = R.OpenSubKey("PridaRia", true);
                R = R.OpenSubKey("GAMING MOUSE", true);
                R = R.CreateSubKey(ModelName);
                R = Microsoft.Win32.Registry.CurrentUser;
                R = R.OpenSubKey("Software", true);
                R = R.OpenSubKey("PridaRia", true);
                R = R.OpenSubKey("GAMING MOUSE", true);
                R = R.OpenSubKey(ModelName, true);
                // Profile n, counted from 0, reads the value Profile{n}LinkON; only the exact text
                // TRUE, as LinkB_Checked writes it, turns the box on.
                switch (NowProfile)
                {
                    case 0:
                        if (R.GetValue("Profile0LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 1:
                        if (R.GetValue("Profile1LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 2:
                        if (R.GetValue("Profile2LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 3:
                        if (R.GetValue("Profile3LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 4:
                        if (R.GetValue("Profile4LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                }
                #endregion
            }
            catch (SystemException)
            {
                LinkB.IsChecked = false;
            }

            // Each button's caption comes from its type byte at 14 + b and data bytes from 25 +
            // 4b, where b is its index 0 to 8. Example: B3 has b = 2, so its type is byte 16 and
            // its data bytes 33 to 36; WD, b = 8, uses byte 22 and bytes 57 to 60. The index is
            // also passed on for the macro and program lookups.
            B1.Content = LoadKey(EEPROMAddress.ProfileData[14], EEPROMAddress.ProfileData[25], EEPROMAddress.ProfileData[26], EEPROMAddress.ProfileData[27], EEPROMAddress.ProfileData[28], 0);
            B1.ToolTip = B1.Content;
            B2.Content = LoadKey(EEPROMAddress.ProfileData[15], EEPROMAddress.ProfileData[29], EEPROMAddress.ProfileData[30], EEPROMAddress.ProfileData[31], EEPROMAddress.ProfileData[32], 1);
            B2.ToolTip = B2.Content;
            B3.Content = LoadKey(EEPROMAddress.ProfileData[16], EEPROMAddress.ProfileData[33], EEPROMAddress.ProfileData[34], EEPROMAddress.ProfileData[35], EEPROMAddress.ProfileData[36], 2);
            B3.ToolTip = B3.Content;
            B4.Content = LoadKey(EEPROMAddress.ProfileData[17], EEPROMAddress.ProfileData[37], EEPROMAddress.ProfileData[38], EEPROMAddress.ProfileData[39], EEPROMAddress.ProfileData[40], 3);
            B4.ToolTip = B4.Content;
            B5.Content = LoadKey(EEPROMAddress.ProfileData[18], EEPROMAddress.ProfileData[41], EEPROMAddress.ProfileData[42], EEPROMAddress.ProfileData[43], EEPROMAddress.ProfileData[44], 4);
            B5.ToolTip = B5.Content;
            B6.Content = LoadKey(EEPROMAddress.ProfileData[19], EEPROMAddress.ProfileData[45], EEPROMAddress.ProfileData[46], EEPROMAddress.ProfileData[47], EEPROMAddress.ProfileData[48], 5);
            B6.ToolTip = B6.Content;
            B7.Content = LoadKey(EEPROMAddress.ProfileData[20], EEPROMAddress.ProfileData[49], EEPROMAddress.ProfileData[50], EEPROMAddress.ProfileData[51], EEPROMAddress.ProfileData[52], 6);
            B7.ToolTip = B7.Content;
            WU.Content = LoadKey(EEPROMAddress.ProfileData[21], EEPROMAddress.ProfileData[53], EEPROMAddress.ProfileData[54], EEPROMAddress.ProfileData[55], EEPROMAddress.ProfileData[56], 7);
            WU.ToolTip = WU.Content;
            WD.Content = LoadKey(EEPROMAddress.ProfileData[22], EEPROMAddress.ProfileData[57], EEPROMAddress.ProfileData[58], EEPROMAddress.ProfileData[59], EEPROMAddress.ProfileData[60], 8);
            WD.ToolTip = WD.Content;

            #region String UI
            Profile1B.ToolTip = MainPage.Language.Text042;
            Profile2B.ToolTip = MainPage.Language.Text043;
            Profile3B.ToolTip = MainPage.Language.Text044;
            Profile4B.ToolTip = MainPage.Language.Text045;
            Profile5B.ToolTip = MainPage.Language.Text046;
            Profile1BT.ToolTip = MainPage.Language.Text096;
            Profile2BT.ToolTip = MainPage.Language.Text096;
            Profile3BT.ToolTip = MainPage.Language.Text096;
            Profile4BT.ToolTip = MainPage.Language.Text096;
            Profile5BT.ToolTip = MainPage.Language.Text096;
            ApplyB.ToolTip = MainPage.Language.Text068;
            CancelB.ToolTip = MainPage.Language.Text161;
            OKB.ToolTip = MainPage.Language.Text067;
            #endregion
        }
        /// <summary>
        /// Drives the loading animation and, once the reader thread has ended, finishes the profile
        /// switch on the UI thread: stops the timer, redraws, shows the profile name, sends two
        /// reports to the device and reselects the matching file.
        /// </summary>
        private void LIMG_Tick(object sender, EventArgs e)
        {
            // While the reader runs, each tick shows the next of twelve frames chosen by Conuter.
            // After the last frame, Conuter 11, the counter keeps rising but no case matches, so
            // the last frame stays until the read ends.
            if (ReadWriteThread.ThreadState == System.Threading.ThreadState.Running)
            {
                switch (Conuter)
                {
                    case 0: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_1.png", UriKind.Absolute)); break;
                    case 1: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_2.png", UriKind.Absolute)); break;
                    case 2: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_3.png", UriKind.Absolute)); break;
                    case 3: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_4.png", UriKind.Absolute)); break;
                    case 4: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_5.png", UriKind.Absolute)); break;
                    case 5: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_6.png", UriKind.Absolute)); break;
                    case 6: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_7.png", UriKind.Absolute)); break;
                    case 7: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_8.png", UriKind.Absolute)); break;
                    case 8: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_9.png", UriKind.Absolute)); break;
                    case 9: LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_10.png", UriKind.Absolute)); break;
                    case 10:LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_11.png", UriKind.Absolute)); break;
                    case 11:LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_12.png", UriKind.Absolute)); break;
                }
                Conuter++;
                return;
            }
            else if (ReadWriteThread.ThreadState == System.Threading.ThreadState.Aborted ||
ReadWriteThread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                // Reached when the thread is Aborted, the normal end because LoadProfileData
                // aborts its own thread, or Stopped. The timer stops first so this finishing
                // branch runs only once per load; any other thread state skips both branches and
                // only disables Apply and OK until a later tick.
                LIMG.Stop(); ShowDeviceSetting();
                Limg.Source = null;
                // The name length byte counts bytes of UTF-16 text, so half of it is the character
                // count. Example: P1L = 10 keeps the first 5 characters of the decoded name. A
                // length above 46, more than the 46 name bytes that are read, shows an empty name
                // instead.
                switch (NowProfile)
                {
                    case 0:
                        if (EEPROMAddress.P1L > 46)
                        { ProTextBox.Text = ""; }
                        else
                        { ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROMAddress.Profile1Name).Remove(EEPROMAddress.P1L / 2); }
                        // Two reports follow. The first uses the layout of WriteProfileData's
                        // writes, address 0x8C with the value 0x50 plus the profile index, whose
                        // low hex digit Window_Loaded reads back as the active profile; the second
                        // is a short report carrying NowProfile.
                        Functions.SetFeature(new byte[] { 0, 0xDE, 0x8c, 0x50, 0 }, Define.MouseDevice, 9);
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x07, NowProfile }, Define.MouseDevice, 9);
                        break;
                    case 1:
                        if (EEPROMAddress.P2L > 46)
                        { ProTextBox.Text = ""; }
                        else
                        { ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROMAddress.Profile2Name).Remove(EEPROMAddress.P2L / 2); }
                        Functions.SetFeature(new byte[] { 0, 0xDE, 0x8c, 0x51, 0 }, Define.MouseDevice, 9);
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x07, NowProfile }, Define.MouseDevice, 9);
                        break;
                    case 2:
                        if (EEPROMAddress.P3L > 46)
                        { ProTextBox.Text = ""; }
                        else
                        { ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROMAddress.Profile3Name).Remove(EEPROMAddress.P3L / 2); }
                        Functions.SetFeature(new byte[] { 0, 0xDE, 0x8c, 0x52, 0 }, Define.MouseDevice, 9);
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x07, NowProfile}, Define.MouseDevice, 9);
                        break;
                    case 3:
                        if (EEPROMAddress.P4L > 46)
                        { ProTextBox.Text = ""; }
                        else
                        { ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROMAddress.Profile4Name).Remove(EEPROMAddress.P4L / 2); }
                        Functions.SetFeature(new byte[] { 0, 0xDE, 0x8c, 0x53, 0 }, Define.MouseDevice, 9);
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x07, NowProfile }, Define.MouseDevice, 9);
                        break;
                    case 4:
                        if (EEPROMAddress.P5L > 46)
                        { ProTextBox.Text = ""; }
                        else
                        { ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROMAddress.Profile5Name).Remove(EEPROMAddress.P5L / 2); }
                        Functions.SetFeature(new byte[] { 0, 0xDE, 0x8c, 0x54, 0 }, Define.MouseDevice, 9);
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x07, NowProfile }, Define.MouseDevice, 9);
                        break;
                }
                #region Remove if the Profile file not equal to now show it.
                // Unlocks the panel that ReadP disabled and hides the loading picture.
                Limg.Visibility = Visibility.Hidden;
                MainG.IsEnabled = true; 
                // Same matching as in ListProfile: selects the file whose caption equals the name
                // just shown, lowering windowactive so that the selection does not write the file
                // back to the device, or clears the selection when none matches.
                for (int i = 0; ProfileList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)ProfileList.Items[i]).Content.ToString() == ProTextBox.Text.ToString())
                    {
                        windowactive = false;
                        ProfileList.SelectedIndex = i;
                        windowactive = true;
                        ApplyB.IsEnabled = false;
                        OKB.IsEnabled = false;
                        break;
                    }
                    else
                    {
                        if (ProfileList.Items.Count == i + 1)
                        {
                            ProfileList.SelectedIndex = -1;
                        }
                    }
                }
                #endregion
            }
            // Runs on every tick that does not find the reader running, the finishing one
            // included, so right after a load nothing is marked as pending.
            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
        }
        /// <summary>
        /// Shows a modal Warning dialog with the given title and text and returns the user's
        /// choice. An earlier pop-up is closed first; an exception from closing it is ignored and
        /// the new dialog is shown anyway.
        /// </summary>
        private bool ShowPopWindow(string Title, string Message)
        {
            if (PopWindow != null)
            {
                try
                {
                    PopWindow.Close();
                    PopWindow = null;
                }
                catch (SystemException)
                {
                }
                PopWindow = new Warning.Warning(Title, Message);
                PopWindow.ShowDialog();
            }
            else
            {
                PopWindow = new Warning.Warning(Title, Message);
                PopWindow.ShowDialog();
            }
            return PopWindow.DialogResult.Value;
        }
        /// <summary>
        /// Same steps as ShowPopWindow but with the WarningOneB dialog; the result again comes from
        /// its DialogResult.
        /// </summary>
        private bool ShowPopOneWindow(string Title, string Message)
        {
            if (PopWindow != null)
            {
                try
                {
                    PopWindow.Close();
                    PopWindow = null;
                }
                catch (SystemException)
                {
                }
                PopWindow = new WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            else
            {
                PopWindow = new WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            return PopWindow.DialogResult.Value;
        }
        /// <summary>
        /// Turns one button's stored assignment into its caption. Data1 is the kind of action and
        /// Data2 to Data4 its details. A kind with an empty case, or details with no matching case,
        /// gives an empty string; kinds above 21 give the Text023 caption.
        /// </summary>
        private string LoadKey(byte Data1, byte Data2, byte Data3, byte Data4, byte Data5, int ButtonNum)
        {
            string Result = "";
            switch (Data1)
            {
                case 0:      //問題
                    switch (Data2)
                    {
                        case 0: Result = MainPage.Language.Text007; break;
                        case 1: Result = MainPage.Language.Text008; break;
                    }
                    break;
                // Mouse buttons are single bits in Data2: 1, 2, 4, 8 or 16 each map to one
                // caption; a combination of bits, say 3, gives an empty caption.
                case 1:      //滑鼠按鍵
                    switch (Data2)
                    {
                        case 1: Result = MainPage.Language.Text001; break;
                        case 2: Result = MainPage.Language.Text002; break;
                        case 4: Result = MainPage.Language.Text003; break;                        
                        case 8: Result = MainPage.Language.Text005; break;
                        case 16: Result = MainPage.Language.Text006; break;
                    }
                    break;
                // Keyboard: Data2 of 0 means Data3 is a plain key code looked up with
                // Macro.GetKeyData, except 62, which has its own caption. A single bit 2^n in
                // Data2 instead selects the fixed code 112 + n, from 1 giving 112 to 128 giving
                // 119; Data2 = 4 with Data3 = 74 is a special caption. Mixed bits give an empty
                // caption.
                case 2:      //鍵盤按鍵
                    switch (Data2)
                    {
                        case 0:
                            if (Data3 == 62) { Result = MainPage.Language.Text225; }
                            else
                            {
                                Result = Macro.GetKeyData(Data3)[0];
                            }
                            break;
                        case 1: Result = Macro.GetKeyData(112)[0]; break;
                        case 2: Result = Macro.GetKeyData(113)[0]; break;
                        case 4:
                            if (Data3 == 74) { Result = MainPage.Language.Text224; }
                            else
                            {
                                Result = Macro.GetKeyData(114)[0];
                            }
                            break;
                        case 8: Result = Macro.GetKeyData(115)[0]; break;
                        case 16: Result = Macro.GetKeyData(116)[0]; break;
                        case 32: Result = Macro.GetKeyData(117)[0]; break;
                        case 64: Result = Macro.GetKeyData(118)[0]; break;
                        case 128: Result = Macro.GetKeyData(119)[0]; break;
                    }
                    break;
                // Multimedia: Data3 selects a group and Data2 the code within it; group 0 has five
                // captions, groups 1 and 2 one each, and anything else gives an empty caption.
                case 3:      //多媒體
                    switch (Data3)
                    {
                        case 0:
                            switch (Data2)
                            {
                                case 234: Result = MainPage.Language.Text009; break;
                                case 233: Result = MainPage.Language.Text010; break;
                                case 181: Result = MainPage.Language.Text218; break;
                                case 182: Result = MainPage.Language.Text219; break;
                                case 205: Result = MainPage.Language.Text217; break;
                            }
                            break;
                        case 1:
                            if (Data2 == 131)
                            {
                                Result = MainPage.Language.Text216;
                            }
                            break;
                        case 2:
                            if (Data2 == 35)
                            {
                                Result = MainPage.Language.Text215;
                            }
                            break;
                    }
                    break;
                case 4:      //手機按鍵(ICS)
                    break;
                case 5:      //選單
                    break;
                // Macro captions are not kept in the profile bytes; they come from
                // Functions.GetMacro keyed by NowProfile and ButtonNum, so NowProfile must already
                // name the shown profile when this runs.
                case 6:      //巨集
                    Result = Functions.GetMacro(NowProfile, ButtonNum)[0];
                    break;
                case 7:      //射速調整
                    break;
                case 8:      //後續
                    break;
                case 9:     //按鍵
                    Result = MainPage.Language.Text016;
                    break;
                case 10:    //FPS
                    Result = MainPage.Language.Text017;
                    break;
                case 11:    //無線藍芽
                    Result = MainPage.Language.Text018;
                    break;
                case 12:
                    break;
                case 13:     //本家
                    Result = MainPage.Language.Text021;
                    break;
                case 14:    //Lighting
                    break;
                case 15:    //Run Application
                    // Program assignments show item 1 of the Functions.VENTUSRunApp result for
                    // this profile and button, keyed by NowProfile like the macro case.
                    Result = Functions.VENTUSRunApp(NowProfile, ButtonNum,false)[1];
                    break;
                case 16:    //fw切換器
                    Result = MainPage.Language.Text019;
                    break;
                case 17:    //BitDPI new
                    break;
                case 18:    //Mouse Sensor Speed scenario 1 compatible
                    break;
                case 19:    //邏輯案件第二
                    break;
                case 20:    //BitDPI old
                    break;
                case 21:     //連收
                    Result = MainPage.Language.Text020;
                    break;
                // Kinds above 21 fall here. Kinds 4, 5, 7, 8, 12, 14 and 17 to 20 have their own
                // cases that leave the caption empty.
                default:
                    Result = MainPage.Language.Text023;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Runs on ReadWriteThread. For the shown profile it either reads the device or, when that
        /// profile's cache is already filled, copies the cache; either way the result is left in
        /// ProfileData, ProfileName and PL for LIMG_Tick to show. It uses only the shared
        /// EEPROMAddress buffers and the device, not the window's controls.
        /// </summary>
        private void LoadProfileData()
        {
            switch (NowProfile)
            {
                case 0:
                    // First visit: each byte costs one report naming its address and one reply,
                    // with the value at reply byte 2, so a profile takes 1 + 46 + 70 = 117 round
                    // trips.
                    if (EEPROMAddress.Profile1Data == null)
                    {
                        // The five name records start 64 apart: 15104, 15168, 15232, 15296, 15360.
                        // Each address goes out split, low byte at index 2 and high byte at index
                        // 4; 15104 = 59 × 256 + 0 sends 0 and 59.
                        int Address = 15104;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, Define.MouseDevice, 9);
                        byte[] recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
                        #region P1L&P1N
                        // The byte at the record's start is the name length in bytes; the next 46
                        // addresses hold the name, copied into the shared ProfileName and into
                        // this profile's own name array.
                        EEPROMAddress.P1L = recbuf[2];
                        EEPROMAddress.PL = recbuf[2];
                        byte[] Data = new byte[9];
                        for (int k = 1; k < 47; k++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + k) % 256), 0x00, (byte)((Address + k) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[k - 1] = Data[2];
                            EEPROMAddress.Profile1Name[k - 1] = Data[2];
                        }
                        #endregion
                        // Settings start at 256 for profile 1 and lie 80 apart for profiles 1 to 3
                        // (256, 336, 416); profiles 4 and 5 sit 16 further on (512, 592).
                        // WriteProfileData uses the same rule, 256 + 80n, adding 16 when n is 3 or
                        // more.
                        Address = 256;
                        #region P1D&P1M
                        // The cache gets ProfileData's full length, 78, but only its first 70
                        // bytes come from the device; the rest stay 0 in the cache, while
                        // ProfileData keeps whatever it held there before.
                        EEPROMAddress.Profile1Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Data[2];
                            EEPROMAddress.Profile1Data[i] = Data[2];
                        }
                        #endregion
                    }
                    else
                    {
                        // Cached: the whole cache and name are copied into the working buffers and
                        // PL takes the stored length, with no device traffic.
                        for (int i = 0; EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = EEPROMAddress.Profile1Data[i];
                        }
                        for (int i = 0; EEPROMAddress.Profile1Name.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = EEPROMAddress.Profile1Name[i];
                        }
                        EEPROMAddress.PL = EEPROMAddress.P1L;
                    }
                    break;
                case 1:
                    if (EEPROMAddress.Profile2Data == null)
                    {
                        int Address = 15168;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, Define.MouseDevice, 9);
                        byte[] recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
                        #region P2L&P2N
                        EEPROMAddress.P2L = recbuf[2];
                        EEPROMAddress.PL = recbuf[2];
                        byte[] Data = new byte[9];
                        for (int k = 1; k < 47; k++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + k) % 256), 0x00, (byte)((Address + k) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[k - 1] = Data[2];
                            EEPROMAddress.Profile2Name[k - 1] = Data[2];
                        }
                        #endregion
                        Address = 336;
                        #region P2D&P2M
                        EEPROMAddress.Profile2Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Data[2];
                            EEPROMAddress.Profile2Data[i] = Data[2];
                        }
                        #endregion
                    }
                    else
                    {
                        for (int i = 0; EEPROMAddress.Profile2Data.Length > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = EEPROMAddress.Profile2Data[i];
                        }
                        for (int i = 0; EEPROMAddress.Profile2Name.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = EEPROMAddress.Profile2Name[i];
                        }
                        EEPROMAddress.PL = EEPROMAddress.P2L;
                    }
                    break;
                case 2:
                    if (EEPROMAddress.Profile3Data == null)
                    {
                        int Address = 15232;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, Define.MouseDevice, 9);
                        byte[] recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
                        #region P3L&P3N
                        EEPROMAddress.P3L = recbuf[2];
                        EEPROMAddress.PL = recbuf[2];
                        byte[] Data = new byte[9];
                        for (int k = 1; k < 47; k++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + k) % 256), 0x00, (byte)((Address + k) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[k - 1] = Data[2];
                            EEPROMAddress.Profile3Name[k - 1] = Data[2];
                        }
                        #endregion
                        Address = 416;
                        #region P3D&P3M
                        EEPROMAddress.Profile3Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Data[2];
                            EEPROMAddress.Profile3Data[i] = Data[2];
                        }
                        #endregion
                    }
                    else
                    {
                        for (int i = 0; EEPROMAddress.Profile3Data.Length > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = EEPROMAddress.Profile3Data[i];
                        }
                        for (int i = 0; EEPROMAddress.Profile3Name.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = EEPROMAddress.Profile3Name[i];
                        }
                        EEPROMAddress.PL = EEPROMAddress.P3L;
                    }
                    break;
                case 3:
                    if (EEPROMAddress.Profile4Data == null)
                    {
                        int Address = 15296;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, Define.MouseDevice, 9);
                        byte[] recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
                        #region P4L&P4N
                        EEPROMAddress.P4L = recbuf[2];
                        EEPROMAddress.PL = recbuf[2];
                        byte[] Data = new byte[9];
                        for (int k = 1; k < 47; k++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + k) % 256), 0x00, (byte)((Address + k) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[k - 1] = Data[2];
                            EEPROMAddress.Profile4Name[k - 1] = Data[2];
                        }
                        #endregion
                        Address = 512;
                        #region P4D&P4M
                        EEPROMAddress.Profile4Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Data[2];
                            EEPROMAddress.Profile4Data[i] = Data[2];
                        }
                        #endregion
                    }
                    else
                    {
                        for (int i = 0; EEPROMAddress.Profile4Data.Length > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = EEPROMAddress.Profile4Data[i];
                        }
                        for (int i = 0; EEPROMAddress.Profile4Name.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = EEPROMAddress.Profile4Name[i];
                        }
                        EEPROMAddress.PL = EEPROMAddress.P4L;
                    }
                    break;
                case 4:
                    if (EEPROMAddress.Profile5Data == null)
                    {
                        int Address = 15360;
                        Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, Define.MouseDevice, 9);
                        byte[] recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
                        #region P5L&P5N
                        EEPROMAddress.P5L = recbuf[2];
                        EEPROMAddress.PL = recbuf[2];
                        byte[] Data = new byte[9];
                        for (int k = 1; k < 47; k++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + k) % 256), 0x00, (byte)((Address + k) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[k - 1] = Data[2];
                            EEPROMAddress.Profile5Name[k - 1] = Data[2];
                        }
                        #endregion
                        Address = 592;
                        #region P5D&P5M
                        EEPROMAddress.Profile5Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, Define.MouseDevice, 9);
                            Data = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Data[2];
                            EEPROMAddress.Profile5Data[i] = Data[2];
                        }
                        #endregion
                    }
                    else
                    {
                        for (int i = 0; EEPROMAddress.Profile5Data.Length > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = EEPROMAddress.Profile5Data[i];
                        }
                        for (int i = 0; EEPROMAddress.Profile5Name.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = EEPROMAddress.Profile5Name[i];
                        }
                        EEPROMAddress.PL = EEPROMAddress.P5L;
                    }
                    break;
            }
            // A short report goes out after either branch; then the thread aborts itself, and
            // LIMG_Tick treats the Aborted state as the sign that the buffers are complete.
            Functions.SetFeature(new byte[] { 0x00, 0xc4, 0x00, 0x00 }, Define.MouseDevice, 9);
            ReadWriteThread.Abort();
        }
        /// <summary>
        /// Frame counter for the loading animation; ReadP resets it to 0 and each tick that finds
        /// the reader running adds one.
        /// </summary>
        private int Conuter;
        #region -- Windows Handle --
        /// <summary>
        /// Message hook that Window_Loaded installs. Message 0xFFFF checks a profile radio chosen
        /// by wParam; WM_INPUT (0xFF) from the mouse can change the two low bits of settings byte 0
        /// or switch the profile. It returns IntPtr.Zero without setting handled, so the window
        /// still processes every message normally.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Window_Loaded stores this window's handle as the registry value VENTUSHandle. wParam
            // 0 to 4 checks Profile1B to Profile5B; other values only flash the wait cursor.
            if (Msg == 0xffff)
            {
                Cursor = Cursors.Wait;
                switch ((int)wParam)
                {
                    case 0: Profile1B.IsChecked = true; break;
                    case 1: Profile2B.IsChecked = true; break;
                    case 2: Profile3B.IsChecked = true; break;
                    case 3: Profile4B.IsChecked = true; break;
                    case 4: Profile5B.IsChecked = true; break;
                }
                Cursor = Cursors.Arrow;
            }
            if (Msg == 0xff)
            {
                // Functions.GetRawData turns the WM_INPUT lParam into arrays: element [0][2] is
                // used below as the device handle, [0][1] is compared with 2, and [3][0] holds the
                // value that is examined.
                ArrayList[] Result = Functions.GetRawData(lParam);
                int Key = 0;
                #region CheckHIDDevice
                uint BuffSize = 0;
                // The first GetRawInputDeviceInfo call, with RIDI_DEVICENAME (0x20000007) and no
                // buffer, only returns the needed size; the second fills the allocated block,
                // which is freed as soon as the name has been copied out.
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)Result[0][2], 0x20000007u, IntPtr.Zero, ref BuffSize);
                IntPtr pBuff = Marshal.AllocHGlobal((int)BuffSize);
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)Result[0][2], 0x20000007u, pBuff, ref BuffSize);
                string DeviceName = Marshal.PtrToStringAnsi(pBuff);
                Marshal.FreeHGlobal(pBuff);
                // Upper-cased so the test does not depend on the letter case of the device path;
                // only input from a device whose name holds both ids goes further.
                DeviceName=DeviceName.ToUpper();
                if (DeviceName.Contains("PID_1004") && DeviceName.Contains("VID_264A"))
                {
                    #endregion
                    Key = Convert.ToInt32(Result[0][1]);
                    if (Key == 2)
                    {
                        #region Get Data
                        // X10 pads the value to at least ten hex digits, so the characters at
                        // index 4 and 5 always exist. The last four digits pick the event, and the
                        // digit at index 4 or 5 carries its argument.
                        string GetValue = string.Format("{0:X10}", Result[3][0]);
                        #endregion
                        if (GetValue.Length > 4)
                        {
                            if (GetValue.Substring(GetValue.Length - 4, 4) == "02A4")
                            {
                                #region W1000RGBLighting
                                // Only the working buffer changes here; nothing is sent and Apply
                                // is not enabled, so the new bits reach the device and the file
                                // with the next save.
                                string WheelData = Convert.ToString(EEPROMAddress.ProfileData[0], 2);
                                #region Format Data
                                // Convert.ToString with base 2 drops leading zeros, so the string
                                // is padded to eight digits before its first six are kept.
                                if (WheelData.Length < 8)
                                {
                                    int Length = 0;
                                    while (WheelData.Length < 8)
                                    {
                                        WheelData = "0" + WheelData;
                                        Length++;
                                    }
                                }
                                #endregion
                                // The digit at index 5, 0 to 3, becomes the two low bits and the
                                // other six bits stay. Example: byte 0 = 0xB5 (10110101) and digit
                                // 2 give 101101 + 10 = 0xB6. A digit above 3 changes nothing.
                                switch (Convert.ToInt16(GetValue.Substring(5, 1), 16))
                                {
                                    case 0:
                                        EEPROMAddress.ProfileData[0] = Convert.ToByte(WheelData.Substring(0, 6) + "00", 2); break;
                                    case 1:
                                        EEPROMAddress.ProfileData[0] = Convert.ToByte(WheelData.Substring(0, 6) + "01", 2); break;
                                    case 2:
                                        EEPROMAddress.ProfileData[0] = Convert.ToByte(WheelData.Substring(0, 6) + "10", 2); break;
                                    case 3:
                                        EEPROMAddress.ProfileData[0] = Convert.ToByte(WheelData.Substring(0, 6) + "11", 2); break;
                                }
                                #endregion
                            }
                            else if (GetValue.Substring(GetValue.Length - 4, 4) == "01A4")
                            {
                                #region ChangeProfile
                                Cursor = Cursors.Wait;
                                // Define.NowProfile is set before the comparison, so when a radio
                                // is checked here, Profile1B_Checked finds NowProfile and
                                // Define.NowProfile different and takes its branch that follows
                                // the device instead of treating it as a click.
                                Define.NowProfile = Convert.ToByte(GetValue.Substring(4, 1), 16);
                                if (NowProfile != Define.NowProfile)
                                {
                                    switch (Define.NowProfile)
                                    {
                                        case 0: Profile1B.IsChecked = true; break;
                                        case 1: Profile2B.IsChecked = true; break;
                                        case 2: Profile3B.IsChecked = true; break;
                                        case 3: Profile4B.IsChecked = true; break;
                                        case 4: Profile5B.IsChecked = true; break;
                                    }
                                }
                                Cursor = Cursors.Arrow;
                                #endregion
                            }
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Reads the active profile and the enable flags from the device, sets the radios and check
        /// boxes, lists the profile files, then hooks WndProc, registers for raw input and stores
        /// the window handle in the registry.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Functions.SetFeature(new byte[] { 0x00, 0xdf, 0x8C, 0x00, 0x00 }, Define.MouseDevice, 9);
            byte[] recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
            // The active profile is the low hex digit of the byte at 0x8C. Example: 0x52 formats
            // as "52", digit 2, so Profile3B; the high digit is ignored.
            NowProfile = Convert.ToByte(string.Format("{0:X2}", recbuf[2]).Substring(1, 1), 16);

            Functions.SetFeature(new byte[] { 0x00, 0xdf, 0x8B, 0x00, 0x00 }, Define.MouseDevice, 9);
            recbuf = Functions.GetFeature(0, Define.MouseDevice, 9);
            // Enable flags at 0x8B as eight binary digits, profile k's flag at index 8 − k.
            // Example: 0x1D is 11101, padded to 00011101, which enables profiles 1, 3, 4 and 5 and
            // leaves 2 off; the three top bits are not used.
            ProfileOFF = Convert.ToString(recbuf[2], 2);
            int Length = 0;
            while (ProfileOFF.Length < 8)
            {
                ProfileOFF = "0" + ProfileOFF;
                Length++;
            }
            if (ProfileOFF.Substring(7, 1) == "1")
            {
                Profile1BT.IsChecked = true;
            }
            else
            {
                Profile1BT.IsChecked = false;
            }
            if (ProfileOFF.Substring(6, 1) == "1")
            {
                Profile2BT.IsChecked = true;
            }
            else
            {
                Profile2BT.IsChecked = false;
            }
            if (ProfileOFF.Substring(5, 1) == "1")
            {
                Profile3BT.IsChecked = true;
            }
            else
            {
                Profile3BT.IsChecked = false;
            }
            if (ProfileOFF.Substring(4, 1) == "1")
            {
                Profile4BT.IsChecked = true;
            }
            else
            {
                Profile4BT.IsChecked = false;
            }
            if (ProfileOFF.Substring(3, 1) == "1")
            {
                Profile5BT.IsChecked = true;
            }
            else
            {
                Profile5BT.IsChecked = false;
            }
            // switchProfile checks the radio for the profile just read, and ListProfile then
            // selects the file named in ProTextBox, if any.
            switchProfile();
            ListProfile();
            #region Register Device
            // The window handle exists only once the window is loaded, so the hook and the raw
            // input registration are done here rather than in the constructor.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            HwndSource.FromHwnd(hwnd).AddHook(new HwndSourceHook(WndProc));
            Functions.RegRawInput(hwnd);
            #endregion
            #region Write LinkToApp to Regedit
            // Creates the two parent keys if they are missing, then stores the window handle as
            // the value VENTUSHandle.
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("PridaRia");
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("PridaRia", true).CreateSubKey("GAMING MOUSE");
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("PridaRia", true).OpenSubKey("GAMING MOUSE", true).SetValue("VENTUSHandle", hwnd);
            #endregion
        }
        #endregion
        #region -- Form Event --
        /// <summary>
        /// Closes each child window that is still referenced; every Close is tried on its own with
        /// its errors ignored, so one failure does not stop the rest.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (BWindow != null)
                {
                    BWindow.Close();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (PopWindow != null)
                {
                    PopWindow.Close();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (LightWindow != null)
                {
                    LightWindow.Close();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (PerformaceWindow != null)
                {
                    PerformaceWindow.Close();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Close();
                }
            }
            catch (SystemException)
            {
            }
        }
        /// <summary>
        /// Marks the window active, which lets ProfileList_SelectionChanged load files again, and
        /// brings any open child window in front of it.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            windowactive = true;
            try
            {
                if (BWindow != null)
                {
                    BWindow.Activate();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (PopWindow != null)
                {
                    PopWindow.Activate();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (LightWindow != null)
                {
                    LightWindow.Activate();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (PerformaceWindow != null)
                {
                    PerformaceWindow.Activate();
                }
            }
            catch (SystemException)
            {
            }
            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Activate();
                }
            }
            catch (SystemException)
            {
            }
        }
        /// <summary>
        /// Keeps the pointer position for the drag test and copies the window's current position
        /// into Define on every move.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            #region Check Mouse Position
            WindowMouseXY = Mouse.GetPosition(this);
            Define.Top = Top;
            Define.Left = Left;
            #endregion
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region Form Move
            try
            {
                // Dragging starts only in the top strip, under y = 45 and left of x = 1048.
                // DragMove throws InvalidOperationException when the left button is no longer
                // down, and that is ignored.
                if (WindowMouseXY.X < 1048 && WindowMouseXY.Y < 45)
                {
                    DragMove();
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            #endregion
        }
        /// <summary>
        /// Marks the press as handled so the routed event stops bubbling and does not reach parent
        /// handlers, such as the window's drag handler.
        /// </summary>
        private void MouseDownHandle(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        #region Button
        /// <summary>
        /// Hover on a button label: lights the label and shows the line picture for that button;
        /// other senders only get the label picture.
        /// </summary>
        private void MButtonEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonON.png", UriKind.Absolute), Color1);
            if (((Label)sender).Name == "B1")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB1.png", UriKind.Absolute), Color1); }
            else if (((Label)sender).Name == "B2")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB2.png", UriKind.Absolute), Color1); }
            else if (((Label)sender).Name == "B3")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB3.png", UriKind.Absolute), Color1); }
            else if (((Label)sender).Name == "B4")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB5.png", UriKind.Absolute), Color1); }
            else if (((Label)sender).Name == "B5")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB4.png", UriKind.Absolute), Color1); }
            else if (((Label)sender).Name == "B6")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB6.png", UriKind.Absolute), Color1); }
            else if (((Label)sender).Name == "B7")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineB7.png", UriKind.Absolute), Color1); }
        }
        /// <summary>
        /// Restores the label picture and removes the line picture.
        /// </summary>
        private void MButtonLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonOFF.png", UriKind.Absolute), Color1);
            MouseLine.Background = null;
        }
        /// <summary>
        /// Opens the assignment dialog for the clicked button and, after it closes, follows any
        /// profile change, redraws and registers for raw input again.
        /// </summary>
        private void MButtomLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A button showing the Text001 caption holds mouse code 1 (type byte 1, data byte 1).
            // The nine checks count how many buttons hold exactly that; if this is the only one, a
            // notice is shown and the dialog does not open, so that assignment cannot be taken off
            // its last button.
            if (((Label)sender).Content.ToString() == MainPage.Language.Text001)
            {
                int count = 0;
                if (EEPROMAddress.ProfileData[14] == 1 && EEPROMAddress.ProfileData[25] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[15] == 1 && EEPROMAddress.ProfileData[29] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[16] == 1 && EEPROMAddress.ProfileData[33] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[17] == 1 && EEPROMAddress.ProfileData[37] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[18] == 1 && EEPROMAddress.ProfileData[41] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[19] == 1 && EEPROMAddress.ProfileData[45] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[20] == 1 && EEPROMAddress.ProfileData[49] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[21] == 1 && EEPROMAddress.ProfileData[53] == 1)
                {
                    count++;
                }
                if (EEPROMAddress.ProfileData[22] == 1 && EEPROMAddress.ProfileData[57] == 1)
                {
                    count++;
                }
                if (count == 1)
                {
                    ShowPopOneWindow(MainPage.Language.Text106, MainPage.Language.Text101);
                    return;
                }
            }
            // Label name to button index, 0 to 8 as in ShowDeviceSetting; an unknown name falls
            // back to 0.
            int i = 0;
            if (((Label)sender).Name == "B1")
            {
                i = 0;
            }
            else if (((Label)sender).Name == "B2")
            {
                i = 1;
            }
            else if (((Label)sender).Name == "B3")
            {
                i = 2;
            }
            else if (((Label)sender).Name == "B4")
            {
                i = 3;
            }
            else if (((Label)sender).Name == "B5")
            {
                i = 4;
            }
            else if (((Label)sender).Name == "B6")
            {
                i = 5;
            }
            else if (((Label)sender).Name == "B7")
            {
                i = 6;
            }
            else if (((Label)sender).Name == "WU")
            {
                i = 7;
            }
            else if (((Label)sender).Name == "WD")
            {
                i = 8;
            }
            // Any earlier dialog is closed and dropped, and a new one is built on the live
            // ProfileData array, not a copy.
            if (BWindow != null)
            {
                BWindow.Close();
                BWindow = null;
                BWindow = new ButtonAssBackGround(EEPROMAddress.ProfileData, i);
                BWindow.ShowDialog();
            }
            else
            {
                BWindow = new ButtonAssBackGround(EEPROMAddress.ProfileData, i);
                BWindow.ShowDialog();
            }
            // A false result leaves Apply and OK as they were, so edits that were already pending
            // stay pending.
            if (BWindow.DialogResult.Value)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }
            // If Define.NowProfile changed while the dialog was open, its radio is checked before
            // NowProfile is updated, so the radio handling still sees the two values differ and
            // reloads.
            if (NowProfile != Define.NowProfile)
            {
                switch (Define.NowProfile)
                {
                    case 0: Profile1B.IsChecked = true; break;
                    case 1: Profile2B.IsChecked = true; break;
                    case 2: Profile3B.IsChecked = true; break;
                    case 3: Profile4B.IsChecked = true; break;
                    case 4: Profile5B.IsChecked = true; break;
                }
                NowProfile = Define.NowProfile;
            }
            ShowDeviceSetting();
            // Raw input is registered to this window again after the dialog, so WM_INPUT keeps
            // arriving in WndProc.
            Functions.RegRawInput(new WindowInteropHelper(this).Handle);
        }
        /// <summary>
        /// Wheel labels use their own pictures; the line picture is shown only when the sender is
        /// WU itself.
        /// </summary>
        private void WU_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLUON.png", UriKind.Absolute), Color1);
            if (((Label)sender).Name == "WU")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineUp.png", UriKind.Absolute), Color1); }
        }
        private void WU_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLUOFF.png", UriKind.Absolute), Color1);
            MouseLine.Background = null;
        }
        private void WD_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLDON.png", UriKind.Absolute), Color1);
            if (((Label)sender).Name == "WD")
            { LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUS/VENTUSMButtonLineDown.png", UriKind.Absolute), Color1); }
        }
        private void WD_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLDOFF.png", UriKind.Absolute), Color1);
            MouseLine.Background = null;
        }
        #endregion
        #region Window Title
        /// <summary>
        /// Shared hover handler for the title-bar labels, picking the picture by the sender's name;
        /// the leave handler below restores the OFF pictures the same way.
        /// </summary>
        private void CloseB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label L = (Label)sender;
            if (L.Name == "CloseB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "HelpB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/HelpON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "WebB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/WebON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "RestoreB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/RestoreON.png", UriKind.Absolute), Color1);
            }
        }
        private void CloseB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label L = (Label)sender;
            if (L.Name == "CloseB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "HelpB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/HelpOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "WebB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/WebOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "RestoreB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/RestoreOFF.png", UriKind.Absolute), Color1);
            }
        }
        /// <summary>
        /// Shared hover handler for the file-bar labels, picking the picture by the sender's name.
        /// </summary>
        private void FileB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label L = (Label)sender;
            if (L.Name == "FileB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/FileOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "DeleteB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/deleteON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "CopyB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/copyON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "ImportB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/importON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "ExportB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/exportON.png", UriKind.Absolute), Color1);
            }
        }
        private void FileB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label L = (Label)sender;
            if (L.Name == "FileB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/FileON.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "DeleteB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/deleteOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "CopyB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/copyOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "ImportB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/importOFF.png", UriKind.Absolute), Color1);
            }
            else if (L.Name == "ExportB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/exportOFF.png", UriKind.Absolute), Color1);
            }
        }
        private void PerformaceB_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/PerformaceON.png", UriKind.Absolute), Color1);
        }
        private void PerformaceB_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/PerformaceOFF.png", UriKind.Absolute), Color1);

        }
        #endregion
        #region Profile
        /// <summary>
        /// Shared by the enable check boxes and the Apply, Cancel and OK labels: a check box lights
        /// its profile radio, the other three light themselves. The two if chains are separate, so
        /// a sender matches at most one name in each.
        /// </summary>
        private void Profile1BT_MouseEnter(object sender, MouseEventArgs e)
        {
            Control C = (Control)sender;
            if (C.Name == "Profile1BT")
            {
                LabelSet.BackGround(Profile1B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile2BT")
            {
                LabelSet.BackGround(Profile2B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile3BT")
            {
                LabelSet.BackGround(Profile3B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile4BT")
            {
                LabelSet.BackGround(Profile4B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile5BT")
            {
                LabelSet.BackGround(Profile5B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            if (C.Name == "ApplyB")
            {
                LabelSet.BackGround(ApplyB, new Uri("pack://application:,,,/Resources/VENTUSX/MainApplyON.png", UriKind.Absolute), Color1);
            }
            else if (C.Name == "CancelB")
            {
                LabelSet.BackGround(CancelB, new Uri("pack://application:,,,/Resources/VENTUSX/MainCancelON.png", UriKind.Absolute), Color1);
            }
            else if (C.Name == "OKB")
            {
                LabelSet.BackGround(OKB, new Uri("pack://application:,,,/Resources/VENTUSX/MainOKON.png", UriKind.Absolute), Color1);
            }
        }
        private void Profile1BT_MouseLeave(object sender, MouseEventArgs e)
        {
            Control C = (Control)sender;
            if (C.Name == "Profile1BT")
            {
                LabelSet.BackGround(Profile1B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile2BT")
            {
                LabelSet.BackGround(Profile2B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile3BT")
            {
                LabelSet.BackGround(Profile3B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile4BT")
            {
                LabelSet.BackGround(Profile4B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (C.Name == "Profile5BT")
            {
                LabelSet.BackGround(Profile5B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }

            if (C.Name == "ApplyB")
            {
                LabelSet.BackGround(ApplyB, new Uri("pack://application:,,,/Resources/VENTUSX/MainApplyOFF.png", UriKind.Absolute), Color1);
            }
            else if (C.Name == "CancelB")
            {
                LabelSet.BackGround(CancelB, new Uri("pack://application:,,,/Resources/VENTUSX/MainCancelOFF.png", UriKind.Absolute), Color1);
            }
            else if (C.Name == "OKB")
            {
                LabelSet.BackGround(OKB, new Uri("pack://application:,,,/Resources/VENTUSX/MainOKOFF.png", UriKind.Absolute), Color1);
            }
        }
        #endregion
        #region -- Controls --
        /// <summary>
        /// Hides instead of closing, so the window, its message hook and its raw input registration
        /// stay in place.
        /// </summary>
        private void CloseB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Hide();
        }
        /// <summary>
        /// Starts a fresh LoadProfileData run and locks the panel until LIMG_Tick unlocks it; every
        /// caller starts LIMG right after.
        /// </summary>
        private void ReadP()
        {
            // Restarts the animation at its first frame.
            Conuter = 0;
            // Only one reader thread at a time: an earlier one is waited for before a new read
            // starts, so it never stops with a profile's cache half filled.
            if (ReadWriteThread != null)
            {
                ReadWriteThread.Join();
                ReadWriteThread = null;
            }
            // A new Thread object each time, since a thread that has ended cannot be started
            // again.
            ReadWriteThread = new System.Threading.Thread(LoadProfileData);
            ReadWriteThread.Start();
            // MainG is disabled so no edit can change the shared buffers while the worker fills
            // them; LIMG_Tick enables it again.
            MainG.IsEnabled = false;
            Limg.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Handles a profile radio being checked, by a click, by code here or after a device event.
        /// With no pending edits it switches: a click loads the clicked profile if it is enabled,
        /// and a device change follows Define.NowProfile. With pending edits it asks first, and on
        /// a true answer checks the old radio again.
        /// </summary>
        private void Profile1B_Checked(object sender, RoutedEventArgs e)
        {
            if (ApplyB.IsEnabled == false)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // 5 is the marker set further down when a switch is turned back: the old radio is
                // checked again, and this run re-enables Apply, so the edits stay pending, and
                // restores NowProfile from Define.NowProfile without reading the device.
                if (NowProfile == 5)        //當未知時
                {
                    ApplyB.IsEnabled = true;
                    NowProfile = Define.NowProfile;
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
                else
                {
                    // Equal values mean a click: Define.NowProfile is set to the clicked radio's
                    // profile, if its enable box is checked, and that profile is loaded. A
                    // disabled profile's radio reaches the final else, which reloads the current
                    // profile, and the switch below checks its radio again.
                    if (NowProfile == Define.NowProfile)
                    {
                        byte ProfileNum = 0;
                        if (((RadioButton)sender).Name == "Profile1B" && (bool)Profile1BT.IsChecked)
                        {
                            ProfileNum = 0;
                            Define.NowProfile = 0;      //Set Now Profile
                            NowProfile = ProfileNum;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile2B" && (bool)Profile2BT.IsChecked)
                        {
                            ProfileNum = 1;
                            Define.NowProfile = 1;      //Set Now Profile
                            NowProfile = ProfileNum;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile3B" && (bool)Profile3BT.IsChecked)
                        {
                            ProfileNum = 2;
                            Define.NowProfile = 2;      //Set Now Profile
                            NowProfile = ProfileNum;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile4B" && (bool)Profile4BT.IsChecked)
                        {
                            ProfileNum = 3;
                            Define.NowProfile = 3;      //Set Now Profile
                            NowProfile = ProfileNum;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile5B" && (bool)Profile5BT.IsChecked)
                        {
                            ProfileNum = 4;
                            Define.NowProfile = 4;      //Set Now Profile
                            NowProfile = ProfileNum;
                            ReadP();
                            LIMG.Start();
                        }
                        else
                        {
                            ReadP();
                            LIMG.Start();
                        }
                    }
                    else
                    {
                        // The values differ when WndProc or a dialog has already set
                        // Define.NowProfile; the window follows it and reloads.
                        NowProfile = Define.NowProfile;
                        ReadP();
                        LIMG.Start();
                    }
                    // Puts the check on NowProfile's radio; after a click on a disabled profile
                    // this moves it back.
                    switch (NowProfile)
                    {
                        case 0: Profile1B.IsChecked = true; break;
                        case 1: Profile2B.IsChecked = true; break;
                        case 2: Profile3B.IsChecked = true; break;
                        case 3: Profile4B.IsChecked = true; break;
                        case 4: Profile5B.IsChecked = true; break;
                    }
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
            }
            else
            {
                // Pending edits: on a true answer Apply is disabled and NowProfile set to the
                // marker 5 before the old radio is checked, so the nested run takes the marker
                // branch above. On a false answer nothing is undone here.
                if (ShowPopOneWindow(MainPage.Language.Text106, MainPage.Language.Text100))
                {
                    ApplyB.IsEnabled = false;
                    switch (NowProfile)
                    {
                        case 0: NowProfile = 5; Profile1B.IsChecked = true; break;
                        case 1: NowProfile = 5; Profile2B.IsChecked = true; break;
                        case 2: NowProfile = 5; Profile3B.IsChecked = true; break;
                        case 3: NowProfile = 5; Profile4B.IsChecked = true; break;
                        case 4: NowProfile = 5; Profile5B.IsChecked = true; break;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the working profile everywhere: in its cache slot, in the file image written to
        /// the selected .pf file, or to ProTextBox's name when nothing is selected, and in 70 bytes
        /// of device memory. Callers pass a label as sender; OKB also hides the window.
        /// </summary>
        private void WriteProfileData(object sender, bool savemacro)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // The cache for NowProfile must already exist, as LoadProfileData creates it on the
            // first visit. NowProfile 5 matches none of these blocks and copies nothing.
            if (NowProfile == 0)
            {
                for (int i = 0; EEPROMAddress.ProfileData.Length > i; i++)
                {
                    EEPROMAddress.Profile1Data[i] = EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 1)
            {
                for (int i = 0; EEPROMAddress.ProfileData.Length > i; i++)
                {
                    EEPROMAddress.Profile2Data[i] = EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 2)
            {
                for (int i = 0; EEPROMAddress.ProfileData.Length > i; i++)
                {
                    EEPROMAddress.Profile3Data[i] = EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 3)
            {
                for (int i = 0; EEPROMAddress.ProfileData.Length > i; i++)
                {
                    EEPROMAddress.Profile4Data[i] = EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 4)
            {
                for (int i = 0; EEPROMAddress.ProfileData.Length > i; i++)
                {
                    EEPROMAddress.Profile5Data[i] = EEPROMAddress.ProfileData[i];
                }
            }
            {
                //Set all profile data to file.
                #region WriteFile
                for (int i = 6; 78 > i; i++)
                {
                    // File bytes 6 to 77 take settings bytes 0 to 71; bytes 78 to 86 keep what the
                    // buffer already holds, zero since the constructor.
                    ProfileAllData[i] = EEPROMAddress.ProfileData[i - 6];
                }
                // Length and name are stored twice, at 87/88 and at 134/135, the same layout that
                // NewFile and SaveProfileName write.
                ProfileAllData[87] = EEPROMAddress.PL;
                ProfileAllData[134] = EEPROMAddress.PL;
                for (int i = 88; 134 > i; i++)
                {
                    ProfileAllData[i] = EEPROMAddress.ProfileName[i - 88];
                }
                for (int i = 135; 181 > i; i++)
                {
                    ProfileAllData[i] = EEPROMAddress.ProfileName[i - 135];
                }
                #endregion
                // The button dialogs keep what each button is given in the current profile's macros.
                byte[][] Macros = Enumerable.Range(0, 9).Select(b => MainPage.Functions.ProfileMacro(NowProfile, b)).ToArray();
                // Macro k goes to 181 + 292k; the subtraction turns the file index back into 0 for
                // each block. Example: k = 1 covers 473 to 764, and 473 − 181 − 292 = 0.
                for (int i = 181; 473 > i; i++)
                {
                    ProfileAllData[i] = Macros[0][i - 181];
                }
                for (int i = 473; 765 > i; i++)
                {
                    ProfileAllData[i] = Macros[1][i - 181 - 292];
                }
                for (int i = 765; 1057 > i; i++)
                {
                    ProfileAllData[i] = Macros[2][i - 181 - 584];
                }
                for (int i = 1057; 1349 > i; i++)
                {
                    ProfileAllData[i] = Macros[3][i - 181 - 876];
                }
                for (int i = 1349; 1641 > i; i++)
                {
                    ProfileAllData[i] = Macros[4][i - 181 - 1168];
                }
                for (int i = 1641; 1933 > i; i++)
                {
                    ProfileAllData[i] = Macros[5][i - 181 - 1460];
                }
                for (int i = 1933; 2225 > i; i++)
                {
                    ProfileAllData[i] = Macros[6][i - 181 - 1752];
                }
                for (int i = 2225; 2517 > i; i++)
                {
                    ProfileAllData[i] = Macros[7][i - 181 - 2044];
                }
                for (int i = 2517; 2809 > i; i++)
                {
                    ProfileAllData[i] = Macros[8][i - 181 - 2336];
                }
                // With no selected entry the file is named from ProTextBox, and created if new;
                // otherwise the selected entry's caption names it.
                if (ProfileList.SelectedIndex < 0)
                {
                    File.WriteAllBytes(ProfileFolder + ProTextBox.Text + ".pf", ProfileAllData);
                }
                else
                {
                    File.WriteAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).Content + ".pf", ProfileAllData);
                }
            }
            // All three branches send the same 70 bytes, one report each, with the address low
            // byte at index 2, the value at index 3 and the high byte at index 4; only OKB then
            // hides the window. Profiles 1 to 3 start at 256 + 80n, so NowProfile 2 writes 416 to
            // 485.
            if (((Label)sender).Name == "ApplyB")
            {
                if (NowProfile < 3)
                {
                    for (int i = 256 + 80 * NowProfile; 256 + 80 * NowProfile + 70 > i; i++)
                    {
                        Functions.SetFeature(new byte[] { 0, 222, (byte)(i % 256), EEPROMAddress.ProfileData[i - (256 + 80 * NowProfile)], (byte)(i / 256) }, Define.MouseDevice, 9);
                    }
                }
                else
                {
                    // From profile 4 on, 16 is added. Example: NowProfile 3 starts at 256 + 240 +
                    // 16 = 512, and NowProfile 4 writes 592 to 661, the addresses LoadProfileData
                    // reads.
                    for (int i = 256 + 80 * NowProfile + 16; 256 + 80 * NowProfile + 16 + 70 > i; i++)
                    {
                        Functions.SetFeature(new byte[] { 0, 222, (byte)(i % 256), EEPROMAddress.ProfileData[i - (256 + 80 * NowProfile + 16)], (byte)(i / 256) }, Define.MouseDevice, 9);
                    }
                }
            }
            else if (((Label)sender).Name == "OKB")
            {
                if (NowProfile < 3)
                {
                    for (int i = 256 + 80 * NowProfile; 256 + 80 * NowProfile + 70 > i; i++)
                    {
                        Functions.SetFeature(new byte[] { 0, 222, (byte)(i % 256), EEPROMAddress.ProfileData[i - (256 + 80 * NowProfile)], (byte)(i / 256) }, Define.MouseDevice, 9);
                    }
                }
                else
                {
                    for (int i = 256 + 80 * NowProfile + 16; 256 + 80 * NowProfile + 16 + 70 > i; i++)
                    {
                        Functions.SetFeature(new byte[] { 0, 222, (byte)(i % 256), EEPROMAddress.ProfileData[i - (256 + 80 * NowProfile + 16)], (byte)(i / 256) }, Define.MouseDevice, 9);
                    }
                }
                Hide();
            }
            else
            {
                if (NowProfile < 3)
                {
                    for (int i = 256 + 80 * NowProfile; 256 + 80 * NowProfile + 70 > i; i++)
                    {
                        Functions.SetFeature(new byte[] { 0, 222, (byte)(i % 256), EEPROMAddress.ProfileData[i - (256 + 80 * NowProfile)], (byte)(i / 256) }, Define.MouseDevice, 9);
                    }
                }
                else
                {
                    for (int i = 256 + 80 * NowProfile + 16; 256 + 80 * NowProfile + 16 + 70 > i; i++)
                    {
                        Functions.SetFeature(new byte[] { 0, 222, (byte)(i % 256), EEPROMAddress.ProfileData[i - (256 + 80 * NowProfile + 16)], (byte)(i / 256) }, Define.MouseDevice, 9);
                    }
                }
            }
            // After the writes a short report goes out, the list is rebuilt so a newly created
            // file appears, and Apply and OK are disabled because nothing is pending any more.
            Functions.SetFeature(new byte[] { 0, 0xc4, 0x00 }, Define.MouseDevice, 9);
            ListProfile();
            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Passing ApplyB as sender selects the branch that writes without hiding the window.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WriteProfileData(sender, false);
        }
        /// <summary>
        /// Shared by the Normal and Battle radios. Battle, once confirmed, sets bytes 11 and 13 to
        /// 48 and sends each; Normal turns 48 back to 32 in byte 11 and to 16 in byte 13. Each
        /// report names the byte by its own index, 0x0B or 0x0D, followed by its new value.
        /// </summary>
        private void BattleB_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).Name == "BattleB")        //Battle
            {
                // Already in Battle (both at 48), nothing is asked or sent. A refused prompt
                // checks Normal, which runs this handler's Normal branch.
                if (EEPROMAddress.ProfileData[11] != 48 || EEPROMAddress.ProfileData[13] != 48)
                {
                    if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text098))
                    {
                        EEPROMAddress.ProfileData[11] = 48;
                        EEPROMAddress.ProfileData[13] = 48;
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x0f, 0x00, 0x0B, EEPROMAddress.ProfileData[11] }, Define.MouseDevice, 9);
                        Functions.SetFeature(new byte[] { 0, 0xc4, 0x0f, 0x00, 0x0D, EEPROMAddress.ProfileData[13] }, Define.MouseDevice, 9);
                    }
                    else
                    {
                        NormalB.IsChecked = true;
                    }
                }
            }
            else if (((RadioButton)sender).Name == "NormalB")   //Normal
            {
                // Byte 13 at 16 and byte 11 at 32 are sent again unchanged, and other values are
                // left alone. Example: 48/48 becomes byte 11 = 32 and byte 13 = 16, which
                // ShowDeviceSetting shows as Normal.
                if (EEPROMAddress.ProfileData[13] == 16 || EEPROMAddress.ProfileData[13] == 48)
                {
                    EEPROMAddress.ProfileData[13] = 16;
                    Functions.SetFeature(new byte[] { 0, 0xc4, 0x0f, 0x00, 0x0D, EEPROMAddress.ProfileData[13] }, Define.MouseDevice, 9);
                }
                if (EEPROMAddress.ProfileData[11] == 32 || EEPROMAddress.ProfileData[11] == 48)
                {
                    EEPROMAddress.ProfileData[11] = 32;
                    Functions.SetFeature(new byte[] { 0, 0xc4, 0x0f, 0x00, 0x0B, EEPROMAddress.ProfileData[11] }, Define.MouseDevice, 9);
                }
            }
            // Sent in every case, even after a refused prompt, and Apply and OK are then enabled
            // in every case too.
            Functions.SetFeature(new byte[] { 0, 0xc4, 0x03, 0x03, 0x03 }, Define.MouseDevice, 9);
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;

        }
        /// <summary>
        /// Opens the light dialog on the live ProfileData, redraws on a true result, follows any
        /// profile change and then enables Apply and OK on a true result. If closing the earlier
        /// window or showing the new one throws, the catch builds and shows a fresh one.
        /// </summary>
        private void LightOptionB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (LightWindow != null)
                {
                    LightWindow.Close();
                    LightWindow = null;
                    LightWindow = new LightOption(EEPROMAddress.ProfileData);
                    LightWindow.ShowDialog();
                    if (LightWindow.DialogResult == true)
                    {
                        ShowDeviceSetting();
                    }
                }
                else
                {
                    LightWindow = null;
                    LightWindow = new LightOption(EEPROMAddress.ProfileData);
                    LightWindow.ShowDialog();
                    if (LightWindow.DialogResult == true)
                    {
                        ShowDeviceSetting();
                    }
                }
            }
            catch (SystemException)
            {
                LightWindow = null;
                LightWindow = new LightOption(EEPROMAddress.ProfileData);
                LightWindow.ShowDialog();
                if (LightWindow.DialogResult == true)
                {
                    ShowDeviceSetting();
                }
            }
            if (NowProfile != Define.NowProfile)
            {
                switch (Define.NowProfile)
                {
                    case 0: Profile1B.IsChecked = true; break;
                    case 1: Profile2B.IsChecked = true; break;
                    case 2: Profile3B.IsChecked = true; break;
                    case 3: Profile4B.IsChecked = true; break;
                    case 4: Profile5B.IsChecked = true; break;
                }
                NowProfile = Define.NowProfile;
            }
            if (LightWindow.DialogResult == true)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }
            Functions.RegRawInput(new WindowInteropHelper(this).Handle);
        }
        /// <summary>
        /// Define.NowProfile is set to the shown profile before the dialog opens; afterwards any
        /// difference is followed as in the other dialogs, and a true result enables Apply and OK.
        /// </summary>
        private void PerformaceB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Define.NowProfile = NowProfile;
            try
            {
                if (PerformaceWindow != null)
                {
                    PerformaceWindow.Close();
                    PerformaceWindow = null;
                    PerformaceWindow = new Performace(EEPROMAddress.ProfileData);
                    PerformaceWindow.ShowDialog();
                }
                else
                {
                    PerformaceWindow = null;
                    PerformaceWindow = new Performace(EEPROMAddress.ProfileData);
                    PerformaceWindow.ShowDialog();
                }
            }
            catch (SystemException)
            {
                PerformaceWindow = null;
                PerformaceWindow = new Performace(EEPROMAddress.ProfileData);
                PerformaceWindow.ShowDialog();
            }
            if (NowProfile != Define.NowProfile)
            {
                switch (Define.NowProfile)
                {
                    case 0: Profile1B.IsChecked = true; break;
                    case 1: Profile2B.IsChecked = true; break;
                    case 2: Profile3B.IsChecked = true; break;
                    case 3: Profile4B.IsChecked = true; break;
                    case 4: Profile5B.IsChecked = true; break;
                }
                NowProfile = Define.NowProfile;
            }
            if (PerformaceWindow.DialogResult == true)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }
            Functions.RegRawInput(new WindowInteropHelper(this).Handle);
        }
        /// <summary>
        /// Enables one profile: sets its digit in ProfileOFF, sends the byte to address 139 (0x8B,
        /// where Window_Loaded reads it) and re-asserts the shown profile. Example: 00011101 with
        /// Profile2BT checked becomes 00011111, sent as 31.
        /// </summary>
        private void Profile1BT_Checked(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            Control C = (Control)sender;
            if (C.Name == "Profile1BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 7) + "1";
            }
            else if (C.Name == "Profile2BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 6) + "1" + ProfileOFF.Substring(7, 1);
            }
            else if (C.Name == "Profile3BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 5) + "1" + ProfileOFF.Substring(6, 2);
            }
            else if (C.Name == "Profile4BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 4) + "1" + ProfileOFF.Substring(5, 3);
            }
            else if (C.Name == "Profile5BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 3) + "1" + ProfileOFF.Substring(4, 4);
            }
            // The flag byte goes in the write layout, address low at index 2, value at index 3,
            // high at index 4; the short report after it is the one LoadProfileData sends at its
            // end.
            Functions.SetFeature(new byte[] { 0, 222, 139, Convert.ToByte(ProfileOFF, 2), 0 }, Define.MouseDevice, 9);
            Functions.SetFeature(new byte[] { 0, 0xc4, 0x00, 0x00 }, Define.MouseDevice, 9);
            // switchProfile only re-checks the current radio; it does not switch to the profile
            // just enabled.
            switchProfile();
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Disables one profile unless it is the last one enabled, and moves the shown profile off
        /// it if it was the one disabled.
        /// </summary>
        private void Profile1BT_Unchecked(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            CheckBox C = (CheckBox)sender;
            // Counts enabled profiles before clearing: taking the 1s out of the five flag digits
            // leaves more than 3 characters only when at most one is set. Example: 00000100 gives
            // 00100, then 0000, length 4, so the box is checked again and nothing is cleared here.
            if (ProfileOFF.Substring(3, 5).Replace("1", "").Length > 3)
            {
                C.IsChecked = true;
            }
            else
            {
                {
                    if (C.Name == "Profile1BT")
                    {
                        ProfileOFF = ProfileOFF.Substring(0, 7) + "0";
                    }
                    else if (C.Name == "Profile2BT")
                    {
                        ProfileOFF = ProfileOFF.Substring(0, 6) + "0" + ProfileOFF.Substring(7, 1);
                    }
                    else if (C.Name == "Profile3BT")
                    {
                        ProfileOFF = ProfileOFF.Substring(0, 5) + "0" + ProfileOFF.Substring(6, 2);
                    }
                    else if (C.Name == "Profile4BT")
                    {
                        ProfileOFF = ProfileOFF.Substring(0, 4) + "0" + ProfileOFF.Substring(5, 3);
                    }
                    else if (C.Name == "Profile5BT")
                    {
                        ProfileOFF = ProfileOFF.Substring(0, 3) + "0" + ProfileOFF.Substring(4, 4);
                    }
                }
                // If the shown profile was just disabled, the first still-enabled profile in the
                // order 1 to 5 is checked, which starts a switch to it.
                if (Profile1BT.IsChecked == false && NowProfile == 0)
                {
                    if (Profile2BT.IsChecked == true)
                    {
                        Profile2B.IsChecked = true;
                    }
                    else if (Profile3BT.IsChecked == true)
                    {
                        Profile3B.IsChecked = true;
                    }
                    else if (Profile4BT.IsChecked == true)
                    {
                        Profile4B.IsChecked = true;
                    }
                    else if (Profile5BT.IsChecked == true)
                    {
                        Profile5B.IsChecked = true;
                    }
                }
                else if (Profile2BT.IsChecked == false && NowProfile == 1)
                {
                    if (Profile1BT.IsChecked == true)
                    {
                        Profile1B.IsChecked = true;
                    }
                    else if (Profile3BT.IsChecked == true)
                    {
                        Profile3B.IsChecked = true;
                    }
                    else if (Profile4BT.IsChecked == true)
                    {
                        Profile4B.IsChecked = true;
                    }
                    else if (Profile5BT.IsChecked == true)
                    {
                        Profile5B.IsChecked = true;
                    }
                }
                else if (Profile3BT.IsChecked == false && NowProfile == 2)
                {
                    if (Profile1BT.IsChecked == true)
                    {
                        Profile1B.IsChecked = true;
                    }
                    else if (Profile2BT.IsChecked == true)
                    {
                        Profile2B.IsChecked = true;
                    }
                    else if (Profile4BT.IsChecked == true)
                    {
                        Profile4B.IsChecked = true;
                    }
                    else if (Profile5BT.IsChecked == true)
                    {
                        Profile5B.IsChecked = true;
                    }
                }
                else if (Profile4BT.IsChecked == false && NowProfile == 3)
                {
                    if (Profile1BT.IsChecked == true)
                    {
                        Profile1B.IsChecked = true;
                    }
                    else if (Profile2BT.IsChecked == true)
                    {
                        Profile2B.IsChecked = true;
                    }
                    else if (Profile3BT.IsChecked == true)
                    {
                        Profile3B.IsChecked = true;
                    }
                    else if (Profile5BT.IsChecked == true)
                    {
                        Profile5B.IsChecked = true;
                    }
                }
                else if (Profile5BT.IsChecked == false && NowProfile == 4)
                {
                    if (Profile1BT.IsChecked == true)
                    {
                        Profile1B.IsChecked = true;
                    }
                    else if (Profile2BT.IsChecked == true)
                    {
                        Profile2B.IsChecked = true;
                    }
                    else if (Profile3BT.IsChecked == true)
                    {
                        Profile3B.IsChecked = true;
                    }
                    else if (Profile4BT.IsChecked == true)
                    {
                        Profile4B.IsChecked = true;
                    }
                }
                // Sent after any radio change, with the cleared digit.
                Functions.SetFeature(new byte[] { 0, 222, 139, Convert.ToByte(ProfileOFF, 2), 0 }, Define.MouseDevice, 9);
                Functions.SetFeature(new byte[] { 0, 0xc4, 0x00, 0x00 }, Define.MouseDevice, 9);
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Opens a help page under the application's start-up folder with its default handler; any
        /// failure, such as a missing file, is ignored.
        /// </summary>
        private void HelpB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\VENTUS X\\Help\\QIG_en.html");
            }
            catch (SystemException)
            {
            }
        }
        /// <summary>
        /// Opens a fixed web address with the system's default handler.
        /// </summary>
        private void WebB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://mouse-portal.example/");
        }
        /// <summary>
        /// After confirmation, overwrites all 78 settings bytes of the shown profile with the
        /// VENTUSRestore template in both the working buffer and the cache, then saves through
        /// WriteProfileData with ApplyB as sender, so the file and the device are written without
        /// hiding the window.
        /// </summary>
        private void RestoreB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text099))
            {
                Cursor = Cursors.Wait;
                switch (NowProfile)
                {
                    case 0:
                        for (int i = 0; 78 > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = Properties.Resources.VENTUSRestore[i];
                            EEPROMAddress.Profile1Data[i] = EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 1:
                        for (int i = 0; 78 > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = Properties.Resources.VENTUSRestore[i];
                            EEPROMAddress.Profile2Data[i] = EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 2:
                        for (int i = 0; 78 > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = Properties.Resources.VENTUSRestore[i];
                            EEPROMAddress.Profile3Data[i] = EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 3:
                        for (int i = 0; 78 > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = Properties.Resources.VENTUSRestore[i];
                            EEPROMAddress.Profile4Data[i] = EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 4:
                        for (int i = 0; 78 > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = Properties.Resources.VENTUSRestore[i];
                            EEPROMAddress.Profile5Data[i] = EEPROMAddress.ProfileData[i];
                        }
                        break;
                }
                WriteProfileData(ApplyB, false);
                // A second short report after the one WriteProfileData sent, then the window is
                // redrawn from the restored bytes.
                Functions.SetFeature(new byte[] { 0, 0xc4, 0x00 }, Define.MouseDevice, 9);
                ShowDeviceSetting();
                Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Lets the user pick a program link for the shown profile and stores it as
        /// Profile{n}LinkName in the model key, after creating the key path one level at a time.
        /// </summary>
        private void LinkToPB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            #region Write LinkToApp to Regedit
            Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.CreateSubKey("PridaRia");
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.CreateSubKey("GAMING MOUSE");
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.OpenSubKey("GAMING MOUSE", true);
            R = R.CreateSubKey(ModelName);
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.OpenSubKey("GAMING MOUSE", true);
            R = R.OpenSubKey(ModelName, true);
            #endregion
            // Item 2 of the returned array is the stored value; an empty string is stored as it
            // is.
            string[] File = WinFormControls.SelectLinkFile(true);
            switch (NowProfile)
            {
                case 0: R.SetValue("Profile0LinkName", File[2]); break;
                case 1: R.SetValue("Profile1LinkName", File[2]); break;
                case 2: R.SetValue("Profile2LinkName", File[2]); break;
                case 3: R.SetValue("Profile3LinkName", File[2]); break;
                case 4: R.SetValue("Profile4LinkName", File[2]); break;
            }
            // The box is set to the opposite state first so the final assignment is always a
            // change and raises Checked or Unchecked, which writes Profile{n}LinkON. An empty
            // result ends unchecked, anything else checked.
            if (File[2] == "")
            {
                LinkB.IsChecked = true;
                LinkB.IsChecked = false;
            }
            else
            {
                LinkB.IsChecked = false;
                LinkB.IsChecked = true;
            }
        }
        /// <summary>
        /// Copies the selected profile's file to a path the user picks, overwriting it. The dialog
        /// is shown before the selection is checked, and with nothing selected the method returns
        /// without copying. A cancelled dialog leaves FileName empty, so nothing is copied; copy
        /// errors are ignored.
        /// </summary>
        private void ExportB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog F = new Microsoft.Win32.SaveFileDialog();
            F.FileName = "";
            F.InitialDirectory = ProfileFolder;
            F.Filter = "Profile File(*.Pf)|*.pf";
            F.ShowDialog();

            ComboBoxItem PathComboBoxItem = new ComboBoxItem();
            if (ProfileList.Items.Count > 0 && ProfileList.SelectedIndex > -1)
            {
                PathComboBoxItem = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
            }
            else
            {
                PathComboBoxItem = null;
                return;
            }

            if (F.FileName != string.Empty)
            {
                try
                {
                    // The ToolTip holds the full, uncut name, so it rebuilds the real path.
                    File.Copy(ProfileFolder + PathComboBoxItem.ToolTip.ToString() + ".pf", F.FileName, true);
                }
                catch (SystemException)
                {
                }
            }
            PathComboBoxItem = null;
        }
        /// <summary>
        /// Copies a chosen .pf file into ProfileFolder under its own file name, replacing any file
        /// of that name, then rebuilds the list; copy errors are ignored and the list is rebuilt
        /// even after a cancel.
        /// </summary>
        private void ImportB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog F = new Microsoft.Win32.OpenFileDialog();
            F.FileName = "";
            F.InitialDirectory = ProfileFolder;
            F.Filter = "Profile File(*.Pf)|*.pf";
            F.ShowDialog();
            if (F.FileName != string.Empty)
            {
                try
                {
                    File.Copy(F.FileName, ProfileFolder + F.SafeFileName, true);
                }
                catch (SystemException)
                {
                }
            }
            ListProfile();
        }
        /// <summary>
        /// Copies FileExtension + SFileN, a path given without and then with its extension, to the
        /// first free name FileExtension_N.pf, trying N upward from FileCount by recursion.
        /// Example: with Game_1.pf present, Game.pf is copied to Game_2.pf. File.Copy throws if the
        /// source is missing.
        /// </summary>
        private void CopyFile(string FileExtension, int FileCount, string SFileN)
        {
            if (File.Exists(FileExtension + "_" + FileCount + SFileN) == true)
            {
                FileCount++;
                CopyFile(FileExtension, FileCount, ".pf");
            }
            else
            {
                File.Copy(FileExtension + SFileN, FileExtension + "_" + FileCount + SFileN);
            }
        }
        /// <summary>
        /// Duplicates the selected profile file. The name is cut at its first underscore so copies
        /// of a copy number from the same base: Game_1 gives Game, copied to the next free
        /// Game_N.pf. With no underscore Remove(-1) throws, and a missing base makes File.Copy
        /// throw; the catch then copies the full name, so Game gives Game_1.pf.
        /// </summary>
        private void CopyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ProfileList.Items.Count > 0 && ProfileList.SelectedIndex > -1)
            {
                ComboBoxItem Path = new ComboBoxItem();
                Path = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
                try
                {
                    CopyFile(ProfileFolder + Path.ToolTip.ToString().Remove(Path.ToolTip.ToString().IndexOf("_")), 1, ".pf");
                }
                catch (SystemException)
                {
                    CopyFile(ProfileFolder + Path.ToolTip, 1, ".pf");
                }
                ListProfile();
                Path = null;
            }
        }
        /// <summary>
        /// Deletes the selected file only while more than one entry is listed, so the last profile
        /// file cannot be removed here. Afterwards entry 0 is selected in every case; when that
        /// changes the selection, ProfileList_SelectionChanged loads it if windowactive is true.
        /// </summary>
        private void DeleteB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ProfileList.Items.Count > 1 && ProfileList.SelectedIndex > -1)
            {
                ComboBoxItem Path = new ComboBoxItem();
                Path = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
                // The path comes from the ToolTip, the full name, so a shortened caption still
                // finds the right file.
                File.Delete(ProfileFolder + Path.ToolTip + ".pf");
                ListProfile();
                Path = null;
            }
            ProfileList.SelectedIndex = 0;
        }
        /// <summary>
        /// Suffix counter shared by NewFile calls. It carries over between clicks and is reset to 1
        /// only when a name with the suffix "01" is created.
        /// </summary>
        private int filecount = 1;
        /// <summary>
        /// Writes a new file from a template, naming it FileName + FileCount + FileExtension in
        /// FileFolder and putting that name into the template's two name slots. FileMode.CreateNew
        /// throws IOException when the name exists; the catch then retries with a two-digit suffix
        /// from filecount, up to 99, and after that stops without writing. The template array
        /// itself is changed.
        /// </summary>
        private void NewFile(string FileExtension, byte[] File, string FileFolder, string FileName, string FileCount)
        {
            try
            {
                System.IO.FileStream GetMFileStream = new FileStream(FileFolder + "\\" + FileName + FileCount + FileExtension, FileMode.CreateNew);
                // Runs only after the file was created, so filecount is reset only when the "01"
                // name itself was free.
                if (FileCount == "01")
                {
                    filecount = 1;
                }
                using (BinaryWriter GetM = new BinaryWriter(GetMFileStream))
                {
                    byte[] FName = System.Text.Encoding.Unicode.GetBytes(FileName + FileCount);
                    byte[] FNameLength = new byte[47];
                    FNameLength[0] = (byte)(FName.Length * 2);
                    for (int i = 1; FName.Length + 1 > i; i++)
                    {
                        FNameLength[i] = FName[i - 1];
                    }
                    // The same 46 bytes, length byte first and name after it, go into both name
                    // slots, from 87 and from 134.
                    for (int i = 0; 46 > i; i++)
                    {
                        File[i + 134] = FNameLength[i];
                        File[i + 87] = FNameLength[i];
                    }
                    for (int i = 0; File.Length > i; i++)
                    {
                        GetM.BaseStream.WriteByte(File[i]);
                    }
                    GetM.Close();
                }
                GetMFileStream.Dispose();
            }
            catch (System.IO.IOException)
            {
                // A first try without suffix moves to the current filecount; a failed numbered try
                // adds one first. Example: with filecount 1, a taken Default.pf leads to
                // Default01.pf; if that is taken too, filecount becomes 2 and Default02.pf is
                // tried.
                if (FileCount == "")
                {
                    NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                }
                else
                {
                    filecount++;
                    if (filecount < 100)
                    {
                        NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                    }
                }
            }
        }
        /// <summary>
        /// Creates a new Profile#NN.pf from the default template, starting at 01, and lists it;
        /// NewFile decides which number is used.
        /// </summary>
        private void FileB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Cursor = Cursors.Wait;
            NewFile(".pf", Properties.Resources.VENTUSDefauleProfile, ProfileFolder, "Profile#", "01");
            ListProfile();
            Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// When e is "Return", stores ProTextBox's text as the shown profile's name: in the shared
        /// and per-profile name arrays, in the selected file, which is then renamed, and on the
        /// device as one 78-byte report. Any other key name does nothing.
        /// </summary>
        private void SaveProfileName(object sender, string e)
        {
            if (e == "Return")
            {
                Cursor = Cursors.Wait;
                byte[] FName = System.Text.Encoding.Unicode.GetBytes(ProTextBox.Text);
                // Fresh zeroed 46-byte arrays replace the old ones, so the unused tail of the name
                // is zero. ProTextBox_TextChanged keeps the text to 14 characters, 28 bytes, which
                // fits.
                EEPROMAddress.ProfileName = new byte[46];
                byte[] AllD = new byte[78];
                switch (NowProfile)
                {
                    case 0:
                        // The length is stored in bytes, two per character, and LIMG_Tick halves
                        // it back. Example: "Game" gives 8.
                        EEPROMAddress.P1L = (byte)(ProTextBox.Text.Length * 2);
                        AllD[4] = EEPROMAddress.P1L;
                        EEPROMAddress.Profile1Name = new byte[46];
                        for (int i = 0; FName.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = FName[i];
                            EEPROMAddress.Profile1Name[i] = FName[i];
                        }
                        break;
                    case 1:
                        EEPROMAddress.P2L = (byte)(ProTextBox.Text.Length * 2);
                        AllD[4] = EEPROMAddress.P2L;
                        EEPROMAddress.Profile2Name = new byte[46];
                        for (int i = 0; FName.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = FName[i];
                            EEPROMAddress.Profile2Name[i] = FName[i];
                        }
                        break;
                    case 2:
                        EEPROMAddress.P3L = (byte)(ProTextBox.Text.Length * 2);
                        AllD[4] = EEPROMAddress.P3L;
                        EEPROMAddress.Profile3Name = new byte[46];
                        for (int i = 0; FName.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = FName[i];
                            EEPROMAddress.Profile3Name[i] = FName[i];
                        }
                        break;
                    case 3:
                        EEPROMAddress.P4L = (byte)(ProTextBox.Text.Length * 2);
                        AllD[4] = EEPROMAddress.P4L;
                        EEPROMAddress.Profile4Name = new byte[46];
                        for (int i = 0; FName.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = FName[i];
                            EEPROMAddress.Profile4Name[i] = FName[i];
                        }
                        break;
                    case 4:
                        EEPROMAddress.P5L = (byte)(ProTextBox.Text.Length * 2);
                        AllD[4] = EEPROMAddress.P5L;
                        EEPROMAddress.Profile5Name = new byte[46];
                        for (int i = 0; FName.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = FName[i];
                            EEPROMAddress.Profile5Name[i] = FName[i];
                        }
                        break;
                }
                EEPROMAddress.PL = AllD[4];
                if (ProfileList.SelectedIndex > -1)
                {
                    // The selected file gets the new name in both name copies (length at 87 and
                    // 134, bytes from 88 and 135) and is then moved to the new file name.
                    // When another file already has that name, File.Move throws IOException and
                    // the file keeps its own.
                    byte[] Data = File.ReadAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip + ".pf");
                    #region WriteFile
                    Data[87] = EEPROMAddress.PL;
                    Data[134] = EEPROMAddress.PL;
                    for (int i = 0; 46 > i; i++)
                    {
                        Data[i + 135] = EEPROMAddress.ProfileName[i];
                        Data[i + 88] = EEPROMAddress.ProfileName[i];
                    }

                    #endregion
                    File.WriteAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip + ".pf", Data);
                    try
                    {
                        File.Move(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip + ".pf", ProfileFolder + ProTextBox.Text + ".pf");
                    }
                    catch (IOException)
                    {
                    }
                }
                // Report bytes 5 to 50 take the name; bytes 51 to 77 stay zero.
                for (int i = 0; i < 46; i++)
                {
                    AllD[i + 5] = EEPROMAddress.ProfileName[i];
                }
                // Report layout: bytes 0 and 1 fixed, 2 the profile, 3 a checksum, 4 the length,
                // then the name.
                AllD[0] = 0x06;
                AllD[1] = 0x1A;
                AllD[2] = NowProfile;
                // The checksum makes bytes 3 to 77 add up to 0 modulo 256: the sum of bytes 4 to
                // 77 wraps in a byte and is replaced by 256 minus it, unless it is 0. Example:
                // name "AB" is 41 00 42 00 with length 4, so the sum is 4 + 65 + 66 = 135 and the
                // checksum is 121.
                Byte CheckSum = 0;
                for (int i = 4; i < 78; i++)
                {
                    CheckSum += AllD[i];
                }
                if (Convert.ToInt16(CheckSum) != 0)
                {
                    CheckSum = Convert.ToByte(0xff - CheckSum + 1);
                }
                AllD[3] = Convert.ToByte(CheckSum);

                // The short report naming the profile goes first, then the whole 78-byte block
                // through Functions.HIDSetFeature.
                Functions.SetFeature(new byte[] { 0, 0xc4, 0x0c, NowProfile, 0x03 }, Define.MouseDevice, 9);
                Functions.HIDSetFeature(AllD, Define.HIDDevice, Define.MouseDevice, 78, 0, 1, 78);
                // The list is rebuilt, since the file may have been renamed, and the entry with
                // the new name is selected without loading it.
                ListProfile();
                for (int i = 0; ProfileList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)ProfileList.Items[i]).Content.ToString() == ProTextBox.Text.ToString())
                    {
                        windowactive = false;
                        ProfileList.SelectedIndex = i;
                        windowactive = true;
                        Cursor = Cursors.Arrow;
                        break;
                    }
                    else
                    {
                        if (ProfileList.Items.Count == i + 1)
                        {
                            ProfileList.SelectedIndex = -1;
                        }
                    }
                }
                Cursor = Cursors.Arrow;
            }

        }
        /// <summary>
        /// Passes every key on by its name; only "Return" leads to saving.
        /// </summary>
        private void ProTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            SaveProfileName(sender, e.Key.ToString());
        }
        /// <summary>
        /// Keeps the name usable as a file name: removes characters Windows forbids in file names,
        /// one kind per run, and cuts the text to 14 characters. Assigning Text raises this handler
        /// again, so each nested run removes the next forbidden kind. Example: "a:b*c" loses ":"
        /// and then "*" in the nested run.
        /// </summary>
        private void ProTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox PTxtB = (TextBox)sender;
            if (PTxtB.Text.Contains("\\"))
            {
                PTxtB.Text = PTxtB.Text.Replace("\\", "");
            }
            else if (PTxtB.Text.Contains("/"))
            {
                PTxtB.Text = PTxtB.Text.Replace("/", "");
            }
            else if (PTxtB.Text.Contains(":"))
            {
                PTxtB.Text = PTxtB.Text.Replace(":", "");
            }
            else if (PTxtB.Text.Contains("*"))
            {
                PTxtB.Text = PTxtB.Text.Replace("*", "");
            }
            else if (PTxtB.Text.Contains("?"))
            {
                PTxtB.Text = PTxtB.Text.Replace("?", "");
            }
            else if (PTxtB.Text.Contains(@""""))
            {
                char chr = '"';
                PTxtB.Text = PTxtB.Text.Replace(chr.ToString(), "");
            }
            else if (PTxtB.Text.Contains("<"))
            {
                PTxtB.Text = PTxtB.Text.Replace("<", "");
            }
            else if (PTxtB.Text.Contains(">"))
            {
                PTxtB.Text = PTxtB.Text.Replace(">", "");
            }
            else if (PTxtB.Text.Contains("|"))
            {
                PTxtB.Text = PTxtB.Text.Replace("|", "");
            }
            // Fifteen or more characters are cut to the first 14; at two bytes a character that
            // fits well inside the 46-byte name slot.
            if (PTxtB.Text.Length >= 15)
            {
                PTxtB.Text = PTxtB.Text.Substring(0, 14);
            }
            PTxtB.Select(PTxtB.Text.Length, 0);
        }
        /// <summary>
        /// Shows the chosen file's name and, when windowactive is true, loads the file into the
        /// device: settings, name and nine macros go into the working buffers and the shown
        /// profile's caches, then WriteProfileData writes them out and SaveProfileName sends the
        /// name.
        /// </summary>
        private void ProfileList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // A cleared selection, index -1, only restores the cursor.
            if (ProfileList.SelectedIndex > -1)
            {
                ProfileList.ToolTip = ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).Content;
                // Setting the text box runs ProTextBox_TextChanged, so the name is filtered and
                // cut to 14 characters. The file is read under the entry's full name, its ToolTip.
                ProTextBox.Text = ProfileList.ToolTip.ToString();
                ProTextBox.ToolTip = ProfileList.ToolTip.ToString();
                if (windowactive == true)
                {
                    // File offsets follow WriteProfileData's layout: settings from 6, name from
                    // 88, macros from 181 in 292-byte blocks. A file shorter than 2809 bytes makes
                    // these copies throw.
                    byte[] ProfileData = File.ReadAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip + ".pf");
                    #region WriteToEEPROMDataBuff
                    // All 78 settings bytes come from file offsets 6 to 83.
                    for (int i = 0; EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROMAddress.ProfileData[i] = ProfileData[6 + i];
                    }
                    for (int i = 0; EEPROMAddress.ProfileName.Length > i; i++)
                    {
                        EEPROMAddress.ProfileName[i] = ProfileData[88 + i];
                    }
                    for (int i = 181; 473 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro1[i - 181] = ProfileData[i];
                    }
                    for (int i = 473; 765 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro2[i - 181 - 292] = ProfileData[i];
                    }
                    for (int i = 765; 1057 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro3[i - 181 - 584] = ProfileData[i];
                    }
                    for (int i = 1057; 1349 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro4[i - 181 - 876] = ProfileData[i];
                    }
                    for (int i = 1349; 1641 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro5[i - 181 - 1168] = ProfileData[i];
                    }
                    for (int i = 1641; 1933 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro6[i - 181 - 1460] = ProfileData[i];
                    }
                    for (int i = 1933; 2225 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro7[i - 181 - 1752] = ProfileData[i];
                    }
                    for (int i = 2225; 2517 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro8[i - 181 - 2044] = ProfileData[i];
                    }
                    for (int i = 2517; 2809 > i; i++)
                    {
                        EEPROMAddress.ProfileMacro9[i - 181 - 2336] = ProfileData[i];
                    }
                    // The same data goes into the shown profile's own caches, so a later switch
                    // back finds it without a device read; the settings cache for that profile
                    // must already exist.
                    switch (NowProfile)
                    {
                        case 0:
                            for (int i = 0; EEPROMAddress.Profile1Data.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Data[i] = ProfileData[6 + i];
                            }
                            // The name length comes from offset 87; the second copy at 134 is not
                            // read.
                            EEPROMAddress.P1L = ProfileData[87];
                            for (int i = 0; EEPROMAddress.Profile1Name.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Name[i] = ProfileData[88 + i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro1[i] = EEPROMAddress.ProfileMacro1[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro2[i] = EEPROMAddress.ProfileMacro2[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro3[i] = EEPROMAddress.ProfileMacro3[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro4[i] = EEPROMAddress.ProfileMacro4[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro5[i] = EEPROMAddress.ProfileMacro5[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro6[i] = EEPROMAddress.ProfileMacro6[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro7[i] = EEPROMAddress.ProfileMacro7[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro8[i] = EEPROMAddress.ProfileMacro8[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROMAddress.Profile1Macro9[i] = EEPROMAddress.ProfileMacro9[i];
                            }
                            break;
                        case 1:
                            for (int i = 0; EEPROMAddress.Profile2Data.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Data[i] = ProfileData[6 + i];
                            }
                            EEPROMAddress.P2L = ProfileData[87];
                            for (int i = 0; EEPROMAddress.Profile2Name.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Name[i] = ProfileData[88 + i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro1[i] = EEPROMAddress.ProfileMacro1[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro2[i] = EEPROMAddress.ProfileMacro2[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro3[i] = EEPROMAddress.ProfileMacro3[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro4[i] = EEPROMAddress.ProfileMacro4[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro5[i] = EEPROMAddress.ProfileMacro5[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro6[i] = EEPROMAddress.ProfileMacro6[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro7[i] = EEPROMAddress.ProfileMacro7[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro8[i] = EEPROMAddress.ProfileMacro8[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROMAddress.Profile2Macro9[i] = EEPROMAddress.ProfileMacro9[i];
                            }
                            break;
                        case 2:
                            for (int i = 0; EEPROMAddress.Profile3Data.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Data[i] = ProfileData[6 + i];
                            }
                            EEPROMAddress.P3L = ProfileData[87];
                            for (int i = 0; EEPROMAddress.Profile3Name.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Name[i] = ProfileData[88 + i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro1[i] = EEPROMAddress.ProfileMacro1[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro2[i] = EEPROMAddress.ProfileMacro2[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro3[i] = EEPROMAddress.ProfileMacro3[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro4[i] = EEPROMAddress.ProfileMacro4[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro5[i] = EEPROMAddress.ProfileMacro5[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro6[i] = EEPROMAddress.ProfileMacro6[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro7[i] = EEPROMAddress.ProfileMacro7[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro8[i] = EEPROMAddress.ProfileMacro8[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROMAddress.Profile3Macro9[i] = EEPROMAddress.ProfileMacro9[i];
                            }
                            break;
                        case 3:
                            for (int i = 0; EEPROMAddress.Profile4Data.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Data[i] = ProfileData[6 + i];
                            }
                            EEPROMAddress.P4L = ProfileData[87];
                            for (int i = 0; EEPROMAddress.Profile4Name.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Name[i] = ProfileData[88 + i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro1[i] = EEPROMAddress.ProfileMacro1[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro2[i] = EEPROMAddress.ProfileMacro2[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro3[i] = EEPROMAddress.ProfileMacro3[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro4[i] = EEPROMAddress.ProfileMacro4[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro5[i] = EEPROMAddress.ProfileMacro5[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro6[i] = EEPROMAddress.ProfileMacro6[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro7[i] = EEPROMAddress.ProfileMacro7[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro8[i] = EEPROMAddress.ProfileMacro8[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROMAddress.Profile4Macro9[i] = EEPROMAddress.ProfileMacro9[i];
                            }
                            break;
                        case 4:
                            for (int i = 0; EEPROMAddress.Profile5Data.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Data[i] = ProfileData[6 + i];
                            }
                            EEPROMAddress.P5L = ProfileData[87];
                            for (int i = 0; EEPROMAddress.Profile5Name.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Name[i] = ProfileData[88 + i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro1[i] = EEPROMAddress.ProfileMacro1[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro2[i] = EEPROMAddress.ProfileMacro2[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro3[i] = EEPROMAddress.ProfileMacro3[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro4[i] = EEPROMAddress.ProfileMacro4[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro5[i] = EEPROMAddress.ProfileMacro5[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro6[i] = EEPROMAddress.ProfileMacro6[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro7[i] = EEPROMAddress.ProfileMacro7[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro8[i] = EEPROMAddress.ProfileMacro8[i];
                            }
                            for (int i = 0; EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROMAddress.Profile5Macro9[i] = EEPROMAddress.ProfileMacro9[i];
                            }
                            break;
                    }
                    #endregion
                    // Writes the loaded data to the device and back to the selected file through
                    // the Apply path, then sends the name as if Enter had been pressed.
                    WriteProfileData(ApplyB, true);
                    SaveProfileName(ProTextBox, "Return");
                    // A short report follows the one WriteProfileData sent, then the window is
                    // redrawn from the loaded settings.
                    Functions.SetFeature(new byte[] { 0, 0xc4, 0x00 }, Define.MouseDevice, 9);
                    ShowDeviceSetting();
                }
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        private void MacroP_MouseEnter(object sender, MouseEventArgs e)
        {
            MacroP.Foreground = Brushes.Red;
        }
        private void MacroP_MouseLeave(object sender, MouseEventArgs e)
        {
            MacroP.Foreground = Brushes.White;
        }
        /// <summary>
        /// Opens the macro editor modally, replacing any earlier instance; the link stays red until
        /// the pointer leaves it.
        /// </summary>
        private void MacroP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MacroP.Foreground = Brushes.Red;

            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Close();
                    MacroWindow = null;
                    MacroWindow = new MacroPage();
                    MacroWindow.ShowDialog();
                }
                else
                {
                    MacroWindow = null;
                    MacroWindow = new MacroPage();
                    MacroWindow.ShowDialog();
                }
            }
            catch (SystemException)
            {
                MacroWindow = null;
                MacroWindow = new MacroPage();
                MacroWindow.ShowDialog();
            }
        }
        /// <summary>
        /// Stores TRUE in Profile{n}LinkON for the shown profile, the exact text ShowDeviceSetting
        /// looks for, after creating the key path level by level; the marker profile 5 writes
        /// nothing.
        /// </summary>
        private void LinkB_Checked(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.CreateSubKey("PridaRia");
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.CreateSubKey("GAMING MOUSE");
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.OpenSubKey("GAMING MOUSE", true);
            R = R.CreateSubKey(ModelName);
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.OpenSubKey("GAMING MOUSE", true);
            R = R.OpenSubKey(ModelName, true);
            switch (NowProfile)
            {
                case 0:
                    R.SetValue("Profile0LinkON", "TRUE"); break;
                case 1:
                    R.SetValue("Profile1LinkON", "TRUE"); break;
                case 2:
                    R.SetValue("Profile2LinkON", "TRUE"); break;
                case 3:
                    R.SetValue("Profile3LinkON", "TRUE"); break;
                case 4:
                    R.SetValue("Profile4LinkON", "TRUE"); break;
            }
        }
        /// <summary>
        /// Stores FALSE for the shown profile; ShowDeviceSetting treats anything other than TRUE as
        /// off.
        /// </summary>
        private void LinkB_Unchecked(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.CreateSubKey("PridaRia");
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.CreateSubKey("GAMING MOUSE");
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.OpenSubKey("GAMING MOUSE", true);
            R = R.CreateSubKey(ModelName);
            R = Microsoft.Win32.Registry.CurrentUser;
            R = R.OpenSubKey("Software", true);
            R = R.OpenSubKey("PridaRia", true);
            R = R.OpenSubKey("GAMING MOUSE", true);
            R = R.OpenSubKey(ModelName, true);
            switch (NowProfile)
            {
                case 0:
                    R.SetValue("Profile0LinkON", "FALSE"); break;
                case 1:
                    R.SetValue("Profile1LinkON", "FALSE"); break;
                case 2:
                    R.SetValue("Profile2LinkON", "FALSE"); break;
                case 3:
                    R.SetValue("Profile3LinkON", "FALSE"); break;
                case 4:
                    R.SetValue("Profile4LinkON", "FALSE"); break;
            }
        }
        #endregion
        #endregion
    }

}
