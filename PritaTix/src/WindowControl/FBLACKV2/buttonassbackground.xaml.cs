using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Runtime.InteropServices;
using MainPage;
using PritaTix.WindowControl.FVENTUSX;
using Microsoft.Win32;
namespace PritaTix.WindowControl.FBLACKV2
{
    /// <summary>
    /// Interaction logic for ButtonAssBackGround.xaml
    /// </summary>
    public partial class ButtonAssBackGround : Window
    {
        /// <summary>
        /// The item texts set here double as keys. SingleKeyFunction_SelectionChanged compares
        /// Content with these same Language strings, so an item's text and its branch must change
        /// together.
        /// </summary>
        private void PathUIString()
        {
            Level.Content = MainPage.Language.Text211;
            Level.ToolTip = MainPage.Language.Text211;

            Asm.Content = MainPage.Language.Text169;
            Re.Content = MainPage.Language.Text170;
            WarningL.Content = MainPage.Language.Text207;

            FS1.Content = MainPage.Language.Text031;
            FS2.Content = MainPage.Language.Text157;
            FS3.Content = MainPage.Language.Text024;
            FS4.Content = MainPage.Language.Text025;
            FS5.Content = MainPage.Language.Text022;
            FS6.Content = MainPage.Language.Text021;
            FS7.Content = MainPage.Language.Text023;
            
            FS1.ToolTip = MainPage.Language.Text031;
            FS2.ToolTip = MainPage.Language.Text157;
            FS3.ToolTip = MainPage.Language.Text024;
            FS4.ToolTip = MainPage.Language.Text025;
            FS5.ToolTip = MainPage.Language.Text022;
            FS6.ToolTip = MainPage.Language.Text021;
            FS7.ToolTip = MainPage.Language.Text023;

            ENXY.Content = MainPage.Language.Text074;
            LinkB2.ToolTip = MainPage.Language.Text074;
            Level.Content = MainPage.Language.Text171;
            Level.ToolTip = MainPage.Language.Text171;
            ApplyB.Content = MainPage.Language.Text068;
            ApplyB.ToolTip = MainPage.Language.Text068;
            CancelB.Content = MainPage.Language.Text161;
            CancelB.ToolTip = MainPage.Language.Text161;
            OKB.Content = MainPage.Language.Text067;
            OKB.ToolTip = MainPage.Language.Text067;

            S1.Content = MainPage.Language.Text011;
            S1.ToolTip = MainPage.Language.Text011;
            S2.Content = MainPage.Language.Text012;
            S2.ToolTip = MainPage.Language.Text012;
            S3.Content = MainPage.Language.Text013;
            S3.ToolTip = MainPage.Language.Text013;
            S4.Content = MainPage.Language.Text014;
            S4.ToolTip = MainPage.Language.Text014;
            S5.Content = MainPage.Language.Text015;
            S5.ToolTip = MainPage.Language.Text015;
            LLevel.Content = MainPage.Language.Text022;
            LLevel.ToolTip = MainPage.Language.Text022;

            ML.Content = MainPage.Language.Text071;
            KL.Content = MainPage.Language.Text072;
            K1.Content = MainPage.Language.Text001;
            K1.ToolTip = MainPage.Language.Text001;
            K2.Content = MainPage.Language.Text002;
            K2.ToolTip = MainPage.Language.Text002;
            K3.Content = MainPage.Language.Text003;
            K3.ToolTip = MainPage.Language.Text003;
            K4.Content = MainPage.Language.Text004;
            K4.ToolTip = MainPage.Language.Text004;
            K5.Content = MainPage.Language.Text005;
            K5.ToolTip = MainPage.Language.Text005;
            K6.Content = MainPage.Language.Text006;
            K6.ToolTip = MainPage.Language.Text006;
            K7.Content = MainPage.Language.Text007;
            K7.ToolTip = MainPage.Language.Text007;
            K8.Content = MainPage.Language.Text008;
            K8.ToolTip = MainPage.Language.Text008;
            K9.Content = MainPage.Language.Text009;
            K9.ToolTip = MainPage.Language.Text009;
            K10.Content = MainPage.Language.Text010;
            K10.ToolTip = MainPage.Language.Text010;

            M1.Content = MainPage.Language.Text027;
            M1.ToolTip = MainPage.Language.Text027;
            M2.Content = MainPage.Language.Text028;
            M2.ToolTip = MainPage.Language.Text028;
            M3.Content = MainPage.Language.Text029;
            M3.ToolTip = MainPage.Language.Text029;
            M4.Content = MainPage.Language.Text030;
            M4.ToolTip = MainPage.Language.Text030;

            CL.Content = MainPage.Language.Text212;
            AL.Content = MainPage.Language.Text206;

        }

        Point WindowMouseXY = new Point(0, 0);
        System.Windows.Media.SolidColorBrush Color1 = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
        /// <summary>
        /// The folder ends with a backslash so file names can be appended to it and stripped from
        /// found paths directly.
        /// </summary>
        string MacroFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\PridaRia\GAMING MOUSE\BLACK V2\Macro\";

        byte[] BProfileData;
        byte[] BProfileRawData;
        MainPage.Macro.Macrox KeyData = new MainPage.Macro.Macrox();
        /// <summary>
        /// LaunchApp holds the application path and name pair read in switchProfile. Cancel writes
        /// it back.
        /// </summary>
        string[] LaunchApp = new string[2] { "", "" };
        int ButtonNum;
        /// <summary>
        /// MacroData is laid out as 292 bytes. Bytes 0 to 3 are sent in reverse order to the four
        /// per-button bytes, and bytes 0 and 1 also hold the repeat mode and count set by MRepeat.
        /// Bytes 5 to 39 are the header and bytes 40 to 291 the body.
        /// </summary>
        byte[] MacroData = new byte[292];
        Window LevelSet;
        Window MacroWindow;
        #region ButtonAssBackGround 事件
        public ButtonAssBackGround(byte[] Data,int Num)
        {
            InitializeComponent();
            // PathUIString has to run before initData. The selection handlers pick their branch by
            // comparing an item's Content with the Language strings, and K1 to K10 and S1 to S5
            // only get their text in PathUIString. If initData ran first, the stored bytes would
            // match no item.
            PathUIString();
            // ButtonNum must be set before initData, because every offset into the profile bytes
            // is computed from it.
            ButtonNum = Num;
            initData(Data);
        }
        #endregion
        #region LoadProfileData 使用者設定檔讀取
        /// <summary>
        /// This fills EEPROM.EEPROMAddress.ProfileData and ProfileName for profile P, 0 to 4. The
        /// device is read only the first time. After that the per-profile arrays act as a cache,
        /// and a null array means the profile has not been read yet.
        /// </summary>
        private void LoadProfileData(byte P)
        {
            switch (P)
            {
                case 0:
                    {
                        if (EEPROM.EEPROMAddress.Profile1Data == null)
                        {
                            // Each read fetches one byte. A 0xDF feature report carries the
                            // address low byte at index 2 and the high byte at index 4, and the
                            // following GetFeature returns the value at index 2. For address
                            // 0x3B05 that is 0x05 and 0x3B.
                            int Address = 0x3B00;
                            Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte(Address % 256), 0x00, Convert.ToByte(Address / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                            byte[] Str = Functions.GetFeature(0x00, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.P1L = Str[2];
                            EEPROM.EEPROMAddress.PL = Str[2];//目前設定

                            byte[] readBuf = new byte[9];

                            // The 46 bytes after the base address hold the name and are stored
                            // from index 0, so both name arrays need at least 46 entries.
                            for (int i = 1; i < 47; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileName[i - 1] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile1Name[i - 1] = readBuf[2];
                            }

                            Address = 0x100;
                            EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                            // Only the first 70 bytes are read, so ProfileData needs at least 70
                            // entries. Any entries beyond that keep their earlier values in
                            // ProfileData, while the new cache holds zeros there.
                            for (int i = 0; i < 70; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileData[i] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile1Data[i] = readBuf[2];
                            }
                        }
                        else
                        {
                            // From the cache there is no device access, and PL and P1L stay as
                            // they were.
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile1Data.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                            }
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile1Name.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile1Name[i];
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        if (EEPROM.EEPROMAddress.Profile2Data == null)
                        {
                            // This repeats the profile 0 reads with the base byte and name from
                            // 0x3B40 and the data from 0x150.
                            int Address = 0x3B40;
                            Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte(Address % 256), 0x00, Convert.ToByte(Address / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                            byte[] Str = Functions.GetFeature(0x00, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.P2L = Str[2];
                            EEPROM.EEPROMAddress.PL = Str[2];//目前設定

                            byte[] readBuf = new byte[9];

                            for (int i = 1; i < 47; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileName[i - 1] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile2Name[i - 1] = readBuf[2];
                            }

                            Address = 0x150;
                            EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                            for (int i = 0; i < 70; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileData[i] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile2Data[i] = readBuf[2];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile2Data.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile2Data[i];
                            }
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile2Name.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile2Name[i];
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        if (EEPROM.EEPROMAddress.Profile3Data == null)
                        {
                            // Base byte and name from 0x3B80, data from 0x1A0.
                            int Address = 0x3B80;
                            Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte(Address % 256), 0x00, Convert.ToByte(Address / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                            byte[] Str = Functions.GetFeature(0x00, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.P3L = Str[2];
                            EEPROM.EEPROMAddress.PL = Str[2];//目前設定

                            byte[] readBuf = new byte[9];

                            for (int i = 1; i < 47; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileName[i - 1] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile3Name[i - 1] = readBuf[2];
                            }

                            Address = 0x1A0;
                            EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                            for (int i = 0; i < 70; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileData[i] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile3Data[i] = readBuf[2];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile3Data.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile3Data[i];
                            }
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile3Name.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile3Name[i];
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        if (EEPROM.EEPROMAddress.Profile4Data == null)
                        {
                            // Base byte and name from 0x3BC0, data from 0x200.
                            int Address = 0x3BC0;
                            Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte(Address % 256), 0x00, Convert.ToByte(Address / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                            byte[] Str = Functions.GetFeature(0x00, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.P4L = Str[2];
                            EEPROM.EEPROMAddress.PL = Str[2];//目前設定

                            byte[] readBuf = new byte[9];

                            for (int i = 1; i < 47; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileName[i - 1] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile4Name[i - 1] = readBuf[2];
                            }

                            Address = 0x200;
                            EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                            for (int i = 0; i < 70; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileData[i] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile4Data[i] = readBuf[2];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile4Data.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile4Data[i];
                            }
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile4Name.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile4Name[i];
                            }
                        }
                        break;
                    }
                case 4:
                    {
                        if (EEPROM.EEPROMAddress.Profile5Data == null)
                        {
                            // Base byte and name from 0x3C00, data from 0x250.
                            int Address = 0x3C00;
                            Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte(Address % 256), 0x00, Convert.ToByte(Address / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                            byte[] Str = Functions.GetFeature(0x00, Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.P5L = Str[2];
                            EEPROM.EEPROMAddress.PL = Str[2];//目前設定

                            byte[] readBuf = new byte[9];

                            for (int i = 1; i < 47; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileName[i - 1] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile5Name[i - 1] = readBuf[2];
                            }

                            Address = 0x250;
                            EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];

                            for (int i = 0; i < 70; i++)
                            {
                                Functions.SetFeature(new byte[9] { 0x00, 0xDF, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256), 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9);
                                readBuf = Functions.GetFeature(0x00, Define.MouseDevice, 9);

                                EEPROM.EEPROMAddress.ProfileData[i] = readBuf[2];
                                EEPROM.EEPROMAddress.Profile5Data[i] = readBuf[2];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile5Data.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile5Data[i];
                            }
                            for (int i = 0; i < EEPROM.EEPROMAddress.Profile5Name.Length; i++)
                            {
                                EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile5Name[i];
                            }
                        }
                        break;
                    }
            }
        }
        #endregion
        #region ListMacro 
        private void ListMacro()
        {
            // This rebuilds MAssign from every .mac file under MacroFolder, subfolders included.
            // GetFiles throws if MacroFolder does not exist.
            MAssign.Items.Clear();
            string[] filename = System.IO.Directory.GetFiles(MacroFolder, "*.mac", System.IO.SearchOption.AllDirectories);
            for (int i = 0; filename.Length > i; i++)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                item.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                item.Width = 210;
                item.Height = 25;
                item.MaxWidth = 210;
                item.MinHeight = 25;
                item.MaxWidth = 210;
                item.MinHeight = 25;
                item.Style = (Style)this.TryFindResource("TtComboBoxItemII");
                item.FontSize = 14;
                // Content is the path relative to MacroFolder without ".mac", so
                // "...\Macro\FPS\Reload.mac" becomes "FPS\Reload" before SmallerString. Doubled
                // backslashes are collapsed first so the folder prefix matches. Replace removes
                // ".mac" anywhere in the name, not only at the end.
                item.Content = Functions.SmallerString(filename[i].Replace(@"\\", @"\").Replace(MacroFolder, "").Replace(".mac", ""), 28);
                item.ToolTip = filename[i].Replace(@"\\", @"\").Replace(MacroFolder, "").Replace(".mac", "");
                MAssign.Items.Add(item);
                item = null;
            }
        }
        #endregion
        private void switchProfile()
        {
            // All three selections are reset to -1 first so that every later assignment is a real
            // change. That way the SelectionChanged handlers always run again, even when the
            // stored function equals the current selection.
            Function.SelectedIndex = -1;
            SenFunction.SelectedIndex = -1;
            SingleKeyFunction.SelectedIndex = -1;
            CL1.Content = "";
            AL1.Content = "";
            // Each button has one type byte at 14 + ButtonNum and four parameter bytes starting at
            // 25 + 4 * ButtonNum. For ButtonNum 3 that is type byte 17 and parameter bytes 37 to
            // 40.
            switch (BProfileData[14 + 1 * ButtonNum])
            {
                case 0:
                    switch (BProfileData[25 + 4 * ButtonNum])
                    {
                        case 0: SingleKeyFunction.SelectedIndex = 6; break;
                        case 1: SingleKeyFunction.SelectedIndex = 7; break;
                    }
                    MRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 1:
                    // Type 1 stores a single mouse-button bit in the first parameter byte. Only
                    // the five values below select an item.
                    switch (BProfileData[25 + 4 * ButtonNum])
                    {
                        case 1: SingleKeyFunction.SelectedIndex = 0; break;
                        case 2: SingleKeyFunction.SelectedIndex = 1; break;
                        case 4: SingleKeyFunction.SelectedIndex = 2; break;
                        case 8: SingleKeyFunction.SelectedIndex = 4; break;
                        case 16: SingleKeyFunction.SelectedIndex = 5; break;

                    }
                    MRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 2:
                    string[] Key;
                    KRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    // Type 2 is a keyboard key: byte 26 + 4n holds the key code and byte 25 + 4n a
                    // modifier mask. A few fixed codes belong to SingleKeyFunction items and are
                    // shown as mouse-mode choices. They are tested before the generic display, and
                    // code 74 only counts together with modifier 0x04.
                    if (BProfileData[26 + 4 * ButtonNum] == 79)
                        {
                            MRB.IsChecked = true;
                            SingleKeyFunction.SelectedIndex = 15;
                            break;
                        }
                    if (BProfileData[26 + 4 * ButtonNum] == 80)
                        {
                            MRB.IsChecked = true;
                            SingleKeyFunction.SelectedIndex = 16;
                            break;
                        }
                    if (BProfileData[26 + 4 * ButtonNum] == 81)
                        {
                            MRB.IsChecked = true;
                            SingleKeyFunction.SelectedIndex = 17;
                            break;
                        }
                    if (BProfileData[26 + 4 * ButtonNum] == 82)
                        {
                            MRB.IsChecked = true;
                            SingleKeyFunction.SelectedIndex = 18;
                            break;
                        }
                    if (BProfileData[26 + 4 * ButtonNum] == 62)
                        {
                            MRB.IsChecked = true;
                            SingleKeyFunction.SelectedIndex = 20;
                            break;
                        }
                    if ((BProfileData[26 + 4 * ButtonNum] == 74) & (BProfileData[25 + 4 * ButtonNum] == 4))
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 19;
                            break;
                        }

                        // Any other key is shown by name. With no modifier, the key code itself is
                        // looked up. A single modifier bit is shown through codes 0x70 to 0x77,
                        // one per bit, so 0x10 maps to 0x74. Any other mix of modifier bits leaves
                        // CL1 empty.
                        switch (BProfileData[25 + 4 * ButtonNum])
                        {
                            case 0:
                                Key = MainPage.Macro.GetKeyData(BProfileData[26 + 4 * ButtonNum]);
                                CL1.Content = Key[0];
                                break;
                            case 1:
                                Key = MainPage.Macro.GetKeyData(0x70);
                                CL1.Content = Key[0];
                                break;
                            case 2:
                                Key = MainPage.Macro.GetKeyData(0x71);
                                CL1.Content = Key[0];
                                break;
                            case 4:
                                Key = MainPage.Macro.GetKeyData(0x72);
                                CL1.Content = Key[0];
                                break;
                            case 8:
                                Key = MainPage.Macro.GetKeyData(0x73);
                                CL1.Content = Key[0];
                                break;
                            case 16:
                                Key = MainPage.Macro.GetKeyData(0x74);
                                CL1.Content = Key[0];
                                break;
                            case 32:
                                Key = MainPage.Macro.GetKeyData(0x75);
                                CL1.Content = Key[0];
                                break;
                            case 64:
                                Key = MainPage.Macro.GetKeyData(0x76);
                                CL1.Content = Key[0];
                                break;
                            case 128:
                                Key = MainPage.Macro.GetKeyData(0x77);
                                CL1.Content = Key[0];
                                break;
                        }
                    break;
                case 3:
                    // Type 3 stores a 16-bit value with the low byte in 25 + 4n and the high byte
                    // in 26 + 4n. Text215, for example, writes 0x23 and 0x02, which reads back
                    // here as high 2, low 35, giving index 10.
                    switch (BProfileData[26 + 4 * ButtonNum])
                    {
                        case 0:
                            switch (BProfileData[25 + 4 * ButtonNum])
                            {
                                case 234: SingleKeyFunction.SelectedIndex = 8; break;
                                case 233: SingleKeyFunction.SelectedIndex = 9; break;
                                case 181: SingleKeyFunction.SelectedIndex = 13; break;
                                case 182: SingleKeyFunction.SelectedIndex = 14; break;
                                case 205: SingleKeyFunction.SelectedIndex = 12; break;
                            }
                            break;
                        case 1:
                            switch (BProfileData[25 + 4 * ButtonNum])
                            {
                                case 131: SingleKeyFunction.SelectedIndex = 11; break;
                            }
                            break;
                        case 2:
                            switch (BProfileData[25 + 4 * ButtonNum])
                            {
                                case 35: SingleKeyFunction.SelectedIndex = 10; break;
                            }
                            break;
                    }
                    MRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 6:
                    // Selecting Function index 1 runs ComboBox_SelectionChanged, which calls
                    // ListMacro. That must happen before the search below, because MAssign is
                    // empty until then. The handler also rewrites the type byte to 0x06 and clears
                    // the four parameter bytes.
                    Function.SelectedIndex = 1;
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    
                    string[] getM = Functions.GetMacro(Define.NowProfile, ButtonNum);

                    // A macro is matched only when an item's displayed Content equals the stored
                    // name exactly. If nothing matches, MAssign keeps no selection and WriteMacro
                    // returns false.
                    for (int i = 0; MAssign.Items.Count > i; i++)
                    {
                        if (((ComboBoxItem)MAssign.Items[i]).Content.ToString() == getM[0])
                        {
                            MAssign.SelectedIndex = i;
                            break;
                        }
                    }
                    // The repeat mode is set after the macro because selecting a macro resets
                    // MRepeat to -1. Each code is the value MRepeat_SelectionChanged writes to
                    // MacroData[0] for that index: 5 gives 0, 12 gives 1, 7 gives 2 and 4 gives 3.
                    // Unknown codes fall back to index 0. A value that fails to convert, or a
                    // missing entry, throws into the empty catch and leaves MRepeat as it was.
                    try
                    {
                        switch (Convert.ToInt32(getM[1]))
                        {
                            case 4: MRepeat.SelectedIndex = 3; break;
                            case 5: MRepeat.SelectedIndex = 0; break;
                            case 7: MRepeat.SelectedIndex = 2; break;
                            case 12: MRepeat.SelectedIndex = 1; break;
                            default: MRepeat.SelectedIndex = 0; break;
                        }
                    }
                    catch (SystemException e) { }
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                    break;
                case 9:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 1;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 10:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 11:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 4;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 16:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 0;
                    SenGrid.Visibility = Visibility.Visible;
                    SingleKey.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 21:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 3;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 13:
                    Function.SelectedIndex = 5;
                    break;
                case 15:
                    Function.SelectedIndex = 4;
                    break;
                default:
                    Function.SelectedIndex = 6;
                    break;
            }
            // LaunchApp is read on every refresh so Cancel can restore the launch entry as it was
            // when the profile was shown.
            LaunchApp = Functions.BLACKV2RunApp(Define.NowProfile, ButtonNum, false);
        }

        #region initData 資料顯示
        /// <summary>
        /// Two copies are kept. BProfileData holds the edits, and BProfileRawData holds the
        /// baseline that Apply compares against. Both are fresh arrays, so edits never reach the
        /// caller's array.
        /// </summary>
        private void initData(byte[] Data)
        {
            BProfileData = new byte[Data.Length];
            BProfileRawData = new byte[Data.Length];
            for (int i = 0; i < Data.Length; i++)
            {
                BProfileData[i] = Data[i];
                BProfileRawData[i] = Data[i];
            }
            switchProfile();
        }
        #endregion
        #region WndProc 視窗訊息處理
        /// <summary>
        /// Keyboard reports record a key while keyboard mode is on. HID reports from the mouse
        /// itself track slot and profile changes made on the device.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (Msg)
            {
                case RawHIDInput.WM_INPUT:
                    System.Collections.ArrayList[] arraylist = Functions.GetRawData(lParam);
                    uint pcbSize = 0;
                    // The first call passes a null buffer and only returns the required size in
                    // pcbSize. The second call fills the buffer.
                    RawHIDInput.GetRawInputDeviceInfo((IntPtr)arraylist[0][2], RawHIDInput.RIDI_DEVICENAME, IntPtr.Zero, ref pcbSize);
                    IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                    RawHIDInput.GetRawInputDeviceInfo((IntPtr)arraylist[0][2], RawHIDInput.RIDI_DEVICENAME, pData, ref pcbSize);
                    string deviceName = Marshal.PtrToStringAnsi(pData);
                    Marshal.FreeHGlobal(pData);
                    // The name is upper-cased so the VID and PID test below does not depend on the
                    // case of the device path.
                    deviceName = deviceName.ToUpper();
                    // Any keyboard counts here. The device path is checked only for the mouse
                    // reports below.
                    if (Convert.ToInt32(arraylist[0][1]) == RawHIDInput.RIM_TYPEKEYBOARD)
                    {
                        if (KRB.IsChecked.Value)
                        {
                            MainPage.Macro.initKeyDatax();
                            KeyData = MainPage.Macro.RecordMacro(hwnd, Msg, wParam, lParam);

                            if (KeyData.Action == MainPage.Language.S75) //有按下值
                            {
                                AL1.Content = KeyData.Button;
                                switch (KeyData.Button)
                                {
                                    case "L-Ctrl":
                                        // A modifier key on its own is stored as type 2 with one
                                        // bit of the modifier mask and no key code. The bits are:
                                        // L-Ctrl 0x01, L-Shift 0x02, L-Alt 0x04, L-Win 0x08,
                                        // R-Ctrl 0x10, R-Shift 0x20, R-Alt 0x40, R-Win 0x80.
                                        // switchProfile turns these bits back into key names.
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x01;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "L-Shift":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x02;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "L-Alt":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x04;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "L-Win":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x08;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "R-Ctrl":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x10;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "R-Shift":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x20;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "R-Alt":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x40;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    case "R-Win":
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x80;
                                        BProfileData[26 + 4 * ButtonNum] = 0x00;
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                    default:
                                        BProfileData[14 + 1 * ButtonNum] = 0x02;
                                        BProfileData[25 + 4 * ButtonNum] = 0x00;
                                        BProfileData[26 + 4 * ButtonNum] = MainPage.Macro.GetKeyScanCode(KeyData.Button, KeyData.Action);
                                        BProfileData[27 + 4 * ButtonNum] = 0x00;
                                        BProfileData[28 + 4 * ButtonNum] = 0x00;
                                        break;
                                }
                                ApplyB.IsEnabled = true;
                                OKB.IsEnabled = true;
                            }
                        }
                    }

                    
                    if (deviceName.Contains("PID_1006") && deviceName.Contains("VID_264A")) //抓滑鼠資訊
                    {
                        // 2 is RIM_TYPEHID, the raw input type for generic HID reports.
                        if (Convert.ToInt32(arraylist[0][1]) == 2)
                        {

                            // The report value is formatted as at least ten hex digits. The last
                            // four select the event, and single digits before them carry the new
                            // value. In "00000302A4" the suffix 02A4 marks a slot change and the
                            // digit at index 5 gives slot 3.
                            string HIDData = String.Format("{0:X10}", arraylist[3][0]);
                            if (HIDData.Length > 4) //大於前4碼
                            {
                                if (HIDData.Substring(HIDData.Length - 4, 4) == "02A4") //切換設定檔
                                {
                                    // Only slots 0 to 3 are handled. If the reported slot is
                                    // already the active one (the two low bits of byte 0), bytes
                                    // slot + 1 and slot + 6 are restored from the baseline,
                                    // dropping unsaved edits to them. Otherwise those two bits of
                                    // byte 0 are replaced in the working, baseline and global
                                    // copies and the other bits are kept, so 0x21 with slot 3
                                    // becomes 0x23.
                                    switch (Convert.ToInt16(HIDData.Substring(5, 1), 16))
                                    {
                                        case 0:
                                            if ((BProfileData[0] & 0x03) == 0)
                                            {
                                                BProfileData[1] = BProfileRawData[1];
                                                BProfileData[6] = BProfileRawData[6];
                                            }
                                            else
                                            {
                                                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                                                BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
                                                EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);//目前設定
                                            }
                                            break;
                                        case 1:
                                            if ((BProfileData[0] & 0x03) == 1)
                                            {
                                                BProfileData[2] = BProfileRawData[2];
                                                BProfileData[7] = BProfileRawData[7];
                                            }
                                            else
                                            {
                                                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
                                                BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
                                                EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);//目前設定
                                            }
                                            break;
                                        case 2:
                                            if ((BProfileData[0] & 0x03) == 2)
                                            {
                                                BProfileData[3] = BProfileRawData[3];
                                                BProfileData[8] = BProfileRawData[8];
                                            }
                                            else
                                            {
                                                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
                                                BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
                                                EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);//目前設定
                                            }
                                            break;
                                        case 3:
                                            if ((BProfileData[0] & 0x03) == 3)
                                            {
                                                BProfileData[4] = BProfileRawData[4];
                                                BProfileData[9] = BProfileRawData[9];
                                            }
                                            else
                                            {
                                                BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
                                                BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
                                                EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);//目前設定
                                            }
                                            break;
                                    }
                                    // This redraws the controls from the updated bytes.
                                    switchProfile();
                                }
                                else if (HIDData.Substring(HIDData.Length - 4, 4) == "01A4") //切換使用者設定檔
                                {
                                    // A profile change reloads everything. The profile digit sits
                                    // at index 4, so "00002001A4" selects profile 2.
                                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                                    byte P = Convert.ToByte(HIDData.Substring(4, 1), 16);
                                    // NowProfile is set first so that later macro, launch and
                                    // registry writes address the new profile. A digit above 4
                                    // matches no case in LoadProfileData, and initData then
                                    // reloads the previous ProfileData.
                                    Define.NowProfile = P;
                                    LoadProfileData(P);
                                    // initData replaces both copies, so unsaved edits to the old
                                    // profile are discarded.
                                    initData(EEPROM.EEPROMAddress.ProfileData);
                                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                                }
                            }
                        }
                    }
                    break;
            }
            // handled is never set, so WPF still processes every message.
            return IntPtr.Zero;
        }
        #endregion
        #region 子視窗開啟
        /// <summary>
        /// Closing this window closes any child still referenced. Exceptions from a child that is
        /// already closed are swallowed.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (LevelSet != null)
                {
                    LevelSet.Close();
                }
            }
            catch (SystemException ex)
            {

            }
            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Close();
                }
            }
            catch (SystemException ex)
            {

            }
        }

        /// <summary>
        /// When this window is activated, activation is passed on to an open child. The child
        /// references are kept after the children close, so these calls may reach a closed window,
        /// and any SystemException is swallowed.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            try
            {
                if (LevelSet != null)
                {
                    LevelSet.Activate();
                }
            }
            catch (SystemException ex)
            {
            }
            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Activate();
                }
            }
            catch (SystemException ex)
            {

            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window only has a handle once it is loaded, so the message hook and the raw
            // input registration are set up here rather than in the constructor.
            IntPtr Hwnd = new WindowInteropHelper(this).Handle;
            HwndSource Source = HwndSource.FromHwnd(Hwnd);
            Source.AddHook(WndProc);
            Functions.RegRawInput2(Hwnd);
            // The constructor's initData selects items in code, and those selections run the
            // change handlers, which enable Apply and OK. They are switched off here so the dialog
            // opens with nothing pending.
            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
        }
        #endregion
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Dragging is limited to the top strip, above y 33 and left of x 545.
                if (WindowMouseXY.X < 545 && WindowMouseXY.Y < 33)
                {
                    // DragMove throws InvalidOperationException when the left button is no longer
                    // down. That case is ignored.
                    DragMove();
                }
            }
            catch (InvalidOperationException ex)
            {

            }

        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
        #region Label 事件
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround(((Label)sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }

        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround(((Label)sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }
        /// <summary>
        /// Marking the press handled keeps it from bubbling on to the window's own mouse handlers.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        #region CancelB
        /// <summary>
        /// Cancel sends back every byte whose working or applied copy differs from the global
        /// ProfileData. Apply never changes that copy, so edits already applied are undone on the
        /// device as well.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < BProfileData.Length; i++)
            {
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, Convert.ToByte(i), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // OpenSubKey returns null for a key that does not exist. So each level is created
            // first and the chain is then reopened writable from the root.
            RegistryKey hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.CreateSubKey("PridaRia");
            hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.OpenSubKey("PridaRia", true);
            hklm = hklm.CreateSubKey("GAMING MOUSE");
            hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.OpenSubKey("PridaRia", true);
            hklm = hklm.OpenSubKey("GAMING MOUSE", true);
            hklm = hklm.CreateSubKey("BLACK V2");
            hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.OpenSubKey("PridaRia", true);
            hklm = hklm.OpenSubKey("GAMING MOUSE", true);
            hklm = hklm.OpenSubKey("BLACK V2", true);
            // This writes back the launch entry read in switchProfile. The file picker does not
            // update LaunchApp.
            hklm.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "App", LaunchApp[0]);
            hklm.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "AppName", LaunchApp[1]);
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, (byte)(BProfileData[0] & 0x03) }, Define.MouseDevice, 9);
            this.DialogResult = false;
        }
        #endregion
        #region WriteMacro 寫入巨集
        /// <summary>
        /// When Function is on Macro, this sends the selected macro to the device. It returns
        /// false, having sent nothing, when no macro or no repeat mode is selected. In every other
        /// case it only sends the closing 0xC4 0x02 command and returns true.
        /// </summary>
        private bool WriteMacro()
        {
            if (Function.SelectedIndex == 1)
            {
                if (MAssign.SelectedIndex == -1)
                {
                    return false;
                }
                if (MRepeat.SelectedIndex == -1)
                {
                    return false;
                }
                // Each profile and button pair has its own cache array and its own device blocks.
                // A NowProfile above 4 or a ButtonNum above 8 writes no macro but still sends the
                // closing command.
                switch (Define.NowProfile)
                {
                    case 0: //使用者設定檔
                        {
                            switch (ButtonNum)
                            {

                                case 0:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro1[i] = MacroData[i];
                                    }
                                    // Macro writes use 0xDE reports: address low byte at index 2,
                                    // value at index 3, address high byte at index 4. The four
                                    // bytes starting at 768 + 4 * ButtonNum take MacroData[3] down
                                    // to MacroData[0], in reverse order. For button 2 that means
                                    // 776 gets [3], 777 gets [2], 778 gets [1] and 779 gets [0].
                                    // MacroData[4] is never sent.
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro1[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro1[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro1[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro1[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    // MacroData[5] to [39], 35 bytes, go to the header block. For
                                    // profile 0 the header blocks start at 0xD00 and step 0x30 per
                                    // button, so button 1 uses 0xD30.
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xD00 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro1[5 + i], Convert.ToByte((0xD00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    // MacroData[40] to [291], 252 bytes, go to the body block. For
                                    // profile 0 the body blocks start at 0x400 and step 0x100 per
                                    // button. The three parts add up to 5 + 35 + 252 = 292, the
                                    // size of MacroData.
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x400 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro1[40 + i], Convert.ToByte((0x400 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                    
                                case 1:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro2[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro2[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro2[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro2[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro2[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xD30 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro2[5 + i], Convert.ToByte((0xD30 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x500 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro2[40 + i], Convert.ToByte((0x500 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 2:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro3[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro3[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro3[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro3[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro3[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xD60 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro3[5 + i], Convert.ToByte((0xD60 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x600 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro3[40 + i], Convert.ToByte((0x600 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 3:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro4[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro4[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro4[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro4[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro4[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xD90 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro4[5 + i], Convert.ToByte((0xD90 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x700 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro4[40 + i], Convert.ToByte((0x700 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 4:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro5[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro5[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro5[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro5[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro5[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xDC0 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro5[5 + i], Convert.ToByte((0xDC0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x800 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro5[40 + i], Convert.ToByte((0x800 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 5:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro6[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro6[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro6[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro6[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro6[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xDF0 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro6[5 + i], Convert.ToByte((0xDF0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x900 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro6[40 + i], Convert.ToByte((0x900 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 6:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile1Macro7[i] = MacroData[i];
                                    }

                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro7[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro7[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro7[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro7[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xE20 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro7[5 + i], Convert.ToByte((0xE20 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xA00 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro7[40 + i], Convert.ToByte((0xA00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 7:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile1Macro8[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro8[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro8[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro8[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro8[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xE50 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro8[5 + i], Convert.ToByte((0xE50 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xB00 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro8[40 + i], Convert.ToByte((0xB00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 8:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile1Macro9[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((768 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro9[3], Convert.ToByte((768 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((769 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro9[2], Convert.ToByte((769 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((770 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro9[1], Convert.ToByte((770 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((771 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile1Macro9[0], Convert.ToByte((771 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xE80 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro9[5 + i], Convert.ToByte((0xE80 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xC00 + i) % 256), EEPROM.EEPROMAddress.Profile1Macro9[40 + i], Convert.ToByte((0xC00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                            }
                            break;
                        }

                    // Profile 1 uses the same layout, with pointer bytes from 812, headers from
                    // 0x1800 and bodies from 0xF00. The pointer areas of consecutive profiles lie
                    // 44 bytes apart.
                    case 1://設定檔1
                        {
                            switch (ButtonNum)
                            {
                                case 0:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile2Macro1[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro1[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro1[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro1[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro1[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1800 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro1[5 + i], Convert.ToByte((0x1800 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0xF00 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro1[40 + i], Convert.ToByte((0xF00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 1:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile2Macro2[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro2[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro2[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro2[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro2[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1830 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro2[5 + i], Convert.ToByte((0x1830 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1000 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro2[40 + i], Convert.ToByte((0x1000 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 2:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro3[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro3[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro3[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro3[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro3[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1860 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro3[5 + i], Convert.ToByte((0x1860 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1100 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro3[40 + i], Convert.ToByte((0x1100 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 3:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro4[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro4[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro4[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro4[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro4[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1890 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro4[5 + i], Convert.ToByte((0x1890 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1200 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro4[40 + i], Convert.ToByte((0x1200 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 4:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro5[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro5[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro5[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro5[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro5[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x18C0 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro5[5 + i], Convert.ToByte((0x18C0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1300 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro5[40 + i], Convert.ToByte((0x1300 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 5:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro6[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro6[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro6[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro6[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro6[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x18F0 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro6[5 + i], Convert.ToByte((0x18F0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1400 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro6[40 + i], Convert.ToByte((0x1400 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 6:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro7[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro7[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro7[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro7[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro7[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1920 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro7[5 + i], Convert.ToByte((0x1920 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1500 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro7[40 + i], Convert.ToByte((0x1500 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 7:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro8[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro8[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro8[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro8[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro8[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1950 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro8[5 + i], Convert.ToByte((0x1950 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1600 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro8[40 + i], Convert.ToByte((0x1600 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 8:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile2Macro9[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((812 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro9[3], Convert.ToByte((812 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((813 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro9[2], Convert.ToByte((813 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((814 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro9[1], Convert.ToByte((814 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((815 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile2Macro9[0], Convert.ToByte((815 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1980 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro9[5 + i], Convert.ToByte((0x1980 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1700 + i) % 256), EEPROM.EEPROMAddress.Profile2Macro9[40 + i], Convert.ToByte((0x1700 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                            }
                            break;
                        }
                    // Profile 2: pointer bytes from 856, headers from 0x2300, bodies from 0x1A00.
                    case 2://設定檔2
                        {
                            switch (ButtonNum)
                            {
                                case 0:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile3Macro1[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro1[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro1[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro1[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro1[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2300 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro1[5 + i], Convert.ToByte((0x2300 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1A00 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro1[40 + i], Convert.ToByte((0x1A00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 1:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile3Macro2[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro2[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro2[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro2[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro2[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2330 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro2[5 + i], Convert.ToByte((0x2330 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1B00 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro2[40 + i], Convert.ToByte((0x1B00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 2:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro3[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro3[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro3[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro3[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro3[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2360 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro3[5 + i], Convert.ToByte((0x2360 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1C00 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro3[40 + i], Convert.ToByte((0x1C00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 3:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro4[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro4[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro4[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro4[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro4[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2390 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro4[5 + i], Convert.ToByte((0x2390 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1D00 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro4[40 + i], Convert.ToByte((0x1D00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 4:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro5[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro5[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro5[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro5[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro5[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x23C0 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro5[5 + i], Convert.ToByte((0x23C0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1E00 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro5[40 + i], Convert.ToByte((0x1E00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 5:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro6[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro6[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro6[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro6[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro6[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x23F0 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro6[5 + i], Convert.ToByte((0x23F0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x1F00 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro6[40 + i], Convert.ToByte((0x1F00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                 
                                    break;
                                case 6:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro7[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro7[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro7[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro7[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro7[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2420 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro7[5 + i], Convert.ToByte((0x2420 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2000 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro7[40 + i], Convert.ToByte((0x2000 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 7:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro8[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro8[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro8[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro8[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro8[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2450 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro8[5 + i], Convert.ToByte((0x2450 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2100 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro8[40 + i], Convert.ToByte((0x2100 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 8:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile3Macro9[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((856 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro9[3], Convert.ToByte((856 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((857 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro9[2], Convert.ToByte((857 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((858 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro9[1], Convert.ToByte((858 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((859 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile3Macro9[0], Convert.ToByte((859 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2480 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro9[5 + i], Convert.ToByte((0x2480 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2200 + i) % 256), EEPROM.EEPROMAddress.Profile3Macro9[40 + i], Convert.ToByte((0x2200 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                            }
                            break;
                        }
                    // Profile 3: pointer bytes from 900, headers from 0x2E00, bodies from 0x2500.
                    case 3://設定檔3
                        {
                            switch (ButtonNum)
                            {
                                case 0:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro1[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro1[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro1[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro1[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro1[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2E00 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro1[5 + i], Convert.ToByte((0x2E00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2500 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro1[40 + i], Convert.ToByte((0x2500 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    break;
                                case 1:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro2[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro2[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro2[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro2[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro2[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2E30 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro2[5 + i], Convert.ToByte((0x2E30 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2600 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro2[40 + i], Convert.ToByte((0x2600 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 2:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro3[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro3[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro3[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro3[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro3[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2E60 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro3[5 + i], Convert.ToByte((0x2E60 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2700 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro3[40 + i], Convert.ToByte((0x2700 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 3:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro4[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro4[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro4[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro4[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro4[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2E90 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro4[5 + i], Convert.ToByte((0x2E90 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2800 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro4[40 + i], Convert.ToByte((0x2800 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 4:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro5[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro5[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro5[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro5[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro5[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2EC0 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro5[5 + i], Convert.ToByte((0x2EC0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2900 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro5[40 + i], Convert.ToByte((0x2900 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 5:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro6[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro6[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro6[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro6[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro6[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2EF0 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro6[5 + i], Convert.ToByte((0x2EF0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2A00 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro6[40 + i], Convert.ToByte((0x2A00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 6:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro7[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro7[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro7[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro7[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro7[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2F20 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro7[5 + i], Convert.ToByte((0x2F20 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2B00 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro7[40 + i], Convert.ToByte((0x2B00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                
                                    break;
                                case 7:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro8[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro8[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro8[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro8[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro8[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2F50 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro8[5 + i], Convert.ToByte((0x2F50 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2C00 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro8[40 + i], Convert.ToByte((0x2C00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    
                                    break;
                                case 8:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile4Macro9[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((900 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro9[3], Convert.ToByte((900 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((901 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro9[2], Convert.ToByte((901 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((902 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro9[1], Convert.ToByte((902 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((903 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile4Macro9[0], Convert.ToByte((903 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2F80 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro9[5 + i], Convert.ToByte((0x2F80 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x2D00 + i) % 256), EEPROM.EEPROMAddress.Profile4Macro9[40 + i], Convert.ToByte((0x2D00 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                  
                                    break;
                            }
                            break;
                        }
                    // Profile 4: pointer bytes from 944, headers from 0x3900, bodies from 0x3000.
                    case 4://設定檔4
                        {
                            switch (ButtonNum)
                            {
                                case 0:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile5Macro1[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro1[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro1[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro1[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro1[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3900 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro1[5 + i], Convert.ToByte((0x3900 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3000 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro1[40 + i], Convert.ToByte((0x3000 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                
                                    break;
                                case 1:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {

                                        EEPROM.EEPROMAddress.Profile5Macro2[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro2[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro2[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro2[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro2[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3930 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro2[5 + i], Convert.ToByte((0x3930 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3100 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro2[40 + i], Convert.ToByte((0x3100 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 2:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro3[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro3[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro3[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro3[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro3[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3960 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro3[5 + i], Convert.ToByte((0x3960 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3200 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro3[40 + i], Convert.ToByte((0x3200 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                                case 3:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro4[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro4[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro4[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro4[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro4[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3990 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro4[5 + i], Convert.ToByte((0x3990 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3300 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro4[40 + i], Convert.ToByte((0x3300 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 4:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro5[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro5[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro5[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro5[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro5[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x39C0 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro5[5 + i], Convert.ToByte((0x39C0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3400 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro5[40 + i], Convert.ToByte((0x3400 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 5:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro6[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro6[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro6[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro6[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro6[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x39F0 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro6[5 + i], Convert.ToByte((0x39F0 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3500 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro6[40 + i], Convert.ToByte((0x3500 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 6:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro7[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro7[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro7[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro7[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro7[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3A20 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro7[5 + i], Convert.ToByte((0x3A20 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3600 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro7[40 + i], Convert.ToByte((0x3600 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 7:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro8[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro8[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro8[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro8[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro8[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3A50 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro8[5 + i], Convert.ToByte((0x3A50 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3700 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro8[40 + i], Convert.ToByte((0x3700 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }

                                    break;
                                case 8:
                                    for (int i = 0; i < MacroData.Length; i++)
                                    {
                                        EEPROM.EEPROMAddress.Profile5Macro9[i] = MacroData[i];
                                    }
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((944 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro9[3], Convert.ToByte((944 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((945 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro9[2], Convert.ToByte((945 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((946 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro9[1], Convert.ToByte((946 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((947 + (ButtonNum * 4)) % 256), EEPROM.EEPROMAddress.Profile5Macro9[0], Convert.ToByte((947 + (ButtonNum * 4)) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    for (int i = 0; i < 35; i++)//標頭
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3A80 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro9[5 + i], Convert.ToByte((0x3A80 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                    for (int i = 0; i < 252; i++)//巨集
                                    {
                                        Functions.SetFeature(new byte[9] { 0x0, 0xDE, Convert.ToByte((0x3800 + i) % 256), EEPROM.EEPROMAddress.Profile5Macro9[40 + i], Convert.ToByte((0x3800 + i) / 256), 0x0, 0x0, 0x0, 0x0 }, Define.MouseDevice, 9);
                                    }
                                   
                                    break;
                            }
                            break;

                        }
                }
            }
            // This is sent after every successful call, including calls where no macro was
            // written.
            Functions.SetFeature(new byte[9] { 0x00, 0xC4, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }, Define.MouseDevice, 9); //更新指令
            return true;
        }
        #endregion
        /// <summary>
        /// OK writes the macro, then every byte that differs from the global ProfileData, updating
        /// that copy and the current profile's cache as it goes. The cache for NowProfile must
        /// already exist, since only LoadProfileData creates it.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            // A false result leaves the dialog open with nothing sent.
            if (WriteMacro() == true)
            {
                for (int i = 0; i < BProfileData.Length; i++)
                {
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

                        // Profile bytes are sent one at a time as 0xC4 0x0F 0x00, then the byte
                        // index, then its new value. Convert.ToByte throws for an index above 255,
                        // so only the first 256 bytes can be sent this way.
                        Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, Convert.ToByte(i), BProfileData[i] }, Define.MouseDevice, 9);
                    }
                }
            }
            else
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                return;
            }
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
            // Setting DialogResult closes the window, which requires the dialog to have been
            // opened with ShowDialog.
            this.DialogResult = true;
        }

        /// <summary>
        /// Apply compares with the baseline copy, not the global ProfileData, and leaves the global
        /// copy untouched. A later Cancel therefore still sends the bytes from before the dialog
        /// opened.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            if (WriteMacro() == true)
            {
                for (int i = 0; i < BProfileData.Length; i++)
                {
                    if (BProfileData[i] != BProfileRawData[i])
                    {
                        BProfileRawData[i] = BProfileData[i];
                        Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, Convert.ToByte(i), BProfileData[i] }, Define.MouseDevice, 9);
                    }
                }
            }
            else
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                return;
            }
            // This re-sends the active slot, taken from the two low bits of byte 0, so 0x2B sends
            // 3.
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, (byte)(BProfileData[0] & 0x03) }, Define.MouseDevice, 9);
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
            ApplyB.IsEnabled = false;
        }
        /// <summary>
        /// The current state is read from the image. LinkOFF means X and Y are linked and one
        /// slider is shown, and LinkON means separate sliders. Only LinkB2 switches the sliders.
        /// LinkB only flips its image.
        /// </summary>
        private void LinkB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            String backImage = ((ImageBrush)((Label)sender).Background).ImageSource.ToString();
            if (backImage.Contains("LinkOFF.png"))
            {
                if (((Label)sender).Name == "LinkB2")
                {
                    SenSliderGrid.Visibility = Visibility.Visible;
                    // Setting DialogResult closes the window, which requires the dialog to have
                    // been opened with ShowDialog.
                    SenSlider.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    // Setting both axis sliders runs SenSlider_ValueChanged, which writes bytes 25
                    // + 4n and 26 + 4n.
                    SenSliderX.Value = SenSlider.Value;
                    SenSliderY.Value = SenSlider.Value;
                }
                LabelSet.BackGround(((Label)sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/LinkON.png", UriKind.Absolute), Color1);
            }
            else if (backImage.Contains("LinkON.png"))
            {
                if (((Label)sender).Name == "LinkB2")
                {
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    SenSlider.Visibility = Visibility.Visible;
                    XY.Visibility = Visibility.Visible;
                    // Going back to one slider keeps the X value. The change writes that value to
                    // both bytes.
                    SenSlider.Value = SenSliderX.Value;
                }
                LabelSet.BackGround(((Label)sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/LinkOFF.png", UriKind.Absolute), Color1);
            }
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        #region private void SenSlider_ValueChanged 
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // ValueChanged already fires inside InitializeComponent, when Minimum="1" lifts each
            // slider's Value from 0 to 1. At that point X, Y or XY may not exist yet and
            // BProfileData is still null, so nothing is written until all three labels exist.
            if (X != null)
            {
                if (Y != null)
                {
                    // Rounding assigns Value again, which re-enters this handler once with the
                    // whole number. Convert.ToInt32 rounds halves to even, so 2.5 becomes 2.
                    if (XY != null)
                    {
                        ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
                        if (((Slider)sender).Name == "SenSliderX")
                        {
                            // The label follows the thumb at 5.8 units per step from 11, so value
                            // 11 places it at 69.
                            X.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 4, 0, 0);
                            X.Content = Functions.PathDPIValue(((Slider)sender).Value);
                            // X goes to parameter byte 25 + 4n and Y to 26 + 4n. The linked slider
                            // writes both.
                            BProfileData[25 + 4 * ButtonNum] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (((Slider)sender).Name == "SenSliderY")
                        {
                            Y.Margin = new Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 33, 0, 0);
                            Y.Content = Functions.PathDPIValue(((Slider)sender).Value);
                            BProfileData[26 + 4 * ButtonNum] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                        else if (((Slider)sender).Name == "SenSlider")
                        {
                            // The linked label starts at 109 with the same 5.8 step.
                            XY.Margin = new Thickness(109 + (((Slider)sender).Value - 1) * 5.8, 178, 0, 0);
                            XY.Content = Functions.PathDPIValue(((Slider)sender).Value);
                            BProfileData[25 + 4 * ButtonNum] = Functions.A95PathDPIValue(((Slider)sender).Value);
                            BProfileData[26 + 4 * ButtonNum] = Functions.A95PathDPIValue(((Slider)sender).Value);
                        }
                    }
                }
            }
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        #endregion
        #endregion
        #region ComboBox 定義
        /// <summary>
        /// The Function items are: 0 a fixed per-button assignment, 1 macro, 2 single key, 3
        /// sensitivity or DPI, 4 launch, 5 disabled (type 0x0D), 6 unassigned (type 0xFF).
        /// switchProfile selects these items from the stored bytes, so this handler also runs while
        /// loading.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int CBindex = ((ComboBox)sender).SelectedIndex;
            switch (CBindex)
            {
                case 0:  ////更多設定

                    // Index 0 writes a fixed function chosen by ButtonNum. For ButtonNum values
                    // other than 0 to 8 no bytes change.
                    switch (ButtonNum)
                    {
                        case 0:
                            BProfileData[14 + 1 * ButtonNum] = 0x01;
                            BProfileData[25 + 4 * ButtonNum] = 0x01;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 1:
                            BProfileData[14 + 1 * ButtonNum] = 0x01;
                            BProfileData[25 + 4 * ButtonNum] = 0x02;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 2:
                            BProfileData[14 + 1 * ButtonNum] = 0x01;
                            BProfileData[25 + 4 * ButtonNum] = 0x04;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 3:
                            BProfileData[14 + 1 * ButtonNum] = 0x01;
                            BProfileData[25 + 4 * ButtonNum] = 0x10;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 4:
                            BProfileData[14 + 1 * ButtonNum] = 0x01;
                            BProfileData[25 + 4 * ButtonNum] = 0x08;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 5:
                            BProfileData[14 + 1 * ButtonNum] = 0x0D;
                            BProfileData[25 + 4 * ButtonNum] = 0x00;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 6:
                            BProfileData[14 + 1 * ButtonNum] = 0x0B;
                            BProfileData[25 + 4 * ButtonNum] = 0x00;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 7:
                            BProfileData[14 + 1 * ButtonNum] = 0x00;
                            BProfileData[25 + 4 * ButtonNum] = 0x00;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                        case 8:
                            BProfileData[14 + 1 * ButtonNum] = 0x00;
                            BProfileData[25 + 4 * ButtonNum] = 0x01;
                            BProfileData[26 + 4 * ButtonNum] = 0x00;
                            BProfileData[27 + 4 * ButtonNum] = 0x00;
                            BProfileData[28 + 4 * ButtonNum] = 0x00;
                            break;
                    }
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden; ;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 1: //巨集
                    // ListMacro clears MAssign, so no macro stays selected until one is picked.
                    ListMacro();
                    BProfileData[14 + 1 * ButtonNum] = 0x06;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0x00;
                    BProfileData[28 + 4 * ButtonNum] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                // Single key writes no bytes here. They come from the SingleKeyFunction pick or a
                // captured key. One radio button is forced on so the matching controls are
                // enabled.
                case 2: //單鍵
                    if (MRB.IsChecked == false && KRB.IsChecked == false)
                    {
                        MRB.IsChecked = true;
                    }
                    SingleKey.Visibility = Visibility.Visible;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    break;
                case 3: //雙DPI切換
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    // The sensitivity item follows the current type byte, and any unknown type
                    // falls back to index 0. Selecting the item runs
                    // SingleKeyFunction_SelectionChanged, which writes that item's bytes.
                    switch (BProfileData[14 + 1 * ButtonNum])
                    {
                        case 0x09: SenFunction.SelectedIndex = 1; break;
                        case 0x0A: SenFunction.SelectedIndex = 2; break;
                        case 0x0B: SenFunction.SelectedIndex = 4; break;
                        case 0x10: SenFunction.SelectedIndex = 0; break;
                        case 0x15: SenFunction.SelectedIndex = 3; break;
                        default: SenFunction.SelectedIndex = 0; break;
                    }
                    SenGrid.Visibility = Visibility.Visible;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 4://啟動應用程式
                    BProfileData[14 + 1 * ButtonNum] = 0x0F;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0x00;
                    BProfileData[28 + 4 * ButtonNum] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 5: //關閉
                    BProfileData[14 + 1 * ButtonNum] = 0x0D;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0x00;
                    BProfileData[28 + 4 * ButtonNum] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 6://未指定
                    BProfileData[14 + 1 * ButtonNum] = 0xFF;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0x00;
                    BProfileData[28 + 4 * ButtonNum] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// This handler serves both radio buttons. Apply and OK are enabled only when the chosen
        /// mode has a value: a SingleKeyFunction item in mouse mode, or a captured key in AL1 in
        /// keyboard mode.
        /// </summary>
        private void MRB_Checked(object sender, RoutedEventArgs e)
        {
            if (MRB.IsChecked == true)
            {

                SingleKeyFunction.IsEnabled = true;
                CL1.IsEnabled = false;
                AL1.IsEnabled = false;
                if (SingleKeyFunction.SelectedIndex == -1)
                {
                    ApplyB.IsEnabled = false;
                    OKB.IsEnabled = false;
                }
                else
                {
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                }
            }
            else if (KRB.IsChecked == true)
            {
                SingleKeyFunction.IsEnabled = false;
                CL1.IsEnabled = true;
                AL1.IsEnabled = true;
                if (AL1.Content.ToString() != "")
                {
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                }
                else
                {
                    ApplyB.IsEnabled = false;
                    OKB.IsEnabled = false;
                }
            }
        }
        /// <summary>
        /// This handler is shared by SingleKeyFunction and SenFunction. The branch is chosen by
        /// item text, not index, so each item's text must equal the Language string tested here.
        /// </summary>
        private void SingleKeyFunction_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex > -1)
            {
                ComboBoxItem item = (ComboBoxItem)((ComboBox)sender).Items[((ComboBox)sender).SelectedIndex];
                if (item.Content.ToString() == MainPage.Language.Text001)
                {
                    BProfileData[14 + 1 * ButtonNum] = 1;
                    BProfileData[25 + 4 * ButtonNum] = 1;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text002)
                {
                    BProfileData[14 + 1 * ButtonNum] = 1;
                    BProfileData[25 + 4 * ButtonNum] = 2;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text003)
                {
                    BProfileData[14 + 1 * ButtonNum] = 1;
                    BProfileData[25 + 4 * ButtonNum] = 4;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text004)
                {
                }
                else if (item.Content.ToString() == MainPage.Language.Text005)
                {
                    BProfileData[14 + 1 * ButtonNum] = 1;
                    BProfileData[25 + 4 * ButtonNum] = 8;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text006)
                {
                    BProfileData[14 + 1 * ButtonNum] = 1;
                    BProfileData[25 + 4 * ButtonNum] = 16;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text007)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0;
                    BProfileData[25 + 4 * ButtonNum] = 0;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text008)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0;
                    BProfileData[25 + 4 * ButtonNum] = 1;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text009)
                {
                    BProfileData[14 + 1 * ButtonNum] = 3;
                    BProfileData[25 + 4 * ButtonNum] = 234;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text010)
                {
                    BProfileData[14 + 1 * ButtonNum] = 3;
                    BProfileData[25 + 4 * ButtonNum] = 233;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text011)
                {
                    // Equal X and Y bytes show the single linked slider, and different bytes show
                    // separate sliders. A byte the conversion rejects resets both axes to 1.
                    if (BProfileData[25 + 4 * ButtonNum] == BProfileData[26 + 4 * ButtonNum])
                    {
                        Level.Visibility = Visibility.Hidden;
                        SenSlider.Visibility = Visibility.Visible;
                        ENXY.Visibility = Visibility.Visible;
                        LinkB2.Visibility = Visibility.Visible;
                        SenSliderGrid.Visibility = Visibility.Visible;
                        XY.Visibility = Visibility.Visible;
                        try
                        {
                            SenSlider.Value = Functions.A95PathSliderValue(BProfileData[25 + 4 * ButtonNum]);
                        }
                        catch(SystemException sex)
                        {
                            BProfileData[25 + 4 * ButtonNum] = 1;
                            BProfileData[26 + 4 * ButtonNum] = 1;
                        }
                        LabelSet.BackGround(LinkB2, new Uri(@"pack://application:,,,/Resources/VENTUSX/LinkOFF.png", UriKind.Absolute), Color1); ;
                    }
                    else
                    {
                        Level.Visibility = Visibility.Hidden;
                        SenSlider.Visibility = Visibility.Hidden;
                        ENXY.Visibility = Visibility.Visible;
                        LinkB2.Visibility = Visibility.Visible;
                        SenSliderGrid.Visibility = Visibility.Visible;
                        XY.Visibility = Visibility.Hidden;
                        try
                        {
                            SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[25 + 4 * ButtonNum]);
                            SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[26 + 4 * ButtonNum]);
                        }
                        catch(SystemException sex)
                        {
                            BProfileData[25 + 4 * ButtonNum] = 1;
                            BProfileData[26 + 4 * ButtonNum] = 1;
                        }
                        LabelSet.BackGround(LinkB2, new Uri(@"pack://application:,,,/Resources/VENTUSX/LinkON.png", UriKind.Absolute), Color1); ;
                    }
                    // Only the type byte is written here. The parameter bytes are left to the
                    // sliders.
                    BProfileData[14 + 1 * ButtonNum] = 0x10;
                }
                else if (item.Content.ToString() == MainPage.Language.Text012)
                {
                    Level.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[14 + 1 * ButtonNum] = 0x09;
                    BProfileData[25 + 4 * ButtonNum] = 0;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text013)
                {
                    Level.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[14 + 1 * ButtonNum] = 0x0A;
                    BProfileData[25 + 4 * ButtonNum] = 0;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text014)
                {
                    Level.Visibility = Visibility.Hidden;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    // Unlike the other sensitivity items, this one stores 0x01 in the first
                    // parameter byte. switchProfile selects it from type 0x15 alone.
                    BProfileData[14 + 1 * ButtonNum] = 0x15;
                    BProfileData[25 + 4 * ButtonNum] = 0x01;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text015)
                {
                    Level.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[14 + 1 * ButtonNum] = 0x0B;
                    BProfileData[25 + 4 * ButtonNum] = 0;
                    BProfileData[26 + 4 * ButtonNum] = 0;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text215)
                {
                    // Media items store a 16-bit value, low byte first. switchProfile reads it
                    // back the same way.
                    BProfileData[14 + 1 * ButtonNum] = 0x03;
                    BProfileData[25 + 4 * ButtonNum] = 0x23;
                    BProfileData[26 + 4 * ButtonNum] = 0x02;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text216)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x03;
                    BProfileData[25 + 4 * ButtonNum] = 0x83;
                    BProfileData[26 + 4 * ButtonNum] = 0x01;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text217)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x03;
                    BProfileData[25 + 4 * ButtonNum] = 0xCD;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text218)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x03;
                    BProfileData[25 + 4 * ButtonNum] = 0xB5;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text219)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x03;
                    BProfileData[25 + 4 * ButtonNum] = 0xB6;
                    BProfileData[26 + 4 * ButtonNum] = 0x00;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text220)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x02;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x4F;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text221)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x02;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x50;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text222)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x02;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x51;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text223)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x02;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x52;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text224)
                {
                    // This is stored with modifier 0x04, and switchProfile needs both the code and
                    // the modifier to select this item again.
                    BProfileData[14 + 1 * ButtonNum] = 0x02;
                    BProfileData[25 + 4 * ButtonNum] = 0x04;
                    BProfileData[26 + 4 * ButtonNum] = 0x4A;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
                else if (item.Content.ToString() == MainPage.Language.Text225)
                {
                    BProfileData[14 + 1 * ButtonNum] = 0x02;
                    BProfileData[25 + 4 * ButtonNum] = 0x00;
                    BProfileData[26 + 4 * ButtonNum] = 0x3E;
                    BProfileData[27 + 4 * ButtonNum] = 0;
                    BProfileData[28 + 4 * ButtonNum] = 0;
                }
            }
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        #endregion
        #region Label MouseDown MouseUp Launch
        private void Level_Copy_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Level_Copy_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround(((Label)sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/KeyAssLaunchON.png", UriKind.Absolute), Color1);
        }

        private void Level_Copy_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround(((Label)sender), new Uri(@"pack://application:,,,/Resources/VENTUSX/KeyAssLaunchOFF.png", UriKind.Absolute), Color1);
        }

        private void Level_Copy_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Index 0 of the picked file goes to the App value and index 1 to AppName. The launch
            // type byte is set when Function index 4 is chosen, and LaunchApp is not updated here.
            string[] F = WinFormControls.SelectLinkFile(false);
            RegistryKey hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.CreateSubKey("PridaRia");
            hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.OpenSubKey("PridaRia", true);
            hklm = hklm.CreateSubKey("GAMING MOUSE");
            hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.OpenSubKey("PridaRia", true);
            hklm = hklm.OpenSubKey("GAMING MOUSE", true);
            hklm = hklm.CreateSubKey("BLACK V2");
            hklm = Registry.CurrentUser;
            hklm = hklm.OpenSubKey("Software", true);
            hklm = hklm.OpenSubKey("PridaRia", true);
            hklm = hklm.OpenSubKey("GAMING MOUSE", true);
            hklm = hklm.OpenSubKey("BLACK V2", true);
            hklm.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "App", F[0]);
            hklm.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "AppName", F[1]);
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        #endregion
        #region Label MouseDown MouseUp Level
        private void Level_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The child dialog receives the baseline copy, not the working copy.
            LevelSet = new LevelSetting(BProfileRawData);
            LevelSet.ShowDialog();
            // This renews this window's raw input registration after the modal child closes. A
            // registration made by another window of the process would otherwise keep WM_INPUT
            // away from here.
            Functions.RegRawInput2(new WindowInteropHelper(this).Handle);
            if (LevelSet.DialogResult == true)
            {
                // On OK both copies are reloaded from the global ProfileData.
                for (int i = 0; i < BProfileData.Length; i++)
                {
                    BProfileRawData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }
            // initData allocates new arrays and copies from the array it was given, so passing the
            // field itself works. If the child was cancelled, this also makes pending edits the
            // new baseline, and Apply will no longer send them.
            this.initData(BProfileData);
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        #endregion
        #region MRepeat巨集
        /// <summary>
        /// The repeat mode goes in MacroData[0] and the count in MacroData[1]. switchProfile maps
        /// the same codes back to these indices.
        /// </summary>
        private void MRepeat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
            switch (MRepeat.SelectedIndex)
            {
                case 0://沒有設定(無限迴圈)
                    MacroData[0] = 0x05;
                    MacroData[1] = 0x00;
                    break;
                case 1://有限制(重複)
                    // The count dialog opens only while this window is active. A selection made in
                    // code while the window is inactive keeps MacroData[0] and MacroData[1] as the
                    // macro file left them.
                    if (IsActive)
                    {
                        MacroWindow = new MacroCount();
                        MacroWindow.ShowDialog();
                        if (MacroWindow.DialogResult.Value)
                        {
                            // The count is stored as one less than entered, so 3 repeats are
                            // stored as 2.
                            MacroData[1] = (byte)(Define.RepeatCount - 1);
                            MacroData[0] = 0x0C;
                        }
                        else
                        {
                            // A cancelled count falls back to index 0. That runs this handler
                            // again, which writes code 0x05 with count byte 0.
                            MRepeat.SelectedIndex = 0;
                        }
                    }
                    break;
                case 2://放開按鈕即停止
                    MacroData[1] = 0x00;
                    MacroData[0] = 0x07;
                    break;
                case 3://按下按鈕後開播
                    MacroData[0] = 0x04;
                    MacroData[1] = 0x00;
                    break;
                case -1:
                    ApplyB.IsEnabled = false;
                    OKB.IsEnabled = false;
                    break;
            }
        }
        #endregion
        #region MAssign巨集
        private void MAssign_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MAssign.SelectedIndex > -1)
            {
                ComboBoxItem item = new ComboBoxItem();
                item = (ComboBoxItem)MAssign.Items[MAssign.SelectedIndex];
                // The file is found again from ToolTip, the full name, plus ".mac" under
                // MacroFolder. The whole file replaces MacroData. WriteMacro reads up to index 291,
                // so the file must hold at least 292 bytes, and each per-profile macro array must
                // be at least as long as the file.
                this.MacroData = System.IO.File.ReadAllBytes(MacroFolder + item.ToolTip + ".mac");
                MRepeat.IsEnabled = true;
                // Loading a file overwrites MacroData[0] and MacroData[1], where the repeat mode
                // and count live, so the repeat choice is cleared. Index -1 disables Apply and OK
                // until a mode is picked again.
                MRepeat.SelectedIndex = -1;
            }
        }
        #endregion
    }
}
