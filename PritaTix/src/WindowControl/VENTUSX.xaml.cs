/*
 * Runs the settings window for a mouse with five hardware profiles. At start it reads the active
 * profile and the profile-enable bitmask through feature reports. It keeps a working ProfileData
 * buffer and per-profile caches in the shared EEPROM.EEPROMAddress store, and shows each button's
 * assignment from 5-byte slots in that buffer. Edits made here or in the modal child dialogs
 * change the working buffer; WriteProfileData then copies it to the cache, writes a 2101-byte .pf
 * image to the profile folder and sends checksummed reports to the device. Picking a .pf file in
 * the list loads it into the active profile and sends it at once. The raw-input hook follows
 * profile and setting values that the device reports by itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PritaTix.Properties;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using System.Windows.Interop;

using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using MessageBox = System.Windows.Forms.MessageBox;

namespace PritaTix.WindowControl
{
    /// <summary>
    /// Interaction logic for VENTUSX.xaml
    /// </summary>
    public partial class VENTUSX : Window
    {
        /// <summary>
        /// Index 0-4 of the profile this window shows, kept in step with
        /// MainPage.Define.NowProfile. Profile1B_Checked sets it to 5 for a moment as a marker
        /// while it puts back a refused profile switch, so code that reads it should expect that
        /// value.
        /// </summary>
        int NowProfile;
        /// <summary>
        /// Gate for ProfileList_SelectionChanged: the file load there runs only while this is true.
        /// Code that sets SelectedIndex itself clears the flag first and sets it again afterwards,
        /// so the list can follow the loaded name without reading a file. Window_Activated and a
        /// successful name match set it to true.
        /// </summary>
        bool windowactive = false;
        /// <summary>
        /// Image of one .pf file. Bytes 0-5 are a fixed header set in the constructor, 6-66 hold
        /// profile bytes 4-64, 87 and 134 each hold the name length, 88-133 and 135-180 each hold a
        /// 46-byte copy of the name, and 181-2100 hold eight 240-byte macros (181 + 8 × 240 =
        /// 2101).
        /// </summary>
        byte[] ProfileAllData;
        /// <summary>
        /// These five fields hold the modal child windows. Before a new one is shown, the older
        /// instance is closed and the field replaced. Window_Closing closes whichever are still
        /// set, and Window_Activated brings them forward.
        /// </summary>
        Window BWindow = null;
        Window PopWindow = null;
        Window LightWindow = null;
        Window PerformaceWindow = null;
        Window MacroWindow = null;
        /// <summary>
        /// Last pointer position relative to the window, updated on every move. The drag handler
        /// reads it to decide whether a press lies in the top strip.
        /// </summary>
        Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed to the LabelSet.BackGround calls that take a colour argument.
        /// </summary>
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        #region Storage
        /// <summary>
        /// Profile-enable mask as an 8-character binary string. Character 7, the least significant
        /// bit, belongs to profile 1 and character 3 to profile 5. Edits rebuild the string around
        /// one character and Convert.ToByte(..., 2) turns it back into the byte that is sent.
        /// </summary>
        string ProfileOFF = "";
        /// <summary>
        /// Both folders sit under the user's Documents folder and end in a backslash, so a name
        /// plus ".pf" can be appended directly. The constructor creates both folders.
        /// </summary>
        String MacroFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + 
                                                    "\\PridaRia\\GAMING MOUSE\\VENTUSX\\Macro\\";
        String ProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + 
                                                    "\\PridaRia\\GAMING MOUSE\\VENTUSX\\Profile\\";
        #endregion
        /// <summary>
        /// Sets captions and tooltips from the active MainPage.Language strings. It runs once, from
        /// the constructor. ShowDeviceSetting sets the profile, enable-box and Apply/Cancel/OK
        /// tooltips again on each refresh.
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
        /// Name of the last registry subkey under which the per-profile link values are stored. The
        /// link handlers and ShowDeviceSetting use it.
        /// </summary>
        private string ModelName = "VENTUSX";
        

        #region Local
        /*
         * Constructor
         */
        public VENTUSX()
        {
            InitializeComponent();

            // A shared command-delay value is set before the first feature report below goes out.
            MainPage.Define.CommandDelay = 12;
            PathUIString();

            // The image is allocated once per window and reused by each save. Only the six header
            // bytes are fixed here; WriteProfileData fills the data, name and macro ranges each
            // time it runs.
            ProfileAllData = new byte[2101];
            ProfileAllData[0] = 109;
            ProfileAllData[1] = 41;
            ProfileAllData[2] = 176;
            ProfileAllData[3] = 119;
            ProfileAllData[4] = 41;
            ProfileAllData[5] = 33;

            // Eight 240-byte working macro buffers in slot order B1-B6, WU, WD. WriteProfileData
            // sends ProfileMacroN for a slot whose type byte is 6, and a list load fills them from
            // the file.
            EEPROM.EEPROMAddress.ProfileMacro1 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro2 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro3 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro4 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro5 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro6 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro7 = new byte[240];
            EEPROM.EEPROMAddress.ProfileMacro8 = new byte[240];


            // Per-profile macro copies, five profiles × eight slots. ProfileList_SelectionChanged
            // overwrites the active profile's set from a loaded file.
            EEPROM.EEPROMAddress.Profile1Macro1 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro2 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro3 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro4 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro5 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro6 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro7 = new byte[240];
            EEPROM.EEPROMAddress.Profile1Macro8 = new byte[240];

            EEPROM.EEPROMAddress.Profile2Macro1 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro2 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro3 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro4 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro5 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro6 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro7 = new byte[240];
            EEPROM.EEPROMAddress.Profile2Macro8 = new byte[240];

            EEPROM.EEPROMAddress.Profile3Macro1 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro2 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro3 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro4 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro5 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro6 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro7 = new byte[240];
            EEPROM.EEPROMAddress.Profile3Macro8 = new byte[240];

            EEPROM.EEPROMAddress.Profile4Macro1 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro2 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro3 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro4 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro5 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro6 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro7 = new byte[240];
            EEPROM.EEPROMAddress.Profile4Macro8 = new byte[240];

            EEPROM.EEPROMAddress.Profile5Macro1 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro2 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro3 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro4 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro5 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro6 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro7 = new byte[240];
            EEPROM.EEPROMAddress.Profile5Macro8 = new byte[240];
            
            
            // CreateDirectory does nothing when the folder already exists, so these calls can run
            // on each construction without a check.
            Directory.CreateDirectory(ProfileFolder);
            Directory.CreateDirectory(MacroFolder);
            // Clearing the five data caches makes LoadProfileData read each profile from the
            // device the first time it is shown in this window, instead of reusing data from an
            // earlier window.
            EEPROM.EEPROMAddress.Profile1Data = null;
            EEPROM.EEPROMAddress.Profile2Data = null;
            EEPROM.EEPROMAddress.Profile3Data = null;
            EEPROM.EEPROMAddress.Profile4Data = null;
            EEPROM.EEPROMAddress.Profile5Data = null;

            // The reply to this first query carries the active profile in the low hex digit of
            // byte 5. Example: a reply byte of 0x13 formats as "13", Substring(1, 1) is "3", and
            // NowProfile becomes 3, the fourth profile.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xdf, 0x19, 0, 0 }, MainPage.Define.MouseDevice, 9);
            Byte[] ReFB = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
            NowProfile = Convert.ToInt16(string.Format("{0:X2}", ReFB[5]).Substring(1, 1), 16);

            // The reply to the second query carries the enable bitmask in byte 5. It is turned
            // into the ProfileOFF string so single bits can be read and changed by character
            // position.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xdf, 0x18, 0, 0 }, MainPage.Define.MouseDevice, 9);
            ReFB = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
            ProfileOFF = Convert.ToString(ReFB[5], 2);//十進位轉二進位        
            // The string is left-padded to eight digits so fixed character positions line up with
            // bits. Example: 0x1B gives "11011", padded to "00011011"; the checks below then
            // enable profiles 1, 2, 4 and 5 and disable profile 3.
            int S = 0;
            while (ProfileOFF.Length < 8)
            {
                ProfileOFF = "0" + ProfileOFF;
                S++;
            }

            // Character 7 maps to profile 1. The following blocks move left one character per
            // profile, up to character 3 for profile 5.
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

            // switchProfile checks the radio button for the active profile and sets the global
            // index. ListProfile runs last, so its name match uses whatever ProTextBox holds by
            // then.
            switchProfile();
            ListProfile();
        }

        /// <summary>
        /// Rebuilds the profile combo box from the .pf files under ProfileFolder, subfolders
        /// included. It then selects the entry whose text equals ProTextBox without triggering a
        /// file load.
        /// </summary>
        private void ListProfile()
        {
            ProfileList.Items.Clear();

            // SearchOption.AllDirectories also lists files in subfolders; their names keep the
            // relative subfolder part after ProfileFolder is removed.
            string[] Prof = Directory.GetFiles(ProfileFolder, "*.pf", SearchOption.AllDirectories);
            // An empty folder gets a "Default.pf" built from the embedded Default resource, so the
            // list is not left empty.
            if (Prof.Length == 0)
            {
                NewFile(".pf", PritaTix.Properties.Resources.Default, ProfileFolder, "Default", "");
            }
            // The folder is listed again so a default file just created is included.
            Prof = Directory.GetFiles(ProfileFolder, "*.pf", SearchOption.AllDirectories);
            for (int i = 0; Prof.Length > i; i++)
            {
                // Each entry is a fixed-size item styled by the TtComboBoxItemII resource.
                // TryFindResource returns null when that key is missing instead of throwing.
                System.Windows.Controls.ComboBoxItem cb = new ComboBoxItem();
                cb.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                cb.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                cb.Width = 190;
                cb.Height = 25;
                cb.MaxWidth = 190;
                cb.MinHeight = 190;
                cb.MaxHeight = 25;
                cb.MinHeight = 25;
                cb.Style = (Style)this.TryFindResource("TtComboBoxItemII");
                cb.FontSize = 14;
                // Content is the relative file name without extension, shortened by SmallerString
                // to 28 for display. ToolTip keeps the full relative name, and most file
                // operations in this window build paths from ToolTip. Example: a file "Work.pf" in
                // the folder becomes "Work".
                cb.Content = MainPage.Functions.SmallerString((Prof[i].Replace(@"\\", @"\")).Replace(ProfileFolder, "").Replace(".pf", ""), 28);
                cb.ToolTip = (Prof[i].Replace(@"\\", @"\")).Replace(ProfileFolder, "").Replace(".pf", "");
                this.ProfileList.Items.Add(cb);
                cb = null;
            }

            for (int i = 0; ProfileList.Items.Count > i; i++)
            {
                // The match is made on the displayed text. windowactive is cleared around the
                // assignment so SelectionChanged only updates the name box and reads no file. If
                // nothing matches, the last pass of the loop sets the selection to -1.
                if (((ComboBoxItem)ProfileList.Items[i]).Content.ToString() == ProTextBox.Text.ToString())
                {
                    windowactive = false;
                    ProfileList.SelectedIndex = i;
                    windowactive = true;
                    break;
                }
                else if (ProfileList.Items.Count == i + 1)
                {
                    ProfileList.SelectedIndex = -1;
                }
            }
        }

        /*
         * Profile Check
         */
        private void switchProfile()
        {
            // Sets the global MainPage.Define.NowProfile and the matching profile radio button
            // from NowProfile. Values outside 0-4, such as the marker 5, reach the default case
            // and change nothing.
            switch (NowProfile)
            {
                case 0:
                    MainPage.Define.NowProfile = 0;
                    NowProfile = 0;
                    Profile1B.IsChecked = true;
                    break;
                case 1:
                    MainPage.Define.NowProfile = 1;
                    NowProfile = 1;
                    Profile2B.IsChecked = true;
                    break;
                case 2:
                    MainPage.Define.NowProfile = 2;
                    NowProfile = 2;
                    Profile3B.IsChecked = true;
                    break;
                case 3:
                    MainPage.Define.NowProfile = 3;
                    NowProfile = 3;
                    Profile4B.IsChecked = true;
                    break;
                case 4:
                    MainPage.Define.NowProfile = 4;
                    NowProfile = 4;
                    Profile5B.IsChecked = true;
                    break;
                default:
                    break;
            }
        }

        
        /*
         * ShowSetting
         */
        private void ShowDeviceSetting()
        {
            // Byte 23 chooses which mode button is shown. A value of 0, 1 or 2 shows Normal;
            // Battle needs both byte 23 and byte 25 at 3. Any other pair leaves both radio buttons
            // as they were.
            if (EEPROM.EEPROMAddress.ProfileData[23] == 1 || EEPROM.EEPROMAddress.ProfileData[23] == 2 || EEPROM.EEPROMAddress.ProfileData[23] == 0)
            {
                NormalB.IsChecked = true;
            }
            else if (EEPROM.EEPROMAddress.ProfileData[23] == 3 && EEPROM.EEPROMAddress.ProfileData[25] == 3)
            {
                BattleB.IsChecked = true;
            }
            // The registry steps make sure the chain of keys under HKCU\Software down to the
            // ModelName key exists. They reopen from the root at each level and end with "path"
            // open for writing on the ModelName key. LinkToPB and the LinkB handlers repeat the
            // same chain.
            try
            {
                Microsoft.Win32.RegistryKey path = Registry.CurrentUser;
                path = path.OpenSubKey("Software", true);
                path = path.CreateSubKey("PridaRia");
                path = Microsoft.Win32.Registry.CurrentUser;
                path = path.OpenSubKey("Software", true);
                path = path.OpenSubKey("PridaRia", true);
                path = path.CreateSubKey("GAMING MOUSE");
                path = Microsoft.Win32.Registry.CurrentUser;
                path = path.OpenSubKey("Software", true);
                path = path.OpenSubKey("PridaRia", true);
                path = path.OpenSubKey("GAMING MOUSE", true);
                path = path.CreateSubKey(ModelName); path = Microsoft.Win32.Registry.CurrentUser;
                path = path.OpenSubKey("Software", true);
                path = path.OpenSubKey("PridaRia", true);
                path = path.OpenSubKey("GAMING MOUSE", true);
                path = path.OpenSubKey(ModelName, true);


                // Each profile has its own "ProfileNLinkON" string, N being 0-4, written as TRUE
                // or FALSE by the LinkB handlers. Only the exact text TRUE checks LinkB.
                switch (NowProfile)
                {
                    case 0:
                        {
                            if (path.GetValue("Profile0LinkON").ToString() == "TRUE")
                            {
                                LinkB.IsChecked = true;
                            }
                            else
                            {
                                LinkB.IsChecked = false;
                            }
                        }
                        break;
                    case 1:
                        {
                            if (path.GetValue("Profile1LinkON").ToString() == "TRUE")
                            {
                                LinkB.IsChecked = true;
                            }
                            else
                            {
                                LinkB.IsChecked = false;
                            }
                        }
                        break;
                    case 2:
                        {
                            if (path.GetValue("Profile2LinkON").ToString() == "TRUE")
                            {
                                LinkB.IsChecked = true;
                            }
                            else
                            {
                                LinkB.IsChecked = false;
                            }
                        }
                        break;
                    case 3:
                        {
                            if (path.GetValue("Profile3LinkON").ToString() == "TRUE")
                            {
                                LinkB.IsChecked = true;
                            }
                            else
                            {
                                LinkB.IsChecked = false;
                            }
                        }
                        break;
                    case 4:
                        {
                            if (path.GetValue("Profile4LinkON").ToString() == "TRUE")
                            {
                                LinkB.IsChecked = true;
                            }
                            else
                            {
                                LinkB.IsChecked = false;
                            }
                        }
                        break;
                }
            }
            catch (SystemException)
            {
                // Reached when a value or key is missing, for example before any link was ever
                // set: null.ToString() throws NullReferenceException, which is a SystemException,
                // and the link box is then shown as off.
                LinkB.IsChecked = false;
            }          
            // Each button uses five consecutive bytes starting at 27 + 5 × index: B1 27-31, B2
            // 32-36, up to WD 62-66. The index passed last lets LoadKey find the macro or program
            // name stored for that slot.
            B1.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[27], EEPROM.EEPROMAddress.ProfileData[28],
                                        EEPROM.EEPROMAddress.ProfileData[29], EEPROM.EEPROMAddress.ProfileData[30], EEPROM.EEPROMAddress.ProfileData[31], 0);
            B1.ToolTip = B1.Content;
            B2.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[32], EEPROM.EEPROMAddress.ProfileData[33],
                                        EEPROM.EEPROMAddress.ProfileData[34], EEPROM.EEPROMAddress.ProfileData[35], EEPROM.EEPROMAddress.ProfileData[36], 1);
            B2.ToolTip = B2.Content;
            B3.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[37], EEPROM.EEPROMAddress.ProfileData[38],
                                        EEPROM.EEPROMAddress.ProfileData[39], EEPROM.EEPROMAddress.ProfileData[40], EEPROM.EEPROMAddress.ProfileData[41], 2);
            B3.ToolTip = B3.Content;
            B4.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[42], EEPROM.EEPROMAddress.ProfileData[43],
                                        EEPROM.EEPROMAddress.ProfileData[44], EEPROM.EEPROMAddress.ProfileData[45], EEPROM.EEPROMAddress.ProfileData[46], 3);
            B4.ToolTip = B4.Content;
            B5.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[47], EEPROM.EEPROMAddress.ProfileData[48],
                                        EEPROM.EEPROMAddress.ProfileData[49], EEPROM.EEPROMAddress.ProfileData[50], EEPROM.EEPROMAddress.ProfileData[51], 4);
            B5.ToolTip = B5.Content;
            B6.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[52], EEPROM.EEPROMAddress.ProfileData[53],
                                        EEPROM.EEPROMAddress.ProfileData[54], EEPROM.EEPROMAddress.ProfileData[55], EEPROM.EEPROMAddress.ProfileData[56], 5);
            B6.ToolTip = B6.Content;
            WU.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[57], EEPROM.EEPROMAddress.ProfileData[58],
                                        EEPROM.EEPROMAddress.ProfileData[59], EEPROM.EEPROMAddress.ProfileData[60], EEPROM.EEPROMAddress.ProfileData[61], 6);
            WU.ToolTip = WU.Content;
            WD.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[62], EEPROM.EEPROMAddress.ProfileData[63],
                                        EEPROM.EEPROMAddress.ProfileData[64], EEPROM.EEPROMAddress.ProfileData[65], EEPROM.EEPROMAddress.ProfileData[66], 7);
            WD.ToolTip = WD.Content;

            // Tooltips for the profile buttons, enable boxes and action buttons are set again on
            // each refresh. They follow the current language strings.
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
        }
        #endregion
        /*
         * PoP Window
         */
        private bool ShowPopWindow(string Title, string Message)
        {
            // Shows a Warning dialog modally and returns its DialogResult; callers treat true as
            // confirmation. An earlier instance is closed first, and a SystemException from that
            // close is ignored.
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
            // ShowDialog blocks until the dialog closes, so DialogResult holds the value the
            // dialog set when it closed.
            return PopWindow.DialogResult.Value;
        }
        private bool ShowPopOneWindow(string Title, string Message)
        {
            // Same flow as ShowPopWindow, using the WarningOneB dialog. It is used where an action
            // is stopped or about to be undone.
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
                PopWindow = new Warning.WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            else
            {
                PopWindow = new Warning.WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            return PopWindow.DialogResult.Value;

        }
        /*
         * Show button
         */
        private string LoadKey(byte Data1, byte Data2, byte Data3, byte Data4, byte Data5, int ButtonNum)
        {
            // Turns one 5-byte button slot into its display text. Data1 is the slot type. For
            // types 0-3, Data2 and Data3 pick the exact entry. Types 6 and 15 ask
            // MainPage.Functions for the stored macro or program name, and types without a text
            // case return an empty string.
            string TextS = "";
            switch (Data1)
            {
                case 0:
                    // Type 0 tells apart only Data2 = 0 and Data2 = 1; other values leave the text
                    // empty.
                    switch (Data2)
                    {
                        case 0:
                            TextS = MainPage.Language.Text007;
                            break;
                        case 1:
                            TextS = MainPage.Language.Text008;
                            break;
                        default:
                            break;
                    }
                    break;
                case 1:
                    // Type 1 knows the single-bit values 1, 2, 4, 8 and 16 in Data2. A value with
                    // several bits set shows nothing.
                    switch (Data2)
                    {
                        case 1:
                            TextS = MainPage.Language.Text001;
                            break;
                        case 2:
                            TextS = MainPage.Language.Text002;
                            break;
                        case 4:
                            TextS = MainPage.Language.Text003;
                            break;
                        case 8:
                            TextS = MainPage.Language.Text005;
                            break;
                        case 16:
                            TextS = MainPage.Language.Text006;
                            break;
                        default:
                            break;
                    }

                    break;
                case 2:
                    // Type 2 with Data2 = 0 shows Data3 as a key code through GetKeyData, except
                    // 0x3E, which has its own text. A single bit in Data2 selects key codes
                    // 112-119 instead (1 → 112, 2 → 113, …, 128 → 119). Example: slot {2, 0, 4, …}
                    // shows GetKeyData(4)[0].
                    switch (Data2)
                    {
                        case 0:
                            if (Data3 == 0x3e)
                            {
                                TextS = MainPage.Language.Text225;
                            }
                            else
                            {
                                TextS = MainPage.Macro.GetKeyData(Data3)[0];
                            }
                            

                            break;
                        case 1:
                            TextS = MainPage.Macro.GetKeyData(112)[0];
                            break;
                        case 2:
                            TextS = MainPage.Macro.GetKeyData(113)[0];
                            break;
                        case 4:
                            // With Data2 = 4, a Data3 of 0x4A gets its own text instead of key
                            // code 114.
                            if (Data3 == 0x4a)
                            {
                                TextS = MainPage.Language.Text224;
                            }
                            else
                            {
                                TextS = MainPage.Macro.GetKeyData(114)[0];
                            }
                            break;
                        case 8:
                            TextS = MainPage.Macro.GetKeyData(115)[0];
                            break;
                        case 16:
                            TextS = MainPage.Macro.GetKeyData(116)[0];
                            break;
                        case 32:
                            TextS = MainPage.Macro.GetKeyData(117)[0];
                            break;
                        case 64:
                            TextS = MainPage.Macro.GetKeyData(118)[0];
                            break;
                        case 128:
                            TextS = MainPage.Macro.GetKeyData(119)[0];
                            break;
                        default:
                            break;
                    }

                    break;
                case 3:
                    // Type 3 switches on Data3 first and then checks Data2. Only the listed Data2
                    // codes for Data3 = 0, 1 and 2 produce text.
                    switch (Data3)
                    {
                        case 0:
                            switch (Data2)
                            {
                                case 0xea:
                                    TextS = MainPage.Language.Text009;
                                    break;
                                case 0xe9:
                                    TextS = MainPage.Language.Text010;
                                    break;
                                case 0xb5:
                                    TextS = MainPage.Language.Text218;
                                    break;
                                case 0xb6:
                                    TextS = MainPage.Language.Text219;
                                    break;
                                case 0xcd:
                                    TextS = MainPage.Language.Text217;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 1:
                            if (Data2 == 0x83)
                            {
                                TextS = MainPage.Language.Text216;
                            }
                            break;
                        case 2:
                            if (Data2 == 0x23)
                            {
                                TextS = MainPage.Language.Text215;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    // The macro name is looked up by profile and button, which is why the caller
                    // passes ButtonNum.
                    TextS = MainPage.Functions.GetMacro(NowProfile, ButtonNum)[0];
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    TextS = MainPage.Language.Text016;
                    break;
                case 10:
                    TextS = MainPage.Language.Text017;
                    break;
                case 11:
                    TextS = MainPage.Language.Text018;
                    break;
                case 12:
                    break;
                case 13:
                    TextS = MainPage.Language.Text021;
                    break;
                case 14:
                    break;
                case 15:
                    // Element 1 of the returned array is shown; the third argument is false.
                    TextS = MainPage.Functions.VENTUXSRunApp(NowProfile, ButtonNum, false)[1];
                    break;
                case 16:
                    TextS = MainPage.Language.Text019;
                    break;
                case 17:
                    break;
                case 18:
                    break;
                case 19:
                    break;
                case 20:
                    break;
                case 21:
                    TextS = MainPage.Language.Text020;
                    break;
                default:
                    // Any type above 21 shows the fixed Text023 instead of an empty string.
                    TextS = MainPage.Language.Text023;
                    break;
            }
            return TextS;
        }
        /*
         * Load Profile
         */
        private void LoadProfileData(byte P)
        {
            #region PName

            // Makes profile P's bytes the working ProfileData and its name the working
            // ProfileName. The first time a profile is shown, two feature exchanges read it from
            // the device. A request ending in 2 returns the name block, with its length in byte 4
            // and UTF-16 bytes from byte 5; a request ending in 0 returns the data block, which is
            // copied into ProfileNData as a cache. Later calls copy from the cache instead.
            switch (P)
            {
                case 0:
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        byte[] FB = {0, 196, 12, P, 2};
                        byte[] DaTA = MainPage.Functions.HIDSetFeature(FB, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile1Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = DaTA[i + 5];
                            EEPROM.EEPROMAddress.Profile1Name[i] = DaTA[i + 5];
                        }

                        EEPROM.EEPROMAddress.P1L = DaTA[4];
                        EEPROM.EEPROMAddress.PL = DaTA[4];
                        // The length byte counts bytes, so half of it is the number of characters
                        // kept from the decoded 46-byte buffer. Example: P1L = 6 keeps 3
                        // characters, which drops the zero padding.
                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile1Name).Remove((EEPROM.EEPROMAddress.P1L) / 2);

                        FB[4] = 0;
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(FB, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        // A separate array, so edits to ProfileData do not reach the cache until
                        // WriteProfileData copies them back.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile1Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        // Cache hit: the cache is copied into the existing working buffer, which
                        // must therefore be at least as long as the cache. The name text is
                        // rebuilt from the cached bytes and length.
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile1Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                        }

                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile1Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile1Name[i];
                        }
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P1L;

                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile1Name).Remove((EEPROM.EEPROMAddress.P1L) / 2);
                    }
                    break;
                case 1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        byte[] FB = { 0, 196, 12, P, 2 };
                        byte[] DaTA = MainPage.Functions.HIDSetFeature(FB, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        // Profiles 2-5 read the data block before they parse the name; profile 1
                        // reads it afterwards. Either order ends with the same working data,
                        // caches and name.
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 196, 12, P, 0 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile2Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = DaTA[i + 5];
                            EEPROM.EEPROMAddress.Profile2Name[i] = DaTA[i + 5];
                        }
                        EEPROM.EEPROMAddress.P2L = DaTA[4];
                        EEPROM.EEPROMAddress.PL = DaTA[4];
                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile2Name).Remove((EEPROM.EEPROMAddress.P2L) / 2);
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile2Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile2Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile2Data[i];
                        }

                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile2Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile2Name[i];
                        }
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P2L;

                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile2Name).Remove((EEPROM.EEPROMAddress.P2L) / 2);
                    }
                    break;
                case 2:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        byte[] FB = { 0, 196, 12, P, 2 };
                        byte[] DaTA = MainPage.Functions.HIDSetFeature(FB, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 196, 12, P, 0 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile3Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = DaTA[i + 5];
                            EEPROM.EEPROMAddress.Profile3Name[i] = DaTA[i + 5];
                        }
                        EEPROM.EEPROMAddress.P3L = DaTA[4];
                        EEPROM.EEPROMAddress.PL = DaTA[4];
                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile3Name).Remove((EEPROM.EEPROMAddress.P3L) / 2);
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile3Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile3Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile3Data[i];
                        }

                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile3Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile3Name[i];
                        }
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P3L;

                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile3Name).Remove((EEPROM.EEPROMAddress.P3L) / 2);
                    }
                    break;
                case 3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        byte[] FB = { 0, 196, 12, P, 2 };
                        byte[] DaTA = MainPage.Functions.HIDSetFeature(FB, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 196, 12, P, 0 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile4Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = DaTA[i + 5];
                            EEPROM.EEPROMAddress.Profile4Name[i] = DaTA[i + 5];
                        }
                        EEPROM.EEPROMAddress.P4L = DaTA[4];
                        EEPROM.EEPROMAddress.PL = DaTA[4];
                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile4Name).Remove((EEPROM.EEPROMAddress.P4L) / 2);
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile4Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile4Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile4Data[i];
                        }

                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile4Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile4Name[i];
                        }
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P4L;

                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile4Name).Remove((EEPROM.EEPROMAddress.P4L) / 2);
                    }
                    break;
                case 4:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        byte[] FB = { 0, 196, 12, P, 2 };
                        byte[] DaTA = MainPage.Functions.HIDSetFeature(FB, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(new byte[] { 0, 196, 12, P, 0 }, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile5Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = DaTA[i + 5];
                            EEPROM.EEPROMAddress.Profile5Name[i] = DaTA[i + 5];
                        }
                        EEPROM.EEPROMAddress.P5L = DaTA[4];
                        EEPROM.EEPROMAddress.PL = DaTA[4];
                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile5Name).Remove((EEPROM.EEPROMAddress.P5L) / 2);
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile5Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile5Data.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile5Data[i];
                        }

                        for (int i = 0; i < (EEPROM.EEPROMAddress.Profile5Name.Length); i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile5Name[i];
                        }
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P5L;

                        ProTextBox.Text = Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile5Name).Remove((EEPROM.EEPROMAddress.P5L) / 2);
                    }
                    break;
            }
            #endregion
            // Selects the list entry whose text matches the loaded name, again with windowactive
            // cleared so no file is read.
            for (int i = 0; ProfileList.Items.Count > i; i++)
            {
                if (((ComboBoxItem)ProfileList.Items[i]).Content.ToString() == ProTextBox.Text.ToString())
                {
                    windowactive = false;
                    ProfileList.SelectedIndex = i;
                    windowactive = true;
                    return;
                }
                else if (ProfileList.Items.Count == i + 1)
                {
                    ProfileList.SelectedIndex = -1;
                }
            }
            // Reached only when no entry matched and the selection was set to -1.
            MainPage.Functions.SetFeature(new byte[] { 0, 196, 0, 0 }, MainPage.Define.MouseDevice, 9);
        }

        /// <summary>
        /// Message hook that reads raw input. It gets the sending device's name, keeps reports only
        /// from a device whose path contains both ID strings tested below, and acts on two report
        /// endings. It returns IntPtr.Zero from its one return and leaves "handled" unset, so WPF
        /// still processes each message.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 0xff)//WM_INPUT
            {
                // GetRawData splits the message into arrays; element [0][2] is used as the device
                // handle and [0][1] as the input type.
                ArrayList[] Rawdata = MainPage.Functions.GetRawData(lParam);

                UInt32 pcbSize = 0;
                // Two-call pattern: the first call with a null buffer only reports the size
                // needed, the second fills the buffer. 0x20000007 is RIDI_DEVICENAME. The
                // unmanaged buffer is freed right after the name is copied into a managed string.
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)Rawdata[0][2], 0x20000007, IntPtr.Zero, ref pcbSize);
                IntPtr pData = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)pcbSize);
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)Rawdata[0][2], 0x20000007, pData, ref pcbSize);
                string devicename = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pData);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pData);
                // The name is upper-cased so the ID test does not depend on the letter case
                // Windows returns.
                devicename = devicename.ToUpper();

                if (devicename.Contains("PID_1007") && devicename.Contains("VID_264A"))
                {
                    // Raw input type 2 is RIM_TYPEHID, meaning a HID report rather than plain
                    // mouse or keyboard input.
                    int RawM = Convert.ToInt32(Rawdata[0][1]);
                    if (RawM == 2)
                    {
                        // The report value is formatted as at least ten hex digits. The last four
                        // choose the action and digits 4-5 carry its value. Example: "000002A203"
                        // has the ending A203 and the value 02.
                        string Total = String.Format("{0:X10}", Rawdata[3][0]);
                        if (Total.Length > 4)
                        {
                            if (Total.Substring(Total.Length - 4, 4) == "A303")
                            {
                                // Ending A303 puts the reported value 0-3 into the low hex digit
                                // of ProfileData[7] and keeps the high digit. Example: 0x5A with
                                // value 1 becomes 0x51. Other values are ignored.
                                String hex = String.Format("{0:X2}", EEPROM.EEPROMAddress.ProfileData[7]);
                                switch (Convert.ToInt16(Total.Substring(4, 2), 16))
                                {
                                    case 0: EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(hex.Substring(0, 1) + "0", 16); break;
                                    case 1: EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(hex.Substring(0, 1) + "1", 16); break;
                                    case 2: EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(hex.Substring(0, 1) + "2", 16); break;
                                    case 3: EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(hex.Substring(0, 1) + "3", 16); break;
                                    default: break;
                                }
                            }
                            if (Total.Substring(Total.Length - 4, 4) == "A203")
                            {
                                this.Cursor = Cursors.Wait;
                                // Ending A203 carries a profile index, which is written to the
                                // global first. Checking the matching radio button then lets
                                // Profile1B_Checked, whose last branch handles a global index that
                                // differs from NowProfile, load that profile. Example: value 02
                                // checks Profile3B.
                                MainPage.Define.NowProfile = Convert.ToByte(Total.Substring(4, 2), 16);
                                if (NowProfile != MainPage.Define.NowProfile)
                                {
                                    switch (MainPage.Define.NowProfile)
                                    {
                                        case 0:
                                            Profile1B.IsChecked = true;
                                            break;
                                        case 1:
                                            Profile2B.IsChecked = true;
                                            break;
                                        case 2:
                                            Profile3B.IsChecked = true;
                                            break;
                                        case 3:
                                            Profile4B.IsChecked = true;
                                            break;
                                        case 4:
                                            Profile5B.IsChecked = true;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                this.Cursor = Cursors.Arrow;
                            }
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }





        #region Window Local
        /// <summary>
        /// Adds WndProc to this window's HwndSource and registers raw input for its handle; both
        /// need the window handle, which exists once the window has loaded. Apply and OK start
        /// disabled because nothing has been edited yet.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            HwndSource hs = HwndSource.FromHwnd(hwnd);
            hs.AddHook(new HwndSourceHook(WndProc));
            MainPage.Functions.RegRawInput(hwnd);

            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
        }

        /// <summary>
        /// Closes each child window inside its own try, so a failure on one does not skip the rest.
        /// Hide, used by the close button and OK, does not raise Closing, so this cleanup runs only
        /// when the window really closes.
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
        /// Sets the list gate and brings any open child windows forward again, one try per window.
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
        /// Stores the pointer position for the drag test and copies the window position into
        /// MainPage.Define.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
            MainPage.Define.Top = this.Top;
            MainPage.Define.Left = this.Left;
        }

        /// <summary>
        /// Dragging starts only from the top strip, where X is below 1048 and Y below 45. DragMove
        /// throws InvalidOperationException when the left button is no longer down; that exception
        /// is ignored.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 1048 && WindowMouseXY.Y < 45)
                {
                    DragMove();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Marks the press as handled so it stops bubbling, and handlers further up that do not ask
        /// for handled events, such as the drag handler, do not receive it.
        /// </summary>
        private void MouseDownHandle(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// On hover the label switches to its lit image. For B1-B6 the matching guide-line image is
        /// drawn in MouseLine. The scroll labels have their own handlers.
        /// </summary>
        private void MButtonEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonON.png"), Color1);
            if (((Label)sender).Name == "B1")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineB1.png"), Color1);
            }
            else if (((Label)sender).Name == "B2")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineB2.png"), Color1);
            }
            else if (((Label)sender).Name == "B3")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineB3.png"), Color1);
            }
            else if (((Label)sender).Name == "B4")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineB4.png"), Color1);
            }
            else if (((Label)sender).Name == "B5")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineB5.png"), Color1);
            }
            else if (((Label)sender).Name == "B6")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineB6.png"), Color1);
            }
        }

        /// <summary>
        /// Restores the unlit image and clears the guide line.
        /// </summary>
        private void MButtonLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonOFF.png"), Color1);
            MouseLine.Background = null;
        }

        /// <summary>
        /// Opens the assignment dialog for the clicked button on the working ProfileData. The
        /// Text001 check protects the last slot holding type 1 with Data2 = 1. When exactly one
        /// slot has bytes {1, 1} and this label shows that text, a notice appears and the dialog
        /// does not open.
        /// </summary>
        private void MButtomLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (((Label)sender).Content.ToString() == MainPage.Language.Text001)
            {
                int EmptyShort = 0;
                if (EEPROM.EEPROMAddress.ProfileData[27] == 1 && EEPROM.EEPROMAddress.ProfileData[28] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[32] == 1 && EEPROM.EEPROMAddress.ProfileData[33] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[37] == 1 && EEPROM.EEPROMAddress.ProfileData[38] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[42] == 1 && EEPROM.EEPROMAddress.ProfileData[43] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[47] == 1 && EEPROM.EEPROMAddress.ProfileData[48] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[52] == 1 && EEPROM.EEPROMAddress.ProfileData[53] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[57] == 1 && EEPROM.EEPROMAddress.ProfileData[58] == 1)
                {
                    EmptyShort++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[62] == 1 && EEPROM.EEPROMAddress.ProfileData[63] == 1)
                {
                    EmptyShort++;
                }

                if (EmptyShort == 1)
                {
                    ShowPopOneWindow(MainPage.Language.Text106, MainPage.Language.Text101);
                    return;
                }
            }

            // Label names map to slot indexes 0-7 in the same order as the 5-byte slots: B1-B6,
            // then WU and WD. An unknown name keeps index 0.
            int BNumber = 0;
            if (((Label)sender).Name == "B1")
            {
                BNumber = 0;
            }
            else if (((Label)sender).Name == "B2")
            {
                BNumber = 1;
            }
            else if (((Label)sender).Name == "B3")
            {
                BNumber = 2;
            }
            else if (((Label)sender).Name == "B4")
            {
                BNumber = 3;
            }
            else if (((Label)sender).Name == "B5")
            {
                BNumber = 4;
            }
            else if (((Label)sender).Name == "B6")
            {
                BNumber = 5;
            }
            else if (((Label)sender).Name == "WU")
            {
                BNumber = 6;
            }
            else if (((Label)sender).Name == "WD")
            {
                BNumber = 7;
            }

            if (BWindow != null)
            {
                BWindow.Close();
                BWindow = null;
                // The dialog receives the working ProfileData array itself and the slot index.
                BWindow = new WindowControl.FVENTUSX.ButtonAssBackGround(EEPROM.EEPROMAddress.ProfileData, BNumber);
                BWindow.ShowDialog();
            }
            else
            {
                BWindow = new WindowControl.FVENTUSX.ButtonAssBackGround(EEPROM.EEPROMAddress.ProfileData, BNumber);
                BWindow.ShowDialog();
            }

            // Only a true result turns on Apply and OK, which marks the edits as not yet saved.
            if (BWindow.DialogResult.Value)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }

            // If the global index changed while the dialog was open, the matching radio button is
            // checked and NowProfile takes the new value.
            if (NowProfile != MainPage.Define.NowProfile)
            {
                switch (MainPage.Define.NowProfile)
                {
                    case 0:
                        Profile1B.IsChecked = true;
                        break;
                    case 1:
                        Profile2B.IsChecked = true;
                        break;
                    case 2:
                        Profile3B.IsChecked = true;
                        break;
                    case 3:
                        Profile4B.IsChecked = true;
                        break;
                    case 4:
                        Profile5B.IsChecked = true;
                        break;
                    default:
                        break;
                }
                NowProfile = MainPage.Define.NowProfile;
            }

            // Redraws each button's text from the working bytes, which the dialog may have
            // changed.
            ShowDeviceSetting();

            // Raw input is registered again for this window's handle after the modal dialog has
            // closed.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            MainPage.Functions.RegRawInput(hwnd);
        }

        /// <summary>
        /// Hover images for the scroll-up label and its guide line; the scroll-down handlers below
        /// use the matching down images.
        /// </summary>
        private void WU_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLUON.png"), Color1);
            if (((Label)sender).Name == "WU")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineUp.png"), Color1);
            }
        }

        private void WU_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLUOFF.png"), Color1);
            MouseLine.Background = null;
        }

        private void WD_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLDON.png"), Color1);
            if (((Label)sender).Name == "WD")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonLineDown.png"), Color1);
            }
        }

        private void WD_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLDOFF.png"), Color1);
            MouseLine.Background = null;
        }

        /// <summary>
        /// One hover handler for the four title-bar labels, chosen by control name;
        /// CloseB_MouseLeave puts back the matching unlit images.
        /// </summary>
        private void CloseB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label CloseB = (Label)sender;

            if (CloseB.Name == "CloseB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseON.png"), Color1);
            else if (CloseB.Name == "HelpB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/HelpON.png"), Color1);
            else if (CloseB.Name == "WebB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/WebON.png"), Color1);
            else if (CloseB.Name == "RestoreB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/RestoreON.png"), Color1);
        }

        private void CloseB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label CloseB = (Label)sender;

            if (CloseB.Name == "CloseB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseOFF.png"), Color1);
            else if (CloseB.Name == "HelpB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/HelpOFF.png"), Color1);
            else if (CloseB.Name == "WebB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/WebOFF.png"), Color1);
            else if (CloseB.Name == "RestoreB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/RestoreOFF.png"), Color1);
        }

        /// <summary>
        /// Hover images for the file-tool labels, chosen by control name; FileB_MouseLeave sets the
        /// other image of each pair.
        /// </summary>
        private void FileB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label FileB = (Label)sender;

            if (FileB.Name == "FileB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/FileOFF.png"), Color1);
            else if (FileB.Name == "DeleteB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/deleteON.png"), Color1);
            else if (FileB.Name == "CopyB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/copyON.png"), Color1);
            else if (FileB.Name == "ImportB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/importON.png"), Color1);
            else if (FileB.Name == "ExportB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/exportON.png"), Color1);
        }

        private void FileB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label FileB = (Label)sender;

            if (FileB.Name == "FileB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/FileON.png"), Color1);
            else if (FileB.Name == "DeleteB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/deleteOFF.png"), Color1);
            else if (FileB.Name == "CopyB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/copyOFF.png"), Color1);
            else if (FileB.Name == "ImportB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/importOFF.png"), Color1);
            else if (FileB.Name == "ExportB")
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/exportOFF.png"), Color1);
        }

        /// <summary>
        /// Hover images for the performance button.
        /// </summary>
        private void PerformaceB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/PerformaceON.png"), Color1);
        }

        private void PerformaceB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/PerformaceOFF.png"), Color1);
        }

        /// <summary>
        /// Shared hover handler. An enable box lights the matching profile radio button, while
        /// Apply, Cancel and OK light themselves. Names that match neither list change nothing.
        /// </summary>
        private void Profile1BT_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.Control radioBtn = (System.Windows.Controls.Control)sender;
            if (radioBtn.Name == "Profile1BT")
            {
                MainPage.LabelSet.BackGround(Profile1B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png"));
            }
            else if (radioBtn.Name == "Profile2BT")
            {
                MainPage.LabelSet.BackGround(Profile2B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png"));
            }
            else if (radioBtn.Name == "Profile3BT")
            {
                MainPage.LabelSet.BackGround(Profile3B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png"));
            }
            else if (radioBtn.Name == "Profile4BT")
            {
                MainPage.LabelSet.BackGround(Profile4B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png"));
            }
            else if (radioBtn.Name == "Profile5BT")
            {
                MainPage.LabelSet.BackGround(Profile5B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png"));
            }

            if (radioBtn.Name == "ApplyB")
            {
                MainPage.LabelSet.BackGround(ApplyB, new Uri("pack://application:,,,/Resources/VENTUSX/MainApplyON.png"), Color1);
            }
            else if (radioBtn.Name == "CancelB")
            {
                MainPage.LabelSet.BackGround(CancelB, new Uri("pack://application:,,,/Resources/VENTUSX/MainCancelON.png"), Color1);
            }
            else if (radioBtn.Name == "OKB")
            {
                MainPage.LabelSet.BackGround(OKB, new Uri("pack://application:,,,/Resources/VENTUSX/MainOKON.png"), Color1);
            }
        }

        /// <summary>
        /// Reverses Profile1BT_MouseEnter, using the OFF images for the same controls.
        /// </summary>
        private void Profile1BT_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.Control radioBtn = (System.Windows.Controls.Control)sender;
            if (radioBtn.Name == "Profile1BT")
            {
                MainPage.LabelSet.BackGround(Profile1B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png"));
            }
            else if (radioBtn.Name == "Profile2BT")
            {
                MainPage.LabelSet.BackGround(Profile2B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png"));
            }
            else if (radioBtn.Name == "Profile3BT")
            {
                MainPage.LabelSet.BackGround(Profile3B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png"));
            }
            else if (radioBtn.Name == "Profile4BT")
            {
                MainPage.LabelSet.BackGround(Profile4B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png"));
            }
            else if (radioBtn.Name == "Profile5BT")
            {
                MainPage.LabelSet.BackGround(Profile5B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png"));
            }

            if (radioBtn.Name == "ApplyB")
            {
                MainPage.LabelSet.BackGround(ApplyB, new Uri("pack://application:,,,/Resources/VENTUSX/MainApplyOFF.png"), Color1);
            }
            else if (radioBtn.Name == "CancelB")
            {
                MainPage.LabelSet.BackGround(CancelB, new Uri("pack://application:,,,/Resources/VENTUSX/MainCancelOFF.png"), Color1);
            }
            else if (radioBtn.Name == "OKB")
            {
                MainPage.LabelSet.BackGround(OKB, new Uri("pack://application:,,,/Resources/VENTUSX/MainOKOFF.png"), Color1);
            }
        }
        #endregion

        #region Close
        /// <summary>
        /// Hides rather than closes the window, so the instance, its state and its child-window
        /// references stay alive.
        /// </summary>
        private void CloseB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Hide();
        }
        #endregion

        /*
         * PFButton
         */
        private void Profile1B_Checked(object sender, RoutedEventArgs e)
        {
            // Handles the profile radio buttons. With no pending edits it loads the chosen
            // profile; with pending edits it shows a notice and may put the earlier choice back.
            // NowProfile = 5 marks that a revert is in progress.
            this.Cursor = Cursors.Wait;
            // A disabled Apply means there are no unsaved edits; the edit paths in this window
            // enable it when they change the working data.
            if (ApplyB.IsEnabled == false)
            {
                // Second pass of a revert. The outer call disabled Apply, set NowProfile to 5 and
                // checked the previous button again. This pass turns Apply back on, restores
                // NowProfile from the unchanged global index and returns, so the earlier profile
                // stays shown with its edits still pending.
                if (NowProfile == 5)
                {
                    ApplyB.IsEnabled = true;
                    NowProfile = MainPage.Define.NowProfile;
                    Mouse.OverrideCursor = Cursors.Arrow;
                    return;
                }
                else if (NowProfile == MainPage.Define.NowProfile)
                {
                    // A switch started by the user. The sender's name picks the target, and a
                    // target is accepted only when its enable box is checked. Then the global
                    // index and NowProfile are set, the data is loaded, and report {0, 196, 7,
                    // index} is sent.
                    byte PNB = 0;
                    bool Switched = false;
                    if (((System.Windows.Controls.RadioButton)sender).Name == "Profile1B")
                    {
                        if (Profile1BT.IsChecked.Value == true)
                        {
                            PNB = 0;
                            MainPage.Define.NowProfile = 0;
                            NowProfile = PNB;
                            LoadProfileData(PNB);
                            MainPage.Functions.SetFeature(new byte[] { 0, 196, 7, (byte)PNB }, MainPage.Define.MouseDevice, 9);
                            Switched = true;
                        }

                    }
                    else if (((System.Windows.Controls.RadioButton)sender).Name == "Profile2B")
                    {
                        if (Profile2BT.IsChecked.Value == true)
                        {
                            PNB = 1;
                            MainPage.Define.NowProfile = 1;
                            NowProfile = PNB;
                            LoadProfileData(PNB);
                            MainPage.Functions.SetFeature(new byte[] { 0, 196, 7, (byte)PNB }, MainPage.Define.MouseDevice, 9);
                            Switched = true;
                        }

                    }
                    else if (((System.Windows.Controls.RadioButton)sender).Name == "Profile3B")
                    {
                        if (Profile3BT.IsChecked.Value == true)
                        {
                            PNB = 2;
                            MainPage.Define.NowProfile = 2;
                            NowProfile = PNB;
                            LoadProfileData(PNB);
                            MainPage.Functions.SetFeature(new byte[] { 0, 196, 7, (byte)PNB }, MainPage.Define.MouseDevice, 9);
                            Switched = true;
                        }

                    }
                    else if (((System.Windows.Controls.RadioButton)sender).Name == "Profile4B")
                    {
                        if (Profile4BT.IsChecked.Value == true)
                        {
                            PNB = 3;
                            MainPage.Define.NowProfile = 3;
                            NowProfile = PNB;
                            LoadProfileData(PNB);
                            MainPage.Functions.SetFeature(new byte[] { 0, 196, 7, (byte)PNB }, MainPage.Define.MouseDevice, 9);
                            Switched = true;
                        }

                    }
                    else if (((System.Windows.Controls.RadioButton)sender).Name == "Profile5B")
                    {
                        if (Profile5BT.IsChecked.Value == true)
                        {
                            PNB = 4;
                            MainPage.Define.NowProfile = 4;
                            NowProfile = PNB;
                            LoadProfileData(PNB);
                            MainPage.Functions.SetFeature(new byte[] { 0, 196, 7, (byte)PNB }, MainPage.Define.MouseDevice, 9);
                            Switched = true;
                        }

                    }
                    // A disabled target is refused. The current profile is loaded again, and the
                    // switch at the end checks its radio button again.
                    if (Switched == false)
                    {
                        LoadProfileData((byte)NowProfile);
                    }
                }
                else
                {
                    // The global index differs, as it does after WndProc handles ending A203.
                    // NowProfile takes it and that profile is loaded.
                    NowProfile = MainPage.Define.NowProfile;
                    LoadProfileData(MainPage.Define.NowProfile);
                }
            }
            else
            {
                // Edits are pending. If the notice returns true, NowProfile is set to 5 and the
                // previous profile's button is checked again, which the nested call above
                // recognises.
                if (ShowPopOneWindow(MainPage.Language.Text106, MainPage.Language.Text100))
                {
                    ApplyB.IsEnabled = false;

                    switch (NowProfile)
                    {
                        case 0:
                            NowProfile = 5;
                            Profile1B.IsChecked = true;
                            break;
                        case 1:
                            NowProfile = 5;
                            Profile2B.IsChecked = true;
                            break;
                        case 2:
                            NowProfile = 5;
                            Profile3B.IsChecked = true;
                            break;
                        case 3:
                            NowProfile = 5;
                            Profile4B.IsChecked = true;
                            break;
                        case 4:
                            NowProfile = 5;
                            Profile5B.IsChecked = true;
                            break;
                        default:
                            break;
                    }
                    return;
                }
            }

            // Puts the check back on NowProfile's button, which undoes a refused click, then
            // redraws the buttons from the working data.
            switch (NowProfile)
            {
                case 0:
                    Profile1B.IsChecked = true;
                    break;
                case 1:
                    Profile2B.IsChecked = true;
                    break;
                case 2:
                    Profile3B.IsChecked = true;
                    break;
                case 3:
                    Profile4B.IsChecked = true;
                    break;
                case 4:
                    Profile5B.IsChecked = true;
                    break;
                default:
                    break;
            }
            ShowDeviceSetting();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Saves the working profile. It copies it into the active profile's cache, builds and
        /// writes the .pf image, sends macros when asked, then sends the 78-byte profile block
        /// after a short report and a 300 ms pause. "sender" must be a Label, and OK also hides the
        /// window. At the end the list is rebuilt and Apply and OK are disabled.
        /// </summary>
        private void WriteProfileData(object sender, bool savemacro)
        {
            this.Cursor = Cursors.Wait;

            // Bytes 4-77 of the block come from the working data; bytes 0-3 are filled in just
            // before sending.
            byte[] DaTARW = new byte[78];
            byte TTTT;

            for (int i = 4; i < 78; i++)
            {
                DaTARW[i] = EEPROM.EEPROMAddress.ProfileData[i];
            }

            // Needs the active profile's cache to exist; LoadProfileData creates it the first time
            // that profile is shown.
            if (NowProfile == 0)
            {
                for (int i = 0; i < EEPROM.EEPROMAddress.ProfileData.Length; i++)
                {
                    EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 1)
            {
                for (int i = 0; i < EEPROM.EEPROMAddress.ProfileData.Length; i++)
                {
                    EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 2)
            {
                for (int i = 0; i < EEPROM.EEPROMAddress.ProfileData.Length; i++)
                {
                    EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 3)
            {
                for (int i = 0; i < EEPROM.EEPROMAddress.ProfileData.Length; i++)
                {
                    EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }
            if (NowProfile == 4)
            {
                for (int i = 0; i < EEPROM.EEPROMAddress.ProfileData.Length; i++)
                {
                    EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }

            // File layout: profile bytes 4-64 go to 6-66, the name length to 87 and 134, and the
            // name to 88-133 and 135-180.
            for (int i = 6; i < 6 + 61; i++)
            {
                ProfileAllData[i] = EEPROM.EEPROMAddress.ProfileData[i - 2];
            }
            ProfileAllData[87] = EEPROM.EEPROMAddress.PL;
            ProfileAllData[134] = EEPROM.EEPROMAddress.PL;
            for (int i = 88; i < 88 + 46; i++)
            {
                ProfileAllData[i] = EEPROM.EEPROMAddress.ProfileName[i - 88];
            }
            for (int i = 135; i < 135 + 46; i++)
            {
                ProfileAllData[i] = EEPROM.EEPROMAddress.ProfileName[i - 135];
            }
            // The button dialogs keep what each button is given in the current profile's macros.
            byte[][] Macros = Enumerable.Range(0, 8).Select(b => MainPage.Functions.ProfileMacro(NowProfile, b)).ToArray();
            // Each 240-byte macro goes to 181 + 240 × slot. Example: slot 3 (B4) fills bytes
            // 901-1140.
            for (int i = 181; i < 181 + 240; i++)
            {
                ProfileAllData[i] = Macros[0][i - 181];
            }
            for (int i = 181 + 240; i < 181 + 240 + 240; i++)
            {
                ProfileAllData[i] = Macros[1][i - 181 - 240];
            }
            for (int i = 181 + 480; i < 181 + 480 + 240; i++)
            {
                ProfileAllData[i] = Macros[2][i - 181 - 480];
            }
            for (int i = 181 + 720; i < 181 + 720 + 240; i++)
            {
                ProfileAllData[i] = Macros[3][i - 181 - 720];
            }
            for (int i = 181 + 960; i < 181 + 960 + 240; i++)
            {
                ProfileAllData[i] = Macros[4][i - 181 - 960];
            }
            for (int i = 181 + 1200; i < 181 + 1200 + 240; i++)
            {
                ProfileAllData[i] = Macros[5][i - 181 - 1200];
            }
            for (int i = 181 + 1440; i < 181 + 1440 + 240; i++)
            {
                ProfileAllData[i] = Macros[6][i - 181 - 1440];
            }
            for (int i = 181 + 1680; i < 181 + 1680 + 240; i++)
            {
                ProfileAllData[i] = Macros[7][i - 181 - 1680];
            }

            // With no list selection the file is named after the text box; otherwise the selected
            // entry's displayed text is used. WriteAllBytes creates the file or overwrites one
            // with the same name.
            if (ProfileList.SelectedIndex < 0)
            {
                File.WriteAllBytes(ProfileFolder + ProTextBox.Text + ".pf", ProfileAllData);
            }
            else
            {
                File.WriteAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).Content
                                                                            + ".pf", ProfileAllData);
            }

            // Macros are sent only when savemacro is true: list loads pass true, while Apply and
            // Restore pass false. Within that, only slots whose type byte is 6 are sent.
            if (savemacro == true)
            {            

                // Macro packet: bytes 0-1 are a fixed header, byte 2 the profile index, byte 3 the
                // checksum, and bytes 4-243 the 240 macro bytes.
                byte[] WMacro = new byte[244];
                WMacro[0] = 0x04;
                WMacro[1] = 0x1A;

                WMacro[2] = MainPage.Define.NowProfile;
                byte fg = 0;
                if (EEPROM.EEPROMAddress.ProfileData[27] == 6)
                {
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro1[i - 4];
                    }
                    // Checksum: fg is the byte-wrapped sum of bytes 4-243. When it is not zero it
                    // becomes 0xFF - fg + 1, which is 256 - fg, so the sum plus the checksum is a
                    // multiple of 256. Example: a sum of 0x37 gives 0xC9, and 0x37 + 0xC9 = 0x100;
                    // a zero sum stays 0.
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    // The short report sent first addresses the macro as slot + profile × 8.
                    // Example: profile 2, slot 3 gives 19.
                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(0 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash

                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }

                // The next six blocks and the one after them repeat the same steps for slots 1-7,
                // using ProfileMacro2-8 and addresses 1-7 + profile × 8; fg is reset each time.
                if (EEPROM.EEPROMAddress.ProfileData[32] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro2[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(1 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }

                if (EEPROM.EEPROMAddress.ProfileData[37] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro3[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(2 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }

                if (EEPROM.EEPROMAddress.ProfileData[42] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro4[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(3 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }
                if (EEPROM.EEPROMAddress.ProfileData[47] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro5[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(4 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }
                if (EEPROM.EEPROMAddress.ProfileData[52] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro6[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(5 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }
                if (EEPROM.EEPROMAddress.ProfileData[57] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro7[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(6 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }
                if (EEPROM.EEPROMAddress.ProfileData[62] == 6)
                {
                    WMacro[0] = 0x04;
                    WMacro[1] = 0x1A;

                    fg = 0;
                    for (int i = 4; i < 244; i++)
                    {
                        WMacro[i] = EEPROM.EEPROMAddress.ProfileMacro8[i - 4];
                    }
                    for (int i = 4; i < 244; i++)
                    {
                        fg = (byte)(fg + WMacro[i]);
                    }

                    if (Convert.ToInt16(fg) != 0)
                    {
                        fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - fg + 1).ToString("x"), 16));
                    }
                    WMacro[3] = Convert.ToByte(fg);

                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 11, (byte)(7 + MainPage.Define.NowProfile * 8), 0x01 }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(300);//等時間 Reflash
                    MainPage.Functions.HIDSetFeature(WMacro, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x805, 4, 0x1, 0x805);
                }
            }

            // Profile block header: 0x05, 0x1A, the profile index, then the checksum, computed by
            // the same 256 - sum rule over bytes 4-77.
            DaTARW[0] = (0x05);
            DaTARW[1] = (0x1A);
            DaTARW[2] = ((byte)NowProfile);
            TTTT = 0;
            for (int i = 4; i < 78; i++)
            {
                TTTT = (byte)(TTTT + DaTARW[i]);
            }
            if (Convert.ToInt16(TTTT) != 0)
            {
                TTTT = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - TTTT + 1).ToString("x"), 16));//取最後和值
            }
            DaTARW[3] = Convert.ToByte(TTTT);
            
            // The short report sent first ends in 1 here; SaveProfileName uses 3 for the name
            // block.
            MainPage.Functions.SetFeature(new byte[] { 0, 196, 12, (byte)NowProfile, 0x01 }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.DelayTime(300);//等時間 Reflash

            // All three branches send the same block; only OK hides the window afterwards.
            if (((System.Windows.Controls.Label)sender).Name == "ApplyB")
            {
                MainPage.Functions.HIDSetFeature(DaTARW, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x4E, 0, 1, 0x4E);
            }
            else if (((System.Windows.Controls.Label)sender).Name == "OKB")
            {
                MainPage.Functions.HIDSetFeature(DaTARW, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x4E, 0, 1, 0x4E);
                Hide();
            }
            else
            {
                MainPage.Functions.HIDSetFeature(DaTARW, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x4E, 0, 1, 0x4E);
            }

            // The list is rebuilt so a file created under a new name shows up, and the entry that
            // matches ProTextBox is selected without a reload.
            ListProfile();

            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Apply saves the file and sends the profile block without sending macros.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WriteProfileData(sender, false);
        }

        /// <summary>
        /// Handles both mode radio buttons by name. Battle needs bytes 23 and 25 both at 3;
        /// choosing it asks first and checks Normal if the answer is no. Normal maps byte 23 from 2
        /// or 3 to 2 and byte 25 from 1 or 3 to 1, so Battle's 3/3 becomes 2/1, and other values
        /// stay. Each changed byte is sent right away in its own report.
        /// </summary>
        private void BattleB_Checked(object sender, RoutedEventArgs e)
        {
            if (((System.Windows.Controls.RadioButton)sender).Name == "BattleB")
            {
                if (EEPROM.EEPROMAddress.ProfileData[23] != 3 || EEPROM.EEPROMAddress.ProfileData[25] != 3)
                {
                    if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text098))
                    {
                        EEPROM.EEPROMAddress.ProfileData[23] = 3;
                        EEPROM.EEPROMAddress.ProfileData[25] = 3;
                        MainPage.Functions.SetFeature(new byte[] { 0, 196, 15, 0, 0x13, EEPROM.EEPROMAddress.ProfileData[23] }, MainPage.Define.MouseDevice, 9);
                        MainPage.Functions.SetFeature(new byte[] { 0, 196, 15, 0, 0x15, EEPROM.EEPROMAddress.ProfileData[25] }, MainPage.Define.MouseDevice, 9);
                    }
                    else
                    {
                        NormalB.IsChecked = true;
                    }
                }
            }
            else if (((System.Windows.Controls.RadioButton)sender).Name == "NormalB")
            {
                if (EEPROM.EEPROMAddress.ProfileData[23] == 2 || EEPROM.EEPROMAddress.ProfileData[23] == 3)
                {
                    EEPROM.EEPROMAddress.ProfileData[23] = 2;
                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 15, 0, 0x13, EEPROM.EEPROMAddress.ProfileData[23] }, MainPage.Define.MouseDevice, 9);
                }
                if (EEPROM.EEPROMAddress.ProfileData[25] == 1 || EEPROM.EEPROMAddress.ProfileData[25] == 3)
                {
                    EEPROM.EEPROMAddress.ProfileData[25] = 1;
                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 15, 0, 0x15, EEPROM.EEPROMAddress.ProfileData[25] }, MainPage.Define.MouseDevice, 9);
                }
            }
            // Apply and OK are enabled on every pass through this handler, even when neither byte
            // changed.
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }

        /// <summary>
        /// Opens the lighting dialog on the working data. A SystemException while closing or
        /// opening leads to one more attempt in the catch. A true result redraws the buttons and
        /// enables Apply and OK. After that the radio buttons follow the global index if it
        /// changed, and raw input is registered again for this window.
        /// </summary>
        private void LightOptionB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (LightWindow != null)
                {
                    LightWindow.Close();
                    LightWindow = null;
                    LightWindow = new WindowControl.FVENTUSX.LightOption(EEPROM.EEPROMAddress.ProfileData);
                    LightWindow.ShowDialog();
                    if (LightWindow.DialogResult.Value)
                    {
                        ShowDeviceSetting();
                    }
                }
                else
                {
                    LightWindow = null;
                    LightWindow = new WindowControl.FVENTUSX.LightOption(EEPROM.EEPROMAddress.ProfileData);
                    LightWindow.ShowDialog();
                    if (LightWindow.DialogResult.Value)
                    {
                        ShowDeviceSetting();
                    }
                }
            }
            catch (SystemException)
            {
                LightWindow = null;
                LightWindow = new WindowControl.FVENTUSX.LightOption(EEPROM.EEPROMAddress.ProfileData);
                LightWindow.ShowDialog();
                if (LightWindow.DialogResult.Value)
                {
                    ShowDeviceSetting();
                }
            }

            if (NowProfile != MainPage.Define.NowProfile)
            {
                switch (MainPage.Define.NowProfile)
                {
                    case 0:
                        Profile1B.IsChecked = true;
                        break;
                    case 1:
                        Profile2B.IsChecked = true;
                        break;
                    case 2:
                        Profile3B.IsChecked = true;
                        break;
                    case 3:
                        Profile4B.IsChecked = true;
                        break;
                    case 4:
                        Profile5B.IsChecked = true;
                        break;
                    default:
                        break;
                }
                NowProfile = MainPage.Define.NowProfile;
            }

            if (LightWindow.DialogResult.Value)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }

            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            MainPage.Functions.RegRawInput(hwnd);
        }

        /// <summary>
        /// Same flow for the performance dialog, except that the global index is set from
        /// NowProfile before the dialog opens and the buttons are not redrawn afterwards.
        /// </summary>
        private void PerformaceB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainPage.Define.NowProfile = (byte)NowProfile;
            try
            {
                if (PerformaceWindow != null)
                {
                    PerformaceWindow.Close();
                    PerformaceWindow = null;
                    PerformaceWindow = new WindowControl.FVENTUSX.Performace(EEPROM.EEPROMAddress.ProfileData);
                    PerformaceWindow.ShowDialog();
                }
                else
                {
                    PerformaceWindow = null;
                    PerformaceWindow = new WindowControl.FVENTUSX.Performace(EEPROM.EEPROMAddress.ProfileData);
                    PerformaceWindow.ShowDialog();
                }
            }
            catch (SystemException)
            {
                PerformaceWindow = null;
                PerformaceWindow = new WindowControl.FVENTUSX.Performace(EEPROM.EEPROMAddress.ProfileData);
                PerformaceWindow.ShowDialog();
            }

            if (NowProfile != MainPage.Define.NowProfile)
            {
                switch (MainPage.Define.NowProfile)
                {
                    case 0:
                        Profile1B.IsChecked = true;
                        break;
                    case 1:
                        Profile2B.IsChecked = true;
                        break;
                    case 2:
                        Profile3B.IsChecked = true;
                        break;
                    case 3:
                        Profile4B.IsChecked = true;
                        break;
                    case 4:
                        Profile5B.IsChecked = true;
                        break;
                    default:
                        break;
                }
                NowProfile = MainPage.Define.NowProfile;
            }

            if (PerformaceWindow.DialogResult.Value)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }

            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            MainPage.Functions.RegRawInput(hwnd);
        }

        /*
         * Profile
         */
        private void Profile1BT_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the clicked enable box's bit in ProfileOFF by rebuilding the string around that
            // character, sends the mask and syncs the radio button again. Example: "00011011" with
            // Profile3BT checked becomes "00011" + "1" + "11" = "00011111", sent as 0x1F.
            System.Windows.Controls.Control CheckB = (System.Windows.Controls.Control)sender;
            if (CheckB.Name == "Profile1BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 7) + "1";
            }
            else if (CheckB.Name == "Profile2BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 6) + "1" + ProfileOFF.Substring(7, 1);
            }
            else if (CheckB.Name == "Profile3BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 5) + "1" + ProfileOFF.Substring(6, 2);
            }
            else if (CheckB.Name == "Profile4BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 4) + "1" + ProfileOFF.Substring(5, 3);
            }
            else if (CheckB.Name == "Profile5BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 3) + "1" + ProfileOFF.Substring(4, 4);
            }
            // The mask is sent as a byte in its own report, followed by the same short report that
            // follows the mask write in the Unchecked handler.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xde, 24, 0, Convert.ToByte(ProfileOFF, 2) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0, 196, 0, 0 }, MainPage.Define.MouseDevice, 9);
            switchProfile();
        }

        private void Profile1BT_Unchecked(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox CheckB = (System.Windows.Controls.CheckBox)sender;

            // ProfileOFF still has this box's bit set at this point. Four or five zeros among the
            // five profile characters mean no other profile is enabled, so the box is checked
            // again and nothing is sent; one profile stays enabled. Example: "00010000" with
            // Profile5BT unchecked has four zeros in "10000" and is refused.
            if (ProfileOFF.Substring(3, 5).Replace("1", "").Length > 3)
            {
                CheckB.IsChecked = true;
                return;
            }

            // Clears the bit for this box in the same character positions the Checked handler
            // sets.
            if (CheckB.Name == "Profile1BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 7) + "0";
            }
            else if (CheckB.Name == "Profile2BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 6) + "0" + ProfileOFF.Substring(7, 1);
            }
            else if (CheckB.Name == "Profile3BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 5) + "0" + ProfileOFF.Substring(6, 2);
            }
            else if (CheckB.Name == "Profile4BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 4) + "0" + ProfileOFF.Substring(5, 3);
            }
            else if (CheckB.Name == "Profile5BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 3) + "0" + ProfileOFF.Substring(4, 4);
            }

            // If the profile being disabled is the one shown, the first profile still enabled, in
            // order 1-5, is selected through its radio button.
            if (Profile1BT.IsChecked.Value == false && NowProfile == 0)
            {
                if (Profile2BT.IsChecked.Value == true)
                {
                    Profile2B.IsChecked = true;
                }
                else if (Profile3BT.IsChecked.Value == true)
                {
                    Profile3B.IsChecked = true;
                }
                else if (Profile4BT.IsChecked.Value == true)
                {
                    Profile4B.IsChecked = true;
                }
                else if (Profile5BT.IsChecked.Value == true)
                {
                    Profile5B.IsChecked = true;
                }
            }
            else if (Profile2BT.IsChecked.Value == false && NowProfile == 1)
            {
                if (Profile1BT.IsChecked.Value == true)
                {
                    Profile1B.IsChecked = true;
                }
                else if (Profile3BT.IsChecked.Value == true)
                {
                    Profile3B.IsChecked = true;
                }
                else if (Profile4BT.IsChecked.Value == true)
                {
                    Profile4B.IsChecked = true;
                }
                else if (Profile5BT.IsChecked.Value == true)
                {
                    Profile5B.IsChecked = true;
                }
            }
            else if (Profile3BT.IsChecked.Value == false && NowProfile == 2)
            {
                if (Profile1BT.IsChecked.Value == true)
                {
                    Profile1B.IsChecked = true;
                }
                else if (Profile2BT.IsChecked.Value == true)
                {
                    Profile2B.IsChecked = true;
                }
                else if (Profile4BT.IsChecked.Value == true)
                {
                    Profile4B.IsChecked = true;
                }
                else if (Profile5BT.IsChecked.Value == true)
                {
                    Profile5B.IsChecked = true;
                }
            }
            else if (Profile4BT.IsChecked.Value == false && NowProfile == 3)
            {
                if (Profile1BT.IsChecked.Value == true)
                {
                    Profile1B.IsChecked = true;
                }
                else if (Profile2BT.IsChecked.Value == true)
                {
                    Profile2B.IsChecked = true;
                }
                else if (Profile3BT.IsChecked.Value == true)
                {
                    Profile3B.IsChecked = true;
                }
                else if (Profile5BT.IsChecked.Value == true)
                {
                    Profile5B.IsChecked = true;
                }
            }
            else if (Profile5BT.IsChecked.Value == false && NowProfile == 4)
            {
                if (Profile1BT.IsChecked.Value == true)
                {
                    Profile1B.IsChecked = true;
                }
                else if (Profile2BT.IsChecked.Value == true)
                {
                    Profile2B.IsChecked = true;
                }
                else if (Profile3BT.IsChecked.Value == true)
                {
                    Profile3B.IsChecked = true;
                }
                else if (Profile4BT.IsChecked.Value == true)
                {
                    Profile4B.IsChecked = true;
                }
            }
            // The new mask goes to the device after any profile change above has been started.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xde, 24, 0, Convert.ToByte(ProfileOFF, 2) }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0, 196, 0, 0 }, MainPage.Define.MouseDevice, 9);
        }

        /*
         * Another
         */
        private void HelpB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the local help page with its default handler. A missing file raises a
            // Win32Exception, which derives from SystemException and is ignored.
            try
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\VENTUS X\\Help\\QIG_en.html");
            }
            catch (SystemException)
            {

            }
        }

        private void WebB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the web page with the default handler.
            Process.Start("http://my.vendor.example/");
        }

        /// <summary>
        /// After confirmation, copies the 61-byte Restore resource over working bytes 4-64 and the
        /// same bytes of the active profile's cache. It then saves and sends through
        /// WriteProfileData as if Apply were pressed. The name and macro buffers are not part of
        /// the copy.
        /// </summary>
        private void RestoreB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text099))
            {
                this.Cursor = Cursors.Wait;
                switch (NowProfile)
                {
                    case 0:
                        for (int i = 4; i < 4 + 61; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = PritaTix.Properties.Resources.Restore[i - 4];
                            EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 1:
                        for (int i = 4; i < 4 + 61; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = PritaTix.Properties.Resources.Restore[i - 4];
                            EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 2:
                        for (int i = 4; i < 4 + 61; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = PritaTix.Properties.Resources.Restore[i - 4];
                            EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 3:
                        for (int i = 4; i < 4 + 61; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = PritaTix.Properties.Resources.Restore[i - 4];
                            EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                        break;
                    case 4:
                        for (int i = 4; i < 4 + 61; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = PritaTix.Properties.Resources.Restore[i - 4];
                            EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                        break;
                    default:
                        break;
                }
                // ApplyB is passed as sender so WriteProfileData takes its Apply path, which does
                // not hide the window.
                WriteProfileData(ApplyB, false);
                MainPage.Functions.SetFeature(new byte[] { 0, 196, 0 }, MainPage.Define.MouseDevice, 9);
                ShowDeviceSetting();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Stores the chosen link file for the active profile under "ProfileNLinkName", N being
        /// 0-4. Element 2 of SelectLinkFile's result is stored, including an empty string when
        /// nothing was chosen.
        /// </summary>
        private void LinkToPB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.RegistryKey path = Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.CreateSubKey("PridaRia");
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.CreateSubKey("GAMING MOUSE");
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.OpenSubKey("GAMING MOUSE", true);
            path = path.CreateSubKey(ModelName);
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.OpenSubKey("GAMING MOUSE", true);
            path = path.OpenSubKey(ModelName, true);

            String[] CPath;
            CPath = MainPage.WinFormControls.SelectLinkFile(true);
            switch (NowProfile)
            {
                case 0:
                    path.SetValue("Profile0LinkName", CPath[2]);
                    break;
                case 1:
                    path.SetValue("Profile1LinkName", CPath[2]);
                    break;
                case 2:
                    path.SetValue("Profile2LinkName", CPath[2]);
                    break;
                case 3:
                    path.SetValue("Profile3LinkName", CPath[2]);
                    break;
                case 4:
                    path.SetValue("Profile4LinkName", CPath[2]);
                    break;
            }

            // Checked and Unchecked fire only on a change, so LinkB is driven through both states.
            // An empty choice ends unchecked, with LinkB_Unchecked writing FALSE; any other ends
            // checked, with TRUE written, whatever the box showed before.
            if (CPath[2] == "")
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
        /// Copies the selected profile file, found by its full ToolTip name, to the chosen path and
        /// overwrites a file already there. The dialog opens before the selection is checked; with
        /// nothing selected the method returns after it. Errors from the copy are ignored.
        /// </summary>
        private void ExportB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.FileName = "";
            saveFileDialog.InitialDirectory = ProfileFolder;
            saveFileDialog.Filter = "Profile File(*.Pf)|*.pf";
            saveFileDialog.ShowDialog();
            ComboBoxItem cb = new ComboBoxItem();

            if (ProfileList.Items.Count > 0 && ProfileList.SelectedIndex > -1)
            {
                cb = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
            }
            else
            {
                cb = null;
                return;
            }
            // Cancelling leaves FileName empty, so no copy is made.
            if (saveFileDialog.FileName != string.Empty)
            {
                try
                {
                    File.Copy(ProfileFolder + cb.ToolTip.ToString() + ".pf", saveFileDialog.FileName, true);
                }
                catch (SystemException)
                {

                }
            }
            cb = null;
        }

        /// <summary>
        /// Copies the chosen .pf into ProfileFolder under its own file name, replacing a file with
        /// that name, then rebuilds the list. Cancel leaves FileName empty; copy errors are
        /// ignored.
        /// </summary>
        private void ImportB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.FileName = "";
            openFile.InitialDirectory = ProfileFolder;
            openFile.Filter = "Profile File(*.Pf)|*.pf";
            openFile.ShowDialog();
            if (openFile.FileName != string.Empty)
            {
                try
                {
                    File.Copy(openFile.FileName, ProfileFolder + openFile.SafeFileName, true);
                }
                catch (SystemException)
                {

                }
            }
            ListProfile();
        }

        /// <summary>
        /// Finds the first free "_N" suffix by recursion and copies the base file to it. Example:
        /// with "Foo.pf" and "Foo_1.pf" present, _1 is taken, so the copy goes to "Foo_2.pf".
        /// </summary>
        private void CopyFile(string FileExtension, int FileCount, string SFileN)
        {
            if (File.Exists(FileExtension + "_" + FileCount + SFileN) == true)
            {
                FileCount++;
                CopyFile(FileExtension, FileCount, ".pf");
            }
            else
                File.Copy(FileExtension + SFileN, FileExtension + "_" + FileCount + SFileN);
        }

        private void CopyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ProfileList.Items.Count > 0 && ProfileList.SelectedIndex > -1)
            {
                ComboBoxItem cb = new ComboBoxItem();
                cb = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
                try
                {
                    // The name is cut at the first underscore, so copying "Foo_1" also copies from
                    // "Foo.pf" and numbers from there. A name without "_" makes IndexOf return -1;
                    // Remove(-1) then throws ArgumentOutOfRangeException, a SystemException, and
                    // the catch copies under the full name instead.
                    CopyFile(ProfileFolder + cb.ToolTip.ToString().Remove(cb.ToolTip.ToString().IndexOf("_")), 1, ".pf");
                }
                catch (SystemException)
                {
                    CopyFile(ProfileFolder + cb.ToolTip, 1, ".pf");
                }
                ListProfile();
                cb = null;
            }
        }

        /// <summary>
        /// Needs more than one entry, so the last profile file cannot be deleted. Setting index 0
        /// afterwards can raise SelectionChanged, which loads that file into the active profile
        /// when windowactive is true.
        /// </summary>
        private void DeleteB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ProfileList.Items.Count > 1 && ProfileList.SelectedIndex > -1)
            {
                ComboBoxItem cb = new ComboBoxItem();
                cb = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
                File.Delete(ProfileFolder + cb.ToolTip + ".pf");
                ListProfile();
                cb = null;
            }
            ProfileList.SelectedIndex = 0;
        }

        /// <summary>
        /// Counter for the two-digit suffix NewFile tries after a name collision; it keeps its
        /// value between calls.
        /// </summary>
        int filecount = 1;
        /// <summary>
        /// Creates FileFolder\ + FileName + FileCount + FileExtension from the File template and
        /// writes the name into both name fields of that template array. FileMode.CreateNew throws
        /// IOException when the file exists. The catch then retries with a two-digit suffix,
        /// counting up to 99 and stopping without an error at 100.
        /// </summary>
        private void NewFile(string FileExtension, byte[] File, string FileFolder, string FileName, string FileCount)
        {
            try
            {
                FileStream obj = new FileStream(FileFolder + @"\" + FileName + FileCount + FileExtension, FileMode.CreateNew);
                // Creating the "01" name resets the counter for later collisions.
                if (FileCount == "01")
                {
                    filecount = 1;
                }
                using (BinaryWriter writer = new BinaryWriter(obj))
                {
                    byte[] sd = System.Text.Encoding.Unicode.GetBytes(FileName + FileCount);
                    byte[] fileName = new byte[47];

                    // Byte 0 of the 47-byte block is the length field, followed by the encoded
                    // name. The first 46 bytes of the block go to template offsets 87 and 134,
                    // matching the file layout.
                    fileName[0] = (byte)(sd.Length * 2);
                    for (int i = 1; sd.Length + 1 > i; i++)
                    {
                        fileName[i] = sd[i - 1];
                    }
                    for (int i = 0; 46 > i; i++)
                    {
                        File[134 + i] = fileName[i];
                        File[87 + i] = fileName[i];
                    }

                    // The whole template, now holding the name, is written byte by byte; closing
                    // the writer also closes the stream.
                    for (int i = 0; i < File.Length; i++)
                    {
                        writer.BaseStream.WriteByte(File[i]);
                    }
                    writer.Close();
                }

                obj.Dispose();
            }
            catch (IOException)
            {
                // First collision for a name without suffix: retry with the counter as two digits.
                // Example: "Default.pf" taken and filecount 1 → "Default01.pf".
                if (FileCount == "")
                {
                    NewFile(FileExtension, File, FileFolder, FileName, (String.Format("{0:00}", filecount)));
                }
                else
                {
                    // Later collisions move the counter on. Example: "Profile#01.pf" taken with
                    // filecount 1 → "Profile#02.pf" is tried next.
                    filecount = Convert.ToInt16(filecount) + 1;
                    if (filecount < 100)
                    {
                        NewFile(FileExtension, File, FileFolder, FileName, (String.Format("{0:00}", filecount)));
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new profile file named "Profile#" with the next free two-digit number from the
        /// Default template, then rebuilds the list.
        /// </summary>
        private void FileB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            NewFile(".pf", PritaTix.Properties.Resources.Default, ProfileFolder, "Profile#", "01");
            ListProfile();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Commits the text-box name when e is "Return"; Key.Enter and Key.Return share a value, so
        /// both keys arrive as that text. It updates the working and per-profile name arrays,
        /// patches and renames the selected .pf file, sends the name block and selects the list
        /// entry again.
        /// </summary>
        private void SaveProfileName(object sender, string e)
        {
            if (e == "Return")
            {
                this.Cursor = Cursors.Wait;
                byte[] TaTaly = Encoding.Unicode.GetBytes(ProTextBox.Text);

                // New 46-byte arrays pad the name with zeros. The text box allows at most 14
                // characters, which is at most 28 UTF-16 bytes.
                EEPROM.EEPROMAddress.ProfileName = new byte[46];
                byte[] ProName = new byte[78];
                byte Fg;

                switch (NowProfile)
                {
                    case 0:
                        // The length byte is the UTF-16 byte count. Example: "Abc" gives 6, which
                        // LoadProfileData later halves back to 3 characters.
                        EEPROM.EEPROMAddress.P1L = System.Convert.ToByte(ProTextBox.Text.Length * 2);
                        ProName[4] = EEPROM.EEPROMAddress.P1L;

                        EEPROM.EEPROMAddress.Profile1Name = new byte[46];
                        for (int i = 0; TaTaly.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = TaTaly[i];
                            EEPROM.EEPROMAddress.Profile1Name[i] = TaTaly[i];
                        }
                        break;
                    case 1:
                        EEPROM.EEPROMAddress.P2L = System.Convert.ToByte(ProTextBox.Text.Length * 2);
                        ProName[4] = EEPROM.EEPROMAddress.P2L;

                        EEPROM.EEPROMAddress.Profile2Name = new byte[46];
                        for (int i = 0; TaTaly.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = TaTaly[i];
                            EEPROM.EEPROMAddress.Profile2Name[i] = TaTaly[i];
                        }
                        break;
                    case 2:
                        EEPROM.EEPROMAddress.P3L = System.Convert.ToByte(ProTextBox.Text.Length * 2);
                        ProName[4] = EEPROM.EEPROMAddress.P3L;

                        EEPROM.EEPROMAddress.Profile3Name = new byte[46];
                        for (int i = 0; TaTaly.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = TaTaly[i];
                            EEPROM.EEPROMAddress.Profile3Name[i] = TaTaly[i];
                        }
                        break;
                    case 3:
                        EEPROM.EEPROMAddress.P4L = System.Convert.ToByte(ProTextBox.Text.Length * 2);
                        ProName[4] = EEPROM.EEPROMAddress.P4L;

                        EEPROM.EEPROMAddress.Profile4Name = new byte[46];
                        for (int i = 0; TaTaly.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = TaTaly[i];
                            EEPROM.EEPROMAddress.Profile4Name[i] = TaTaly[i];
                        }
                        break;
                    case 4:
                        EEPROM.EEPROMAddress.P5L = System.Convert.ToByte(ProTextBox.Text.Length * 2);
                        ProName[4] = EEPROM.EEPROMAddress.P5L;

                        EEPROM.EEPROMAddress.Profile5Name = new byte[46];
                        for (int i = 0; TaTaly.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = TaTaly[i];
                            EEPROM.EEPROMAddress.Profile5Name[i] = TaTaly[i];
                        }
                        break;
                    default:
                        break;
                }
                // For a NowProfile outside 0-4, ProName[4] stays 0, so the working length becomes
                // 0.
                EEPROM.EEPROMAddress.PL = ProName[4];
                // Only a selected entry's file is changed. Its length bytes 87/134 and both name
                // copies are rewritten, then the file is moved to the text-box name.
                if (ProfileList.SelectedIndex > -1)
                {
                    byte[] sd = File.ReadAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip
                                                                            + ".pf");
                    sd[87] = EEPROM.EEPROMAddress.PL;
                    sd[134] = EEPROM.EEPROMAddress.PL;
                    for (int i = 0; 46 > i; i++)
                    {
                        sd[135 + i] = EEPROM.EEPROMAddress.ProfileName[i];
                        sd[88 + i] = EEPROM.EEPROMAddress.ProfileName[i];
                    }

                    File.WriteAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip
                            + ".pf", sd);

                    // The file takes the text box name after it is rewritten. When another file
                    // already has that name, File.Move throws IOException and the file keeps its
                    // own.
                    try
                    {
                        File.Move(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip + ".pf",
                                     ProfileFolder + ProTextBox.Text + ".pf");
                    }
                    catch (IOException)
                    {
                    }
                }
                // Name block: bytes 0-1 a fixed header, 2 the profile index, 3 the checksum, 4 the
                // length and 5-50 the name. The checksum follows the 256 - sum rule over bytes
                // 4-77.
                for (int i = 0; i < 46; i++)
                {
                    ProName[i + 5] = EEPROM.EEPROMAddress.ProfileName[i];

                }
                ProName[0] = (0x06);
                ProName[1] = (0x1A);
                ProName[2] = ((byte)NowProfile);

                Fg = 0;
                for (int i = 4; i < 78; i++)
                {
                    Fg = (byte)(Fg + ProName[i]);//取和值
                }
                if (Convert.ToInt16(Fg) != 0)
                {
                    Fg = Convert.ToByte(System.Convert.ToByte((Convert.ToInt16("FF", 16) - Fg + 1).ToString("x"), 16));//取最後和值
                }
                ProName[3] = Convert.ToByte(Fg);

                // The short report sent first ends in 3, and the block follows straight away,
                // without the 300 ms pause WriteProfileData uses.
                MainPage.Functions.SetFeature(new byte[] { 0, 196, 12, (byte)NowProfile, 0x03 }, MainPage.Define.MouseDevice, 9);
                MainPage.Functions.HIDSetFeature(ProName, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 0x4E, 0, 1, 0x4E);
                // The list is rebuilt so the renamed file appears, then the new name is selected
                // with windowactive cleared.
                ListProfile();
                for (int i = 0; ProfileList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)ProfileList.Items[i]).Content.ToString() == ProTextBox.Text.ToString())
                    {
                        windowactive = false;
                        ProfileList.SelectedIndex = i;
                        windowactive = true;
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    else if (ProfileList.Items.Count == i + 1)
                    {
                        ProfileList.SelectedIndex = -1;
                    }
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Each key press is passed on by name; only Return commits the name.
        /// </summary>
        private void ProTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            SaveProfileName(sender, e.Key.ToString());
        }

        /// <summary>
        /// Removes the characters Windows does not allow in file names, since this text becomes a
        /// file name. Only the first kind found is removed per call, but assigning Text raises
        /// TextChanged again, so further kinds are removed in the nested calls.
        /// </summary>
        private void ProTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox Word = (TextBox)sender;

            if (Word.Text.Contains(@"\"))
            {
                Word.Text = Word.Text.Replace(@"\", "");
            }
            else if (Word.Text.Contains("/"))
            {
                Word.Text = Word.Text.Replace("/", "");
            }
            else if (Word.Text.Contains(":"))
            {
                Word.Text = Word.Text.Replace(":", "");
            }
            else if (Word.Text.Contains("*"))
            {
                Word.Text = Word.Text.Replace("*", "");
            }
            else if (Word.Text.Contains("?"))
            {
                Word.Text = Word.Text.Replace("?", "");
            }
            else if (Word.Text.Contains(@""""))
            {
                char tmp = '"';
                Word.Text = Word.Text.Replace(tmp.ToString(), "");
            }
            else if (Word.Text.Contains("<"))
            {
                Word.Text = Word.Text.Replace("<", "");
            }
            else if (Word.Text.Contains(">"))
            {
                Word.Text = Word.Text.Replace(">", "");
            }
            else if (Word.Text.Contains("|"))
            {
                Word.Text = Word.Text.Replace("|", "");
            }
            // 15 or more characters are cut to 14, which keeps the encoded name inside the 46-byte
            // name field.
            if (Word.Text.Length >= 15)
            {
                Word.Text = Word.Text.Substring(0, 14);
            }
            // The caret moves to the end, because replacing Text would otherwise leave it at the
            // start.
            Word.Select(Word.Text.Length, 0);
        }

        /// <summary>
        /// Shows the selected name. When windowactive is true, meaning the selection did not come
        /// from code in this window, it loads that file into the active profile and sends it to the
        /// device.
        /// </summary>
        private void ProfileList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            if (ProfileList.SelectedIndex > -1)
            {
                ProfileList.ToolTip = ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).Content;
                ProTextBox.Text = ProfileList.ToolTip.ToString();
                ProTextBox.ToolTip = ProfileList.ToolTip.ToString();
                if (windowactive == true)
                {
                    // File offsets: 6 onward map to working bytes 4 onward, 88-133 to the name,
                    // and 181 + 240 × slot to the eight macros.
                    byte[] Reading = File.ReadAllBytes(ProfileFolder + ((ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex]).ToolTip + ".pf");
                    for (int i = 4; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = Reading[6 + i - 4];
                    }

                    for (int i = 0; EEPROM.EEPROMAddress.ProfileName.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileName[i] = Reading[88 + i];
                    }


                    for (int i = 181; 181 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro1[i - 181] = Reading[i];
                    }
                    for (int i = 181 + 240; 181 + 240 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro2[i - 181 - 240] = Reading[i];
                    }
                    for (int i = 181 + 480; 181 + 480 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro3[i - 181 - 480] = Reading[i];
                    }
                    for (int i = 181 + 720; 181 + 720 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro4[i - 181 - 720] = Reading[i];
                    }
                    for (int i = 181 + 960; 181 + 960 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro5[i - 181 - 960] = Reading[i];
                    }
                    for (int i = 181 + 1200; 181 + 1200 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro6[i - 181 - 1200] = Reading[i];
                    }
                    for (int i = 181 + 1440; 181 + 1440 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro7[i - 181 - 1440] = Reading[i];
                    }
                    for (int i = 181 + 1680; 181 + 1680 + 240 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro8[i - 181 - 1680] = Reading[i];
                    }

                    // The loaded data, name length, name and macros also replace the active
                    // profile's cache, name array and per-profile macro copies, so switching away
                    // and back keeps the loaded file's contents.
                    switch (NowProfile)
                    {
                        case 0:
                            for (int i = 4; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Data[i] = Reading[6 + i - 4];
                            }
                            EEPROM.EEPROMAddress.P1L = Reading[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile1Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Name[i] = Reading[88 + i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro1[i] = EEPROM.EEPROMAddress.ProfileMacro1[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro2[i] = EEPROM.EEPROMAddress.ProfileMacro2[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro3[i] = EEPROM.EEPROMAddress.ProfileMacro3[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro4[i] = EEPROM.EEPROMAddress.ProfileMacro4[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro5[i] = EEPROM.EEPROMAddress.ProfileMacro5[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro6[i] = EEPROM.EEPROMAddress.ProfileMacro6[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro7[i] = EEPROM.EEPROMAddress.ProfileMacro7[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro8[i] = EEPROM.EEPROMAddress.ProfileMacro8[i];
                            }
                            break;
                        case 1:
                            for (int i = 4; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Data[i] = Reading[6 + i - 4];
                            }
                            EEPROM.EEPROMAddress.P2L = Reading[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile2Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Name[i] = Reading[88 + i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro1[i] = EEPROM.EEPROMAddress.ProfileMacro1[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro2[i] = EEPROM.EEPROMAddress.ProfileMacro2[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro3[i] = EEPROM.EEPROMAddress.ProfileMacro3[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro4[i] = EEPROM.EEPROMAddress.ProfileMacro4[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro5[i] = EEPROM.EEPROMAddress.ProfileMacro5[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro6[i] = EEPROM.EEPROMAddress.ProfileMacro6[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro7[i] = EEPROM.EEPROMAddress.ProfileMacro7[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro8[i] = EEPROM.EEPROMAddress.ProfileMacro8[i];
                            }
                            break;
                        case 2:
                            for (int i = 4; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Data[i] = Reading[6 + i - 4];
                            }
                            EEPROM.EEPROMAddress.P3L = Reading[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile3Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Name[i] = Reading[88 + i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro1[i] = EEPROM.EEPROMAddress.ProfileMacro1[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro2[i] = EEPROM.EEPROMAddress.ProfileMacro2[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro3[i] = EEPROM.EEPROMAddress.ProfileMacro3[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro4[i] = EEPROM.EEPROMAddress.ProfileMacro4[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro5[i] = EEPROM.EEPROMAddress.ProfileMacro5[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro6[i] = EEPROM.EEPROMAddress.ProfileMacro6[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro7[i] = EEPROM.EEPROMAddress.ProfileMacro7[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro8[i] = EEPROM.EEPROMAddress.ProfileMacro8[i];
                            }
                            break;
                        case 3:
                            for (int i = 4; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Data[i] = Reading[6 + i - 4];
                            }
                            EEPROM.EEPROMAddress.P4L = Reading[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile4Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Name[i] = Reading[88 + i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro1[i] = EEPROM.EEPROMAddress.ProfileMacro1[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro2[i] = EEPROM.EEPROMAddress.ProfileMacro2[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro3[i] = EEPROM.EEPROMAddress.ProfileMacro3[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro4[i] = EEPROM.EEPROMAddress.ProfileMacro4[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro5[i] = EEPROM.EEPROMAddress.ProfileMacro5[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro6[i] = EEPROM.EEPROMAddress.ProfileMacro6[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro7[i] = EEPROM.EEPROMAddress.ProfileMacro7[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro8[i] = EEPROM.EEPROMAddress.ProfileMacro8[i];
                            }
                            break;
                        case 4:
                            for (int i = 4; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Data[i] = Reading[6 + i - 4];
                            }
                            EEPROM.EEPROMAddress.P5L = Reading[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile5Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Name[i] = Reading[88 + i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro1.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro1[i] = EEPROM.EEPROMAddress.ProfileMacro1[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro2.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro2[i] = EEPROM.EEPROMAddress.ProfileMacro2[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro3.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro3[i] = EEPROM.EEPROMAddress.ProfileMacro3[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro4.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro4[i] = EEPROM.EEPROMAddress.ProfileMacro4[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro5.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro5[i] = EEPROM.EEPROMAddress.ProfileMacro5[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro6.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro6[i] = EEPROM.EEPROMAddress.ProfileMacro6[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro7.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro7[i] = EEPROM.EEPROMAddress.ProfileMacro7[i];
                            }

                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro8.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro8[i] = EEPROM.EEPROMAddress.ProfileMacro8[i];
                            }
                            break;
                        default:
                            break;
                    }


                    // Saves the file again and sends data and macros (true), then sends the name
                    // through SaveProfileName, which also selects the list entry again.
                    WriteProfileData(ApplyB, true);
                    SaveProfileName(ProTextBox, "Return");
                    MainPage.Functions.SetFeature(new byte[] { 0, 196, 0 }, MainPage.Define.MouseDevice, 9);
                    ShowDeviceSetting();
                }
            }
            else
            {
                // With nothing selected the tooltip is cleared and nothing is loaded.
                ProfileList.ToolTip = null;
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        /// <summary>
        /// The macro-page label turns red on hover and white on leave.
        /// </summary>
        private void MacroP_MouseEnter(object sender, MouseEventArgs e)
        {
            MacroP.Foreground = Brushes.Red;
        }

        private void MacroP_MouseLeave(object sender, MouseEventArgs e)
        {
            MacroP.Foreground = Brushes.White;
        }

        /// <summary>
        /// Opens the macro editor modally. An earlier instance is closed first, and a
        /// SystemException leads to one more attempt with a new instance.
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
                    MacroWindow = new WindowControl.FVENTUSX.MacroPage();
                    MacroWindow.ShowDialog();
                }
                else
                {
                    MacroWindow = null;
                    MacroWindow = new WindowControl.FVENTUSX.MacroPage();
                    MacroWindow.ShowDialog();
                }
            }
            catch (SystemException)
            {
                MacroWindow = null;
                MacroWindow = new WindowControl.FVENTUSX.MacroPage();
                MacroWindow.ShowDialog();
            }
        }

        #region LinkRegister

        /// <summary>
        /// Stores TRUE for the active profile's link, the value ShowDeviceSetting reads to check
        /// LinkB. The key chain is created first, as in ShowDeviceSetting.
        /// </summary>
        private void LinkB_Checked(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.RegistryKey path = Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.CreateSubKey("PridaRia");
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.CreateSubKey("GAMING MOUSE");
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.OpenSubKey("GAMING MOUSE", true);
            path = path.CreateSubKey(ModelName);
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.OpenSubKey("GAMING MOUSE", true);
            path = path.OpenSubKey(ModelName, true);


            switch (NowProfile)
            {
                case 0:
                    path.SetValue("Profile0LinkON", "TRUE");
                    break;
                case 1:
                    path.SetValue("Profile1LinkON", "TRUE");
                    break;
                case 2:
                    path.SetValue("Profile2LinkON", "TRUE");
                    break;
                case 3:
                    path.SetValue("Profile3LinkON", "TRUE");
                    break;
                case 4:
                    path.SetValue("Profile4LinkON", "TRUE");
                    break;
            }
        }

        /// <summary>
        /// Stores FALSE for the active profile's link; ShowDeviceSetting then shows the box
        /// unchecked.
        /// </summary>
        private void LinkB_Unchecked(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.RegistryKey path = Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.CreateSubKey("PridaRia");
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.CreateSubKey("GAMING MOUSE");
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.OpenSubKey("GAMING MOUSE", true);
            path = path.CreateSubKey(ModelName);
            path = Microsoft.Win32.Registry.CurrentUser;
            path = path.OpenSubKey("Software", true);
            path = path.OpenSubKey("PridaRia", true);
            path = path.OpenSubKey("GAMING MOUSE", true);
            path = path.OpenSubKey(ModelName, true);


            switch (NowProfile)
            {
                case 0:
                    path.SetValue("Profile0LinkON", "FALSE");
                    break;
                case 1:
                    path.SetValue("Profile1LinkON", "FALSE");
                    break;
                case 2:
                    path.SetValue("Profile2LinkON", "FALSE");
                    break;
                case 3:
                    path.SetValue("Profile3LinkON", "FALSE");
                    break;
                case 4:
                    path.SetValue("Profile4LinkON", "FALSE");
                    break;
            }
        }

        #endregion
    }


}
