/*
 * Edits one mouse button's assignment within a device profile and writes changed bytes to the
 * device through HID feature reports. The constructor copies the profile into a working buffer and
 * an applied copy, and switchProfile turns the button's five-byte slot at 27 + 5 × button into
 * control selections; the list, slider, radio and key-recording handlers write that slot back.
 * Apply sends bytes that differ from the applied copy, OK sends bytes that differ from the shared
 * EEPROM cache and updates it, and Cancel sends the cache values back. WndProc, hooked once the
 * window loads, records key presses and follows the device's LED and profile reports.
 */
using MainPage;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Markup;
using Microsoft.Win32;

namespace PritaTix.WindowControl.FVENTUSX
{
    /// <summary>
    /// ButtonAssBackGround.xaml 的互動邏輯
    /// </summary>
    public partial class ButtonAssBackGround : Window
    {
        #region "宣告"
        /// <summary>程式設定檔案內容</summary>
        private byte[] BProfileData;
        /// <summary>程式設定元晶片實際檔案內容</summary>
        private byte[] BProfileRawData;
        /// <summary>按鍵號碼(0~7)</summary>
        private int ButtonNum;
        /// <summary>按鍵設定程式視窗</summary>
        private Window LevelSet;
        /// <summary>巨集設定程式視窗</summary>
        private Window MacroWindow;
        /// <summary>滑鼠X,Y軸座標(由WndProc函數呼叫Win32API取得)</summary>
        private System.Windows.Point WindowMouseXY = new System.Windows.Point(0, 0);
        /// <summary>實心畫刷(白色)</summary>
        private SolidColorBrush Color1 = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
        /// <summary>巨集檔案存放路徑</summary>
        private string MacroFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\PridaRia\GAMING MOUSE\VENTUSX\Macro\";
        /// <summary>RAW HID巨集記錄儲存變數</summary>
        private MainPage.Macro.Macrox KeyData = new MainPage.Macro.Macrox();
        /// <summary>應用程式名稱與案例</summary>
        private string[] LaunchApp = new string[2] { "", "" };//應用程式路徑、應用程式名稱
        /// <summary>記錄巨集檔案內容</summary>
        private byte[] MacroData = new byte[240];
        /// <summary>巨集檔案編號</summary>
        private int filecount = 1;
        #endregion
        #region "初始化"
        /// <summary>背景設定程式初始化</summary>
        /// <param name="Data">設定資料</param>
        /// <param name="Num">按鍵號碼(0~7)</param>
        public ButtonAssBackGround(byte[] Data, int Num)
        {
            // 元件啟始設定
            InitializeComponent();
            // 呼叫語言設定涵式
            PathUIString();
            // ButtonNum has to be stored before initData runs, because switchProfile inside it
            // reads the slot at 27 + 5 × ButtonNum. For button 3 that slot is bytes 42 to 46.
            // Every per-button switch in this class handles only values 0 to 7, so any other
            // number leaves those switches without a matching case.
            ButtonNum = Num;
            // initData copies Data instead of keeping the caller's array. Edits made here never
            // touch that array directly; they leave the window only through the HID writes and, in
            // OK, through the EEPROM cache arrays.
            initData(Data);
        }
        /// <summary>語言設定</summary>
        private void PathUIString()
        {
            // Every caption and tooltip is taken from the MainPage.Language table.
            // SingleKeyFunction_SelectionChanged recognises list items by comparing their text
            // with these same Language entries, so an item's text must come from the entry that
            // the handler tests.
            Level.Content = MainPage.Language.Text211;
            Level.ToolTip = MainPage.Language.Text211;
            Asm.Content = MainPage.Language.Text169;
            Re.Content = MainPage.Language.Text170;
            WarningL.Content = MainPage.Language.Text207;
            FS1.Content = MainPage.Language.Text031;
            FS1.ToolTip = MainPage.Language.Text031;
            FS2.Content = MainPage.Language.Text157;
            FS2.ToolTip = MainPage.Language.Text157;
            FS3.Content = MainPage.Language.Text024;
            FS3.ToolTip = MainPage.Language.Text024;
            FS4.Content = MainPage.Language.Text025;
            FS4.ToolTip = MainPage.Language.Text025;
            FS5.Content = MainPage.Language.Text022;
            FS5.ToolTip = MainPage.Language.Text022;
            FS6.Content = MainPage.Language.Text021;
            FS6.ToolTip = MainPage.Language.Text021;
            FS7.Content = MainPage.Language.Text023;
            FS7.ToolTip = MainPage.Language.Text023;
            ENXY.Content = MainPage.Language.Text074;
            // The ENXY label's text also serves as the tooltip of LinkB2, the label that
            // LinkB_MouseLeftButtonUp uses to link or split the X and Y sliders.
            LinkB2.ToolTip = MainPage.Language.Text074;
            // Level is assigned a second time here, so Text171 is what the window shows; the
            // Text211 values set at the top are overwritten before the window appears.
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
            // LLevel reuses Text022, the same entry FS5 shows.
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
            // CL and AL are the captions beside CL1 and AL1; switchProfile fills CL1 with the
            // stored key and WndProc fills AL1 with a newly recorded one.
            CL.Content = MainPage.Language.Text212;
            AL.Content = MainPage.Language.Text206;
        }
        /// <summary>讀取設定檔資料</summary>
        /// <param name="P">設定檔</param>
        private void LoadProfileData(byte P)
        {
            // Each of the five cases follows one pattern for profile P. The first load of a
            // profile in this session reads its name and data from the device and keeps a separate
            // copy in that profile's own cache; later loads copy the cache back into the shared
            // ProfileData without any device traffic. A P above 4 matches no case, so ProfileData
            // keeps the previous profile's bytes, and initData then reads those.
            switch (P)
            {
                case 0:
                    // A null per-profile cache is the only sign that this profile has not been
                    // read from the device yet.
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        // The name and data requests have the same shape and differ only in the
                        // last byte, 0x02 for the name and 0x00 for the data. The profile number
                        // sits in the fourth byte, so profile 0 sends 00 C4 0C 00 02 and then 00
                        // C4 0C 00 00.
                        EEPROM.EEPROMAddress.ProfileName = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x02 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
                        EEPROM.EEPROMAddress.ProfileData = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x00 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
                        // The cache gets its own array sized to the reply, so edits later made to
                        // ProfileData do not reach the cached copy until OK writes both arrays.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                        }
                    }
                    else
                    {
                        // The restore writes into the existing ProfileData array element by
                        // element, so that array must be at least as long as the cache.
                        // ProfileName is not refreshed on this path and keeps whatever the last
                        // device read left there.
                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                        }
                    }
                    break;
                case 1:
                    // Same read-or-restore steps as profile 0, with P = 1 in the request bytes and
                    // Profile2Data as the cache.
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x02 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
                        EEPROM.EEPROMAddress.ProfileData = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x00 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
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
                case 2:
                    // Profile numbers run one below the cache names: P = 2 uses Profile3Data.
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x02 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
                        EEPROM.EEPROMAddress.ProfileData = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x00 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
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
                case 3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x02 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
                        EEPROM.EEPROMAddress.ProfileData = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x00 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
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
                case 4:
                    // The fifth and last case; P = 4 uses Profile5Data. Numbers 0 to 4 are the
                    // only profiles this method handles.
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        EEPROM.EEPROMAddress.ProfileName = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x02 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
                        EEPROM.EEPROMAddress.ProfileData = Functions.HIDSetFeature(new byte[] { 0x00, 0xC4, 0x0C, P, 0x00 }, Define.MouseDevice, Define.HIDDevice, 0x4E, 5, 0x00, 0x4E);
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
        /// <summary>列出巨集檔案</summary>
        private void ListMacro()
        {
            // Clearing first makes every call rebuild the list from disk, so a macro file saved
            // while the window is open appears the next time Macro is chosen in the function list.
            MAssign.Items.Clear();
            // AllDirectories includes subfolders, so a listed name can carry a relative folder
            // part such as fps\burst. The folder itself must exist, since Directory.GetFiles
            // throws when it does not.
            string[] Files = Directory.GetFiles(MacroFolder, "*.mac", SearchOption.AllDirectories);
            for (int i = 0; Files.Length > i; i++)
            {
                // A new ComboBoxItem is built per file so each entry can carry a shortened Content
                // and a full ToolTip.
                System.Windows.Controls.ComboBoxItem ini = new System.Windows.Controls.ComboBoxItem();
                ini.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                ini.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                ini.Width = 212;
                ini.Height = 25;
                ini.MaxWidth = 212;
                ini.MinHeight = 25;
                ini.MaxWidth = 212;
                ini.MinHeight = 25;
                // TryFindResource returns null when the style key is missing, which leaves the
                // item with its default look instead of throwing.
                ini.Style = (System.Windows.Style)this.TryFindResource("TtComboBoxItemII");
                ini.FontSize = 14;
                // Content removes the doubled separators, the MacroFolder prefix and every .mac
                // occurrence, then Functions.SmallerString limits it to 28 characters; MacroFolder
                // + fps\burst.mac shows as fps\burst. switchProfile searches this Content for the
                // stored macro name, while the ToolTip below keeps the untrimmed relative name for
                // the selection handler.
                ini.Content = Functions.SmallerString(Files[i].Replace(@"\\", @"\").Replace(MacroFolder, "").Replace(".mac", ""), 28);
                ini.ToolTip = Files[i].Replace(@"\\", @"\").Replace(MacroFolder, "").Replace(".mac", "");
                this.MAssign.Items.Add(ini);
                ini = null;
            }
        }
        /// <summary>切換OSD設定</summary>
        private void switchProfile()
        {
            // Clearing every selection and both key labels first means that a slot value no case
            // below recognises leaves the controls empty instead of still showing the previous
            // button or profile.
            Function.SelectedIndex = -1;
            SenFunction.SelectedIndex = -1;
            SingleKeyFunction.SelectedIndex = -1;
            CL1.Content = "";
            AL1.Content = "";
            // Button n owns five bytes starting at 27 + 5n: byte 27 + 5n is the function type, 28
            // + 5n and 29 + 5n hold its parameters, and 30 + 5n and 31 + 5n are zeroed wherever a
            // handler here rewrites the whole slot. For button 2 the type is byte 37 and the
            // parameters are bytes 38 and 39.
            switch (BProfileData[27 + (5 * ButtonNum)])//原來值27
            {
                case 0:
                    // Type 0 with parameter 0x00 or 0x01 selects list entries 6 and 7, the same
                    // two pairs SingleKeyFunction_SelectionChanged writes for Text007 and Text008.
                    // Any other parameter leaves the list without a selection.
                    switch (BProfileData[28 + (5 * ButtonNum)])
                    {
                        case 0x00:
                            SingleKeyFunction.SelectedIndex = 6;
                            break;
                        case 0x01:
                            SingleKeyFunction.SelectedIndex = 7;
                            break;
                    }
                    // Types 0 to 3 all end in single-key mode with only the SingleKey panel
                    // visible; the radio button decides whether the list or the recorded-key
                    // labels are active.
                    MRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x01:
                    // Type 1 carries a modifier bitmask in byte 28. Only single left modifiers and
                    // R-CTRL map to list entries: 0x01 to 0, 0x02 to 1, 0x04 to 2, 0x08 to 4 and
                    // 0x10 to 5. Every other mask, including the named combinations, leaves the
                    // list empty. Entry 3 is never selected, matching the Text004 branch of the
                    // list handler that writes nothing.
                    switch (BProfileData[28 + (5 * ButtonNum)])
                    {
                        case 0x01://L-CTRL
                            SingleKeyFunction.SelectedIndex = 0;
                            break;
                        case 0x02://L-SHIFT
                            SingleKeyFunction.SelectedIndex = 1;
                            break;
                        case 0x04://L-ALT
                            SingleKeyFunction.SelectedIndex = 2;
                            break;
                        case 0x08://L-WIN
                            SingleKeyFunction.SelectedIndex = 4;
                            break;
                        case 0x10://R-CTRL
                            SingleKeyFunction.SelectedIndex = 5;
                            break;
                        case 0x20://R-SHIFT
                            break;
                        case 0x40://R-ALT
                            break;
                        case 0x80://R-WIN
                            break;
                        case 0x03://L-CTRL+L-SHIFT
                            break;
                        case 0x09://L-CTRL+L-WIN
                            break;
                        case 0x18://R-CTRL+R-WIN
                            break;
                        case 0x30://R-SHIFT+R-ALT
                            break;
                        case 0xA0://R-ALT+R-WIN
                            break;
                        case 0x05://L-CTRL+L-ALT
                            break;
                        case 0x21://L-SHIFT+R-SHIFT
                            break;
                        case 0x0A://L-SHIFT+L-WIN
                            break;
                        case 0x06://L-SHIFT+L-ALT
                            break;
                        case 0x0C://L-WIN+L-ALT
                            break;
                        case 0x50://R-CTRL+R-ALT
                            break;
                        case 0x88://L-WIN+R-WIN
                            break;
                        case 0x24://L-SHIFT+R-ALT
                            break;
                    }
                    MRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x02:
                    // Type 2 is a keyboard key: byte 28 holds modifier bits and byte 29 a key
                    // code. KRB is checked first, and the branches below switch back to MRB for
                    // the few key codes the list itself offers.
                    KRB.IsChecked = true;
                    Function.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    string[] KData;
                    // These codes are the ones SingleKeyFunction_SelectionChanged writes for
                    // Text220 to Text225, so such a slot is shown as a list choice, not as a
                    // recorded key. The 0x4A test also needs byte 28 = 0x04, because Text224
                    // writes both; a 0x4A slot with no modifier falls through and shows up as a
                    // recorded key in CL1.
                    if (BProfileData[29 + (5 * ButtonNum)] == 79)//右 
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 15;
                    }
                    else if (BProfileData[29 + (5 * ButtonNum)] == 80)//左 
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 16;
                    }
                    else if (BProfileData[29 + (5 * ButtonNum)] == 81)//下 
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 17;
                    }
                    else if (BProfileData[29 + (5 * ButtonNum)] == 82)//上 
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 18;
                    }
                    else if (BProfileData[29 + (5 * ButtonNum)] == 0x3e)//F5
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 20;
                    }
                    else if (BProfileData[29 + (5 * ButtonNum)] == 0x4a && BProfileData[28 + (5 * ButtonNum)] == 0x04)//F11
                    {
                        MRB.IsChecked = true;
                        SingleKeyFunction.SelectedIndex = 19;
                    }
                    else
                    {
                        // Byte 28 decides what CL1 shows. 0x00 shows the key in byte 29; a single
                        // modifier bit maps to codes 0x70 to 0x77 in bit order, so 0x10 gives
                        // 0x74. A mask with more than one bit set, such as 0x03, matches no case
                        // and CL1 stays empty. A modifier recorded by WndProc has byte 29 = 0, so
                        // only the modifier name appears.
                        switch (BProfileData[28 + (5 * ButtonNum)])
                        {
                            case 0x00:
                                // Only the first element of the array GetKeyData returns is used,
                                // as the caption text.
                                KData = MainPage.Macro.GetKeyData(BProfileData[29 + (5 * ButtonNum)]);
                                CL1.Content = KData[0];
                                break;
                            case 0x01:
                                KData = MainPage.Macro.GetKeyData(0x70);
                                CL1.Content = KData[0];//L-CTRL
                                break;
                            case 0x02:
                                KData = MainPage.Macro.GetKeyData(0x71);
                                CL1.Content = KData[0];//L-SHIFT
                                break;
                            case 0x04:
                                KData = MainPage.Macro.GetKeyData(0x72);
                                CL1.Content = KData[0];//L-ALT
                                break;
                            case 0x08:
                                KData = MainPage.Macro.GetKeyData(0x73);
                                CL1.Content = KData[0];//L-WIN
                                break;
                            case 0x10:
                                KData = MainPage.Macro.GetKeyData(0x74);
                                CL1.Content = KData[0];//R-CTRL
                                break;
                            case 0x20:
                                KData = MainPage.Macro.GetKeyData(0x75);
                                CL1.Content = KData[0];//R-SHIFT
                                break;
                            case 0x40:
                                KData = MainPage.Macro.GetKeyData(0x76);
                                CL1.Content = KData[0];//R-ALT
                                break;
                            case 0x80:
                                KData = MainPage.Macro.GetKeyData(0x77);
                                CL1.Content = KData[0];//R-WIN
                                break;
                        }
                    }
                    break;
                case 0x03:
                    // Type 3 is matched on byte 29 first and then byte 28, giving the pairs
                    // SingleKeyFunction_SelectionChanged writes: 0x00 with 0xEA, 0xE9, 0xB5, 0xB6
                    // or 0xCD, 0x01 with 0x83, and 0x02 with 0x23. Any other pair leaves the list
                    // empty but still opens single-key mode.
                    switch (BProfileData[29 + (5 * ButtonNum)])
                    {
                        case 0x00:
                            switch (BProfileData[28 + (5 * ButtonNum)])
                            {
                                case 0xEA://Mute
                                    SingleKeyFunction.SelectedIndex = 8;
                                    break;
                                case 0xE9://+
                                    SingleKeyFunction.SelectedIndex = 9;
                                    break;
                                case 0xB5://Next
                                    SingleKeyFunction.SelectedIndex = 13;
                                    break;
                                case 0xB6://Prev
                                    SingleKeyFunction.SelectedIndex = 14;
                                    break;
                                case 0xCD://Play/Pause
                                    SingleKeyFunction.SelectedIndex = 12;
                                    break;
                            }
                            break;
                        case 0x01:
                            switch (BProfileData[28 + (5 * ButtonNum)])
                            {
                                case 0x83://MY COM
                                    SingleKeyFunction.SelectedIndex = 11;
                                    break;
                            }
                            break;
                        case 0x02:
                            switch (BProfileData[28 + (5 * ButtonNum)])
                            {
                                case 0x23://Browser/Home
                                    SingleKeyFunction.SelectedIndex = 10;
                                    break;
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
                case 0x06:
                    // Type 6 is a macro. Its file name and repeat mode come from
                    // Functions.GetMacro for the current profile and button, not from this slot,
                    // whose parameter bytes the macro choice in ComboBox_SelectionChanged sets to
                    // zero.
                    Function.SelectedIndex = 1;//巨集
                    {
                        // The wait cursor covers the lookup; because the catch below is empty, a
                        // bad repeat value still reaches the line that restores the arrow cursor.
                        this.Cursor = Cursors.Wait;
                        string[] MacroProfile = Functions.GetMacro(Define.NowProfile, ButtonNum);
                        // The stored name is compared with each MAssign item's Content, so MAssign
                        // must already hold the list built by ListMacro. With no match MAssign
                        // keeps no selection, and OK and Apply return early in macro mode until
                        // the user picks a file.
                        for (int a = 0; MAssign.Items.Count > a; a++)
                        {
                            if (((System.Windows.Controls.ComboBoxItem)this.MAssign.Items[a]).Content.ToString() == MacroProfile[0])
                            {
                                MAssign.SelectedIndex = a;
                                break;
                            }
                        }
                        try
                        {
                            // The repeat codes are the values MRepeat_SelectionChanged writes into
                            // MacroData[0]: 0x04 single, 0x05 toggle, 0x07 hold and 0x0C count.
                            // Any other number selects index 0, toggle. A value Convert.ToInt32
                            // cannot parse throws, the empty catch absorbs it, and MRepeat keeps
                            // the selection it had.
                            switch (Convert.ToInt32(MacroProfile[1]))
                            {
                                case 0x04://單次
                                    MRepeat.SelectedIndex = 3;
                                    break;
                                case 0x05://切換
                                    MRepeat.SelectedIndex = 0;
                                    break;
                                case 0x07://長按
                                    MRepeat.SelectedIndex = 2;
                                    break;
                                case 0x0c://次數
                                    MRepeat.SelectedIndex = 1;
                                    break;
                                default:
                                    MRepeat.SelectedIndex = 0;
                                    break;
                            }
                        }
                        catch (System.SystemException) { }
                        this.Cursor = Cursors.Arrow;
                    }
                    break;
                case 0x09:
                    // Types 0x09, 0x0A, 0x0B, 0x10 and 0x15 all open the sensitivity panel, with
                    // SenFunction index 1, 2, 4, 0 and 3 respectively. These mirror the codes
                    // SingleKeyFunction_SelectionChanged writes for Text012, Text013, Text015,
                    // Text011 and Text014.
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 1;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x0a:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 2;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x0b:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 4;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x10:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 0;
                    SenGrid.Visibility = Visibility.Visible;
                    SingleKey.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x15:
                    Function.SelectedIndex = 3;
                    SenFunction.SelectedIndex = 3;
                    SingleKey.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Visible;
                    Launch.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    break;
                case 0x0d:
                    // The DPI-fixed and launch cases only select the function entry; unlike the
                    // cases above they leave panel visibility as the earlier state set it.
                    Function.SelectedIndex = 5;//DPI固定
                    break;
                case 0x0f:
                    Function.SelectedIndex = 4;//啟動程式
                    break;
                case 0xFF://關閉
                default:
                    // 0xFF and every type not listed above map to the off entry, so an unknown
                    // slot value is shown as off. The bytes themselves stay as they are until the
                    // user picks something.
                    Function.SelectedIndex = 6;
                    break;
            }
            // The launch path and name are read for every type, not only 0x0F.
            // CancelB_MouseLeftButtonUp writes this saved pair back to the registry, which undoes
            // any program picked through Level_Copy_MouseLeftButtonUp in the meantime.
            LaunchApp = Functions.VENTUXSRunApp(Define.NowProfile, ButtonNum, false);
        }
        /// <summary>設定相關功能</summary>
        private void initData(byte[] Data)
        {
            // Two independent copies are made: BProfileData is what the handlers edit, and
            // BProfileRawData is the state Apply last sent or that was last loaded. Each call
            // rebuilds both from Data, so pending edits are dropped and Apply's comparison
            // restarts from Data.
            BProfileData = new byte[Data.Length];
            BProfileRawData = new byte[Data.Length];
            for (int i = 0; Data.Length > i; i++)
            {
                BProfileData[i] = Data[i];
                BProfileRawData[i] = Data[i];
            }
            // switchProfile must run after both copies exist, because it reads BProfileData and
            // the control changes it makes can lead to handlers that write into the same array.
            switchProfile();
        }
        /// <summary>視窗函數處理 當系統發生Windows訊息時，會根據Windows訊息號碼，呼叫此函數</summary>
        /// <param name="hwnd">產生Message的視窗Handle</param>
        /// <param name="Msg">Windows Message 號碼</param>
        /// <param name="wParam">Windows Message 的 wParam欄位之值</param>
        /// <param name="lParam">Windows Message 的 lParam欄位之值</param>
        /// <param name="handled">Windows Message 溝通 是否處已處理 代號</param>
        /// <returns>IntPtr.Zero</returns>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only raw input is handled; every other message returns at once with handled still
            // false, so WPF processes it as usual.
            if (Msg == 0xFF)//WM_INPUT
            {
                // This method uses rd[0][1] to choose a path, 1 for key recording and 2 for device
                // reports, rd[0][2] as the device handle for the name lookup, and rd[3][0] as the
                // report value.
                ArrayList[] rd = Functions.GetRawData(lParam);
                UInt32 pcbSize = 0;
                // 0x20000007 is RIDI_DEVICENAME. The first call passes a zero buffer so that
                // pcbSize receives the size needed; the second call fills a buffer of exactly that
                // size.
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)rd[0][2], 0x20000007, (IntPtr)0, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)rd[0][2], 0x20000007, pData, ref pcbSize);
                // The name is copied into a managed string before the unmanaged buffer is freed,
                // then upper-cased so the ID test below does not depend on letter case.
                string data = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                data = data.ToUpper();
                if (Convert.ToInt32(rd[0][1]) == 1)
                {
                    // Keys are recorded only while KRB, the recorded-key mode, is checked; in list
                    // mode keyboard input changes nothing here.
                    if (KRB.IsChecked == true)
                    {
                        // The recorder's state is reset before each message so RecordMacro
                        // describes only this key event.
                        MainPage.Macro.initKeyDatax();
                        KeyData = MainPage.Macro.RecordMacro(hwnd, Msg, wParam, lParam);//取得按下之按鍵
                        // Only the press action, whose text equals Language.S75, changes the slot;
                        // releases are ignored. The key name shown in AL1 is the text MRB_Checked
                        // later tests to decide whether OK and Apply may be enabled.
                        if (KeyData.Action == MainPage.Language.S75)//當按下按鍵
                        {
                            AL1.Content = KeyData.Button;//檢查按鍵
                            // Modifier names become type 2 with one bit in byte 28 and no key
                            // code: L-Ctrl 0x01, L-Shift 0x02, L-Alt 0x04, L-Win 0x08, then the
                            // right-hand keys 0x10 to 0x80. switchProfile turns those bits back
                            // into codes 0x70 to 0x77 for display.
                            if (KeyData.Button == "L-Ctrl")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x01;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "L-Shift")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x02;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "L-Alt")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x04;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "L-Win")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x08;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "R-Ctrl")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x10;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "R-Shift")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x20;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "R-Alt")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x40;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else if (KeyData.Button == "R-Win")
                            {
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x80;
                                BProfileData[29 + (5 * ButtonNum)] = 0x00;
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            else
                            {
                                // Any other key becomes type 2 with no modifier and the code from
                                // GetKeyScanCode in byte 29. If that code is one switchProfile
                                // special-cases, such as 0x4F, the slot is later shown as the
                                // matching list entry instead of as a recorded key.
                                BProfileData[27 + (5 * ButtonNum)] = 0x02;
                                BProfileData[28 + (5 * ButtonNum)] = 0x00;
                                BProfileData[29 + (5 * ButtonNum)] = MainPage.Macro.GetKeyScanCode(KeyData.Button, KeyData.Action);
                                BProfileData[30 + (5 * ButtonNum)] = 0x00;
                                BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            }
                            // A recorded key always enables both OK and Apply, since the slot now
                            // differs or may differ from the stored one.
                            ApplyB.IsEnabled = true;
                            OKB.IsEnabled = true;
                        }
                    }
                }
                // This test runs for every raw input message, including keyboard input already
                // handled above; only a type 2 report from a device whose name contains both the
                // vendor and product IDs goes further.
                if (data.Contains("PID_1007") && data.Contains("VID_264A"))
                {
                    int DeviceControl = Convert.ToInt32(rd[0][1]);
                    if (DeviceControl == 2)
                    {
                        // X10 pads the report value to ten hex digits, so the last four characters
                        // are the command and characters 4 and 5 its argument. A value of 0x02A303
                        // gives 000002A303: command A303, argument 02.
                        string Func = string.Format("{0:X10}", rd[3][0]);
                        if (Func.Length > 4)
                        {
                            // A303 is handled as an LED speed report and A203 as a profile switch;
                            // every other command is ignored.
                            if (Func.Substring(Func.Length - 4, 4) == "A303")//LED
                            {
                                // Level holds byte 7 as two hex digits: the first digit is kept,
                                // and the second is the LED speed that Apply and Cancel also send
                                // on their own.
                                string Level = string.Format("{0:X2}", BProfileData[7]);
                                // Convert.ToInt16 with base 16 reads the argument digits; speeds 0
                                // to 3 are handled, and any other value leaves the buffers
                                // unchanged although switchProfile still runs afterwards.
                                switch (Convert.ToInt16(Func.Substring(4, 2), 16))
                                {
                                    case 0x00://熄燈
                                        // If the reported speed equals the stored low digit, only
                                        // bytes 43 and 44 are restored from the applied copy.
                                        // Otherwise string plus int concatenates, so with byte 7 =
                                        // 0x32 and speed 0, "3" + 0x0 gives "30" and byte 7
                                        // becomes 0x30.
                                        if (string.Format("{0:X2}", BProfileData[7]).Substring(1, 1) == "0")
                                        {
                                            BProfileData[43] = BProfileRawData[43];
                                            BProfileData[44] = BProfileRawData[44];
                                        }
                                        else
                                        {
                                            BProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x0, 16);
                                            BProfileRawData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x0, 16);
                                            // Writing the working buffer, the applied copy and the
                                            // EEPROM cache together means OK, Apply and Cancel all
                                            // see byte 7 as unchanged, so the speed the device
                                            // reported is not sent back to it.
                                            EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x0, 16);
                                        }
                                        break;
                                    // Speed 1: with byte 7 = 0x32, "3" + 0x1 gives "31", so byte 7
                                    // becomes 0x31.
                                    case 0x01://慢速
                                        if (string.Format("{0:X2}", BProfileData[7]).Substring(1, 1) == "1")
                                        {
                                            BProfileData[43] = BProfileRawData[43];
                                            BProfileData[44] = BProfileRawData[44];
                                        }
                                        else
                                        {
                                            BProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x1, 16);
                                            BProfileRawData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x1, 16);
                                            EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x1, 16);
                                        }
                                        break;
                                    case 0x02://中速
                                        if (string.Format("{0:X2}", BProfileData[7]).Substring(1, 1) == "2")
                                        {
                                            BProfileData[43] = BProfileRawData[43];
                                            BProfileData[44] = BProfileRawData[44];
                                        }
                                        else
                                        {
                                            BProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x2, 16);
                                            BProfileRawData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x2, 16);
                                            EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x2, 16);
                                        }
                                        break;
                                    case 0x03://快速
                                        if (string.Format("{0:X2}", BProfileData[7]).Substring(1, 1) == "3")
                                        {
                                            BProfileData[43] = BProfileRawData[43];
                                            BProfileData[44] = BProfileRawData[44];
                                        }
                                        else
                                        {
                                            BProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x3, 16);
                                            BProfileRawData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x3, 16);
                                            EEPROM.EEPROMAddress.ProfileData[7] = Convert.ToByte(Level.Substring(0, 1) + 0x3, 16);
                                        }
                                        break;
                                }
                                // switchProfile rereads the whole slot so the controls match the
                                // buffer again; it also clears CL1 and AL1.
                                switchProfile();
                            }
                            else if (Func.Substring(Func.Length - 4, 4) == "A203")//設定檔案切換
                            {
                                // The argument digits give the new profile number: Func 000003A203
                                // selects profile 3. NowProfile is set before initData because
                                // switchProfile passes it to GetMacro and VENTUXSRunApp.
                                byte P = Convert.ToByte(Func.Substring(4, 2), 16);
                                // 設定檔設定初始化功能
                                Define.NowProfile = P;

                                //讀取設定                                
                                LoadProfileData(P);
                                // initData rebuilds both buffers from the newly loaded profile, so
                                // edits not yet applied in the previous profile are dropped.
                                initData(EEPROM.EEPROMAddress.ProfileData);
                            }
                        }
                    }
                }
            }
            // Raw input is also returned unhandled, leaving it to the default processing after
            // this hook.
            return IntPtr.Zero;
        }
        #endregion
        #region "視窗外觀與動作相關處理"
        /// <summary>關閉視窗時</summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Child windows are closed first, each in its own try, so an exception from the first
            // one still lets the second close and lets this window finish closing.
            try
            {
                if (LevelSet != null)
                {
                    LevelSet.Close();
                }
            }
            catch (SystemException) { }
            try
            {
                if (MacroWindow != null) 
                {
                    MacroWindow.Close();
                }
            }
            catch (SystemException) { }
        }
        /// <summary>視窗啟動時</summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Bringing an open child forward whenever this window is activated keeps the child in
            // front of it; errors from a child that cannot be activated are ignored.
            try
            {
                if (LevelSet != null)
                {
                    LevelSet.Activate();
                }
            }
            catch (SystemException) { }
            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Activate();
                }
            }
            catch (SystemException) { }
        }
        /// <summary>視窗載入時</summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window handle exists only once the window has loaded, which is why the hook and
            // the raw-input registration happen here and not in the constructor.
            IntPtr handle = new WindowInteropHelper(this).Handle;
            var source = HwndSource.FromHwnd(handle);
            // AddHook places WndProc in this window's message chain for the rest of its lifetime.
            source.AddHook(new HwndSourceHook(WndProc));
            // Level_MouseLeftButtonUp repeats this same registration with this window's handle
            // after its child dialog closes.
            Functions.RegRawInput2(handle);

            // Any enabling done while the constructor filled the controls is undone here, because
            // Loaded runs after the constructor; the buttons come on again at the user's first
            // change.
            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
        }
        /// <summary>當按下滑鼠左鍵時</summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a press inside the strip x < 545, y < 33 starts a drag; the position is the
                // one last saved by Window_MouseMove in window coordinates. DragMove throws
                // InvalidOperationException when the left button is no longer down, and that is
                // ignored.
                if (WindowMouseXY.X < 545 && WindowMouseXY.Y < 33)
                {
                    DragMove();
                }
            }
            catch (InvalidOperationException) { }
        }
        /// <summary>當滑鼠移動時</summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // Stored in a field because the left-button handler tests the position without reading
            // it itself.
            WindowMouseXY = Mouse.GetPosition(this);
        }
        /// <summary>當滑鼠進入標籤</summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            // The hover handlers can serve several labels: the image goes to whichever label
            // raised the event, with the shared white brush.
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }
        /// <summary>當滑鼠離開標籤</summary>
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }
        /// <summary>當滑鼠在標籤按下時</summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from bubbling to the window, so pressing this
            // label never reaches the window's drag handling.
            e.Handled = true;
        }
        /// <summary>當滑鼠在取消標籤放開(Click)時</summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Apply never updates EEPROM.EEPROMAddress.ProfileData, so bytes that it sent, as
            // BProfileRawData shows, get the cached values written back to the device. Buffer
            // byte i goes to device address i - 4, so byte 27, the type of button 0, goes to
            // address 23.
            for (int i = 4; BProfileData.Length > i; i++)
            {
                // A byte is rewritten when either buffer differs from the cache. For i = 45 with
                // cache 0x00 and working byte 0x04, the working byte returns to 0x00 and 00 C4 0F
                // 00 29 00 is sent.
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, (byte)(i - 4), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // Each level of the key chain under HKEY_CURRENT_USER\Software is created and then
            // reopened writable from the root, so the final OpenSubKey finds the leaf key even
            // when the chain did not exist before.
            RegistryKey Data;
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.CreateSubKey("PridaRia");
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.OpenSubKey("PridaRia", true);
            Data = Data.CreateSubKey("GAMING MOUSE");
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.OpenSubKey("PridaRia", true);
            Data = Data.OpenSubKey("GAMING MOUSE", true);
            Data = Data.CreateSubKey("VENTUSX");
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.OpenSubKey("PridaRia", true);
            Data = Data.OpenSubKey("GAMING MOUSE", true);
            Data = Data.OpenSubKey("VENTUSX", true);
            // Writing back the pair switchProfile read undoes any program chosen in this window.
            // Value names follow Profile{profile}Button{button}App and …AppName, so profile 0,
            // button 3 gives Profile0Button3App.
            Data.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "App", LaunchApp[0]);
            Data.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "AppName", LaunchApp[1]);
            // The LED speed digit is sent alone: byte 7 = 0x32 formats as "32", and its second
            // digit sends 2. The working byte 7 was already reset from the cache by the loop above
            // if it differed.
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, Convert.ToByte((string.Format("{0:X2}", BProfileData[7])).Substring(1, 1), 16) }, Define.MouseDevice, 9);
            // Setting DialogResult closes a window shown with ShowDialog and makes ShowDialog
            // return false.
            DialogResult = false;//ShowDialog()==false時 
        }
        /// <summary>當滑鼠在確認標籤放開(Click)時</summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            #region "巨集"
            // The macro write happens only while the function list is on Macro. Without a chosen
            // file and repeat mode the handler returns at once, so nothing at all is sent, not
            // even slot bytes, and the window stays open.
            if (Function.SelectedIndex == 1)
            {
                if (MAssign.SelectedIndex == -1)
                {
                    return;
                }
                if (MRepeat.SelectedIndex == -1)
                {
                    return;
                }
                // NewData is 244 bytes: a four-byte header followed by 240 bytes of macro data,
                // the size MacroData starts with.
                byte[] NewData = new byte[244];
                byte CheckSum;
                // The chosen MacroData is first copied into the cached macro array for this
                // profile and button, one of five by eight arrays. This copy runs over MacroData's
                // full length, while only its first 240 bytes are sent below.
                switch (Define.NowProfile)
                {
                    case 0x00:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x01:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x02:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x03:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x04:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                }
                #region "寫入巨集"
                // Header: 0x04, 0x1A, the current profile number, and at index 3 the checksum
                // worked out below.
                NewData[0] = 0x04;//BuffLen//check
                NewData[1] = 0x1A;//MouseControl//check
                NewData[2] = Define.NowProfile;//STorage//check
                CheckSum = 0x00;
                // This loop reads MacroData[0] to MacroData[239], so MacroData must hold at least
                // 240 bytes; any bytes past index 239 are not sent.
                for (int i = 4; i < NewData.Length; i++)
                {
                    NewData[i] = MacroData[(i - 4)];
                }
                // The byte sum wraps modulo 256. A non-zero sum s is replaced by 256 − s, so data
                // plus checksum add up to 0 modulo 256: a sum of 0x30 gives a checksum of 0xD0,
                // and 0x30 + 0xD0 = 0x100. A zero sum keeps checksum 0.
                for (int i = 4; i < NewData.Length; i++)
                {
                    CheckSum += NewData[i];//計算數值加總
                }
                if (Convert.ToInt16(CheckSum) != 0)
                {
                    // Convert.ToByte cannot overflow here: s is 1 to 255, so 0xFF − s + 1 is 1 to
                    // 255.
                    CheckSum = Convert.ToByte(0xFF - CheckSum + 1);
                }
                NewData[3] = Convert.ToByte(CheckSum);
                // A short report goes first with the macro slot number button + 8 × profile, so
                // profile 2, button 3 gives 19; then a 300 ms pause; then the 244-byte data
                // report.
                Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0B, (byte)(ButtonNum + (Define.NowProfile * 8)), 0x01 }, Define.MouseDevice, 9);
                Functions.DelayTime(300);
                // The data report goes out through Functions.HIDSetFeature, and its return value
                // is not used.
                Functions.HIDSetFeature(NewData, Define.HIDDevice, Define.MouseDevice, 0x805, 0x04, 0x01, 0x805);
                #endregion
            }
            #endregion
            // After any macro write, every byte of the working buffer that differs from the shared
            // ProfileData cache is copied into that cache and into this profile's own cache, then
            // sent to address i − 4.
            for (int i = 0; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i])
                {
                    EEPROM.EEPROMAddress.ProfileData[i] = BProfileData[i];
                    // The per-profile cache has to stay in step because LoadProfileData copies it
                    // back into ProfileData the next time this profile is switched to.
                    switch (Define.NowProfile)
                    {
                        case 0x00:
                            EEPROM.EEPROMAddress.Profile1Data[i] = BProfileData[i];
                            break;
                        case 0x01:
                            EEPROM.EEPROMAddress.Profile2Data[i] = BProfileData[i];
                            break;
                        case 0x02:
                            EEPROM.EEPROMAddress.Profile3Data[i] = BProfileData[i];
                            break;
                        case 0x03:
                            EEPROM.EEPROMAddress.Profile4Data[i] = BProfileData[i];
                            break;
                        case 0x04:
                            EEPROM.EEPROMAddress.Profile5Data[i] = BProfileData[i];
                            break;
                    }
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, (byte)(i - 4), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // Setting DialogResult closes the dialog and makes ShowDialog return true, after the
            // device and both caches hold the new bytes.
            DialogResult = true;//ShowDialog()==true時 
        }
        /// <summary>當滑鼠在套用標籤放開(Click)時</summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            #region "巨集"
            // Apply performs the same macro write as OK; it differs only in the byte loop below
            // and in leaving the window open.
            if (Function.SelectedIndex == 1)
            {
                if (MAssign.SelectedIndex == -1)
                {
                    return;
                }
                if (MRepeat.SelectedIndex == -1)
                {
                    return;
                }
                byte[] NewData = new byte[244];
                byte CheckSum;
                switch (Define.NowProfile)
                {
                    case 0x00:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile1Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x01:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile2Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x02:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile3Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x03:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile4Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                    case 0x04:
                        switch (ButtonNum)
                        {
                            case 0x00:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro1[i] = MacroData[i];
                                }
                                break;
                            case 0x01:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro2[i] = MacroData[i];
                                }
                                break;
                            case 0x02:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro3[i] = MacroData[i];
                                }
                                break;
                            case 0x03:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro4[i] = MacroData[i];
                                }
                                break;
                            case 0x04:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro5[i] = MacroData[i];
                                }
                                break;
                            case 0x05:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro6[i] = MacroData[i];
                                }
                                break;
                            case 0x06:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro7[i] = MacroData[i];
                                }
                                break;
                            case 0x07:
                                for (int i = 0; MacroData.Length > i; i++)
                                {
                                    EEPROM.EEPROMAddress.Profile5Macro8[i] = MacroData[i];
                                }
                                break;
                        }
                        break;
                }
                #region "寫入巨集"
                NewData[0] = 0x04;//BuffLen//check
                NewData[1] = 0x1A;//MouseControl//check
                NewData[2] = Define.NowProfile;//STorage//check
                CheckSum = 0x00;
                for (int i = 4; i < NewData.Length; i++)
                {
                    NewData[i] = MacroData[(i - 4)];
                }
                for (int i = 4; i < NewData.Length; i++)
                {
                    CheckSum += NewData[i];//計算數值加總
                }
                if (Convert.ToInt16(CheckSum) != 0)
                {
                    CheckSum = Convert.ToByte(0xFF - CheckSum + 1);
                }
                NewData[3] = Convert.ToByte(CheckSum);
                Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0B, (byte)(ButtonNum + (Define.NowProfile * 8)), 0x01 }, Define.MouseDevice, 9);
                Functions.DelayTime(300);
                Functions.HIDSetFeature(NewData, Define.HIDDevice, Define.MouseDevice, 0x805, 0x04, 0x01, 0x805);
                #endregion
            }
            #endregion
            // Apply compares with BProfileRawData, not the EEPROM cache, and starts at byte 4, the
            // first with an address (4 − 4 = 0). Each byte sent is copied into BProfileRawData, so
            // a second Apply with no new edits sends nothing. The cache is left untouched, which
            // is what lets Cancel find and revert applied bytes.
            for (int i = 4; BProfileData.Length > i; i++)
            {
                if (BProfileData[i] != BProfileRawData[i])
                {
                    BProfileRawData[i] = BProfileData[i];
                    Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, (byte)(i - 4), BProfileData[i] }, Define.MouseDevice, 9);
                }
            }
            // The LED speed digit is sent on every Apply, whether or not byte 7 changed.
            Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x01, Convert.ToByte((string.Format("{0:X2}", BProfileData[7])).Substring(1, 1), 16) }, Define.MouseDevice, 9);
            // Only Apply is disabled; OK stays enabled so the window can still be closed with the
            // applied state committed to the cache.
            ApplyB.IsEnabled = false;
        }
        /// <summary>當滑鼠在DPI設定標籤放開(Click)時</summary>
        private void LinkB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The link state is read from the background image file name: LinkOFF means one shared
            // slider, LinkON separate X and Y sliders. The image names are the only record of this
            // state, and the cast requires the label's background to be an ImageBrush.
            string Image = ((ImageBrush)((Label)sender).Background).ImageSource.ToString();
            if (Image.Contains("LinkOFF.png"))
            {
                // Only LinkB2 changes the slider panels; any other label using this handler just
                // swaps its image.
                if (((Label)sender).Name == "LinkB2")
                {
                    SenSliderGrid.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    // Splitting copies the shared value into both X and Y, so both start equal.
                    SenSliderX.Value = SenSlider.Value;
                    SenSliderY.Value = SenSlider.Value;
                }
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/LinkON.png", UriKind.Absolute), Color1);
            }
            else if (Image.Contains("LinkON.png"))
            {
                if (((Label)sender).Name == "LinkB2")
                {
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    SenSlider.Visibility = Visibility.Visible;
                    XY.Visibility = Visibility.Visible;
                    // Rejoining takes X's value for the shared slider; with X at 12 and Y at 20,
                    // the shared slider becomes 12.
                    SenSlider.Value = SenSliderX.Value;
                }
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/LinkOFF.png", UriKind.Absolute), Color1);
            }
            // Toggling alone enables OK and Apply even though no byte has changed yet.
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        /// <summary>當滑塊值被改變時</summary>
        private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // X, Y and XY can still be null when a slider raises ValueChanged while the XAML is
            // loading; then nothing is written, though OK and Apply are still enabled below.
            if (X != null && Y != null && XY != null)
            {
                ((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
                // The value has just been rounded to a whole step. Assigning it re-raises
                // ValueChanged once with the rounded value, and both passes write the same byte.
                if (((Slider)sender).Name == "SenSliderX")
                {
                    // The readout label follows the thumb at 5.8 units per step from 11: step 1
                    // sits at 11, step 11 at 69. PathDPIValue gives the shown text and
                    // A95PathDPIValue the stored byte; SenSliderX writes byte 28 and SenSliderY
                    // byte 29.
                    X.Margin = new System.Windows.Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 4, 0, 0);
                    X.Content = Functions.PathDPIValue(((Slider)sender).Value);
                    BProfileData[28 + (5 * ButtonNum)] = Functions.A95PathDPIValue(((Slider)sender).Value);
                }
                else if (((Slider)sender).Name == "SenSliderY")
                {
                    // The Y readout uses the same horizontal scale with a top margin of 33 instead
                    // of 4.
                    Y.Margin = new System.Windows.Thickness(11 + (((Slider)sender).Value - 1) * 5.8, 33, 0, 0);
                    Y.Content = Functions.PathDPIValue(((Slider)sender).Value);
                    BProfileData[29 + (5 * ButtonNum)] = Functions.A95PathDPIValue(((Slider)sender).Value);
                }
                else if (((Slider)sender).Name == "SenSlider")
                {
                    // The shared readout uses base 109 and top 178, so step 6 sits at 109 + 29 =
                    // 138, and the same byte goes to both parameters.
                    XY.Margin = new System.Windows.Thickness(109 + (((Slider)sender).Value - 1) * 5.8, 178, 0, 0);
                    XY.Content = Functions.PathDPIValue(((Slider)sender).Value);
                    BProfileData[28 + (5 * ButtonNum)] = Functions.A95PathDPIValue(((Slider)sender).Value);
                    BProfileData[29 + (5 * ButtonNum)] = Functions.A95PathDPIValue(((Slider)sender).Value);
                }
            }
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        /// <summary>當 "按鍵功能" ComboBox項目變更時</summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reacts to the function list by index: 0 a fixed per-button assignment, 1 macro, 2
            // single key, 3 sensitivity, 4 launch, 5 DPI fixed, 6 off, the same indices
            // switchProfile selects. Index −1, set while switchProfile clears the controls,
            // matches no case.
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0://按鍵功能
                    // Index 0 gives each button its own fixed slot: buttons 0 to 4 get type 1 with
                    // modifier bits 0x01, 0x02, 0x04, 0x08 and 0x10, button 5 gets type 0x0B, and
                    // buttons 6 and 7 get type 0 with 0x00 and 0x01. A ButtonNum outside 0 to 7
                    // keeps its bytes.
                    switch (ButtonNum)
                    {
                        case 0x00:
                            BProfileData[27 + (5 * ButtonNum)] = 0x01;
                            BProfileData[28 + (5 * ButtonNum)] = 0x01;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x01:
                            BProfileData[27 + (5 * ButtonNum)] = 0x01;
                            BProfileData[28 + (5 * ButtonNum)] = 0x02;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x02:
                            BProfileData[27 + (5 * ButtonNum)] = 0x01;
                            BProfileData[28 + (5 * ButtonNum)] = 0x04;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x03:
                            BProfileData[27 + (5 * ButtonNum)] = 0x01;
                            BProfileData[28 + (5 * ButtonNum)] = 0x08;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x04:
                            BProfileData[27 + (5 * ButtonNum)] = 0x01;
                            BProfileData[28 + (5 * ButtonNum)] = 0x10;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x05:
                            BProfileData[27 + (5 * ButtonNum)] = 0x0B;
                            BProfileData[28 + (5 * ButtonNum)] = 0x00;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x06:
                            BProfileData[27 + (5 * ButtonNum)] = 0x00;
                            BProfileData[28 + (5 * ButtonNum)] = 0x00;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                        case 0x07:
                            BProfileData[27 + (5 * ButtonNum)] = 0x00;
                            BProfileData[28 + (5 * ButtonNum)] = 0x01;
                            BProfileData[29 + (5 * ButtonNum)] = 0x00;
                            BProfileData[30 + (5 * ButtonNum)] = 0x00;
                            BProfileData[31 + (5 * ButtonNum)] = 0x00;
                            break;
                    }
                    // No panel is shown for index 0, since its slot has nothing to edit.
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 1://巨集
                    {
                        // ListMacro refills MAssign from disk before the macro panel shows. Type 6
                        // is written with zero parameters; the file and repeat mode travel
                        // separately in MacroData when OK or Apply runs.
                        ListMacro();
                        BProfileData[27 + (5 * ButtonNum)] = 0x06;
                        BProfileData[28 + (5 * ButtonNum)] = 0x00;
                        BProfileData[29 + (5 * ButtonNum)] = 0x00;
                        BProfileData[30 + (5 * ButtonNum)] = 0x00;
                        BProfileData[31 + (5 * ButtonNum)] = 0x00;
                        SingleKey.Visibility = Visibility.Hidden;
                        Macro.Visibility = Visibility.Visible;
                        Launch.Visibility = Visibility.Hidden;
                        SenGrid.Visibility = Visibility.Hidden;
                        ApplyB.IsEnabled = true;
                        OKB.IsEnabled = true;
                    }
                    break;
                case 2://單鍵
                    // Single key writes no bytes itself; the slot changes only when a list entry
                    // is picked or a key is recorded. Checking MRB when neither radio button is
                    // set makes the list the active choice.
                    if (MRB.IsChecked == false && KRB.IsChecked == false)
                    {
                        MRB.IsChecked = true;
                    }
                    SingleKey.Visibility = Visibility.Visible;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    break;
                case 3://瞄準鏡
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    // Sensitivity also writes no type byte here; it only selects the SenFunction
                    // entry for the current type. An unrelated type falls back to entry 0, the
                    // entry switchProfile uses for type 0x10.
                    switch (BProfileData[27 + (5 * ButtonNum)])
                    {
                        case 0x09:
                            SenFunction.SelectedIndex = 1;
                            break;
                        case 0x0a:
                            SenFunction.SelectedIndex = 2;
                            break;
                        case 0x0b:
                            SenFunction.SelectedIndex = 4;
                            break;
                        case 0x10:
                            SenFunction.SelectedIndex = 0;
                            break;
                        case 0x15:
                            SenFunction.SelectedIndex = 3;
                            break;
                        default:
                            SenFunction.SelectedIndex = 0;
                            break;
                    }
                    SenGrid.Visibility = Visibility.Visible;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 4://啟動程式
                    // Launch stores only type 0x0F; the program path and name go to the registry
                    // from Level_Copy_MouseLeftButtonUp.
                    BProfileData[27 + (5 * ButtonNum)] = 0x0F;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Visible;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 5://DPI固定
                    // DPI fixed is type 0x0D with no parameters and no panel.
                    BProfileData[27 + (5 * ButtonNum)] = 0x0D;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
                case 6://關閉
                    // Off is type 0xFF, which switchProfile shows as entry 6, the same entry it
                    // uses for any unknown type.
                    BProfileData[27 + (5 * ButtonNum)] = 0xFF;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                    SingleKey.Visibility = Visibility.Hidden;
                    Macro.Visibility = Visibility.Hidden;
                    Launch.Visibility = Visibility.Hidden;
                    SenGrid.Visibility = Visibility.Hidden;
                    ApplyB.IsEnabled = true;
                    OKB.IsEnabled = true;
                    break;
            }
        }
        /// <summary>當滑鼠在單鍵設定更改時</summary>
        private void MRB_Checked(object sender, RoutedEventArgs e)
        {
            // The radio states are read directly rather than through the sender. List mode enables
            // SingleKeyFunction and disables the recorded-key labels; recorded mode does the
            // opposite. OK and Apply are enabled only if the active mode already holds a choice: a
            // list index other than −1, or non-empty AL1 text.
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
                // AL1 is filled only by a key press recorded in WndProc, and switchProfile clears
                // it, so recorded mode needs a fresh key press before OK and Apply come on, even
                // when CL1 shows a stored key.
                if (AL1.Content.ToString() == "")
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
        }
        /// <summary>當滑鼠在單鍵 "按鍵動作" 更改時</summary>
        private void SingleKeyFunction_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Items are identified by their text against the Language entries, not by index, so
            // two entries with the same text would both take the first matching branch. With no
            // selection nothing is written, but OK and Apply are still enabled at the end.
            if (((ComboBox)sender).SelectedIndex > -1)
            {
                // The selected item is cast to ComboBoxItem, so the list must hold ComboBoxItem
                // objects rather than plain strings.
                ComboBoxItem Sender = (ComboBoxItem)((ComboBox)sender).Items[((ComboBox)sender).SelectedIndex];
                // Modifier entries write type 1 with one bit in byte 28: Text001 0x01, Text002
                // 0x02, Text003 0x04, Text005 0x08 and Text006 0x10. Text004 matches its own
                // branch, which writes nothing.
                if (Sender.Content.ToString() == MainPage.Language.Text001)//L-CTRL
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x01;
                    BProfileData[28 + (5 * ButtonNum)] = 0x01;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text002)//L-SHIFT
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x01;
                    BProfileData[28 + (5 * ButtonNum)] = 0x02;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text003)//L-ALT
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x01;
                    BProfileData[28 + (5 * ButtonNum)] = 0x04;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text004)
                {
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text005)//L-WIN
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x01;
                    BProfileData[28 + (5 * ButtonNum)] = 0x08;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text006)//R-CTRL
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x01;
                    BProfileData[28 + (5 * ButtonNum)] = 0x10;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text007)
                {
                    // Text007 and Text008 write type 0 with parameter 0x00 and 0x01, which
                    // switchProfile reads back as entries 6 and 7.
                    BProfileData[27 + (5 * ButtonNum)] = 0x00;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text008)
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x00;
                    BProfileData[28 + (5 * ButtonNum)] = 0x01;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text009)//Mute
                {
                    // Media entries use type 3 with a code split over byte 28 and byte 29;
                    // switchProfile matches the same pairs, for example Text215 writes 0x23 and
                    // 0x02.
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0xEA;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text010)//+
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0xE9;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text011)
                {
                    // Text011 keeps the current parameters and picks the slider layout from them:
                    // equal X and Y bytes show the shared slider with the LinkOFF image, different
                    // bytes show the X and Y sliders with LinkON. Only the type byte is set, to
                    // 0x10, after the sliders are positioned; bytes 30 and 31 are left as they
                    // are.
                    if (BProfileData[28 + (5 * ButtonNum)] == BProfileData[29 + (5 * ButtonNum)])
                    {
                        Level.Visibility = Visibility.Hidden;
                        SenSlider.Visibility = Visibility.Visible;
                        ENXY.Visibility = Visibility.Visible;
                        LinkB2.Visibility = Visibility.Visible;
                        SenSliderGrid.Visibility = Visibility.Visible;
                        XY.Visibility = Visibility.Visible;
                        try
                        {
                            // If A95PathSliderValue throws for the stored byte, both parameters
                            // fall back to 0x01 and the slider keeps its previous position.
                            SenSlider.Value = Functions.A95PathSliderValue(BProfileData[28 + (5 * ButtonNum)]);
                        }
                        catch (SystemException)
                        {
                            BProfileData[28 + (5 * ButtonNum)] = 0x01;
                            BProfileData[29 + (5 * ButtonNum)] = 0x01;
                        }
                        MainPage.LabelSet.BackGround(LinkB2, new Uri("pack://application:,,,/Resources/VENTUSX/LinkOFF.png", UriKind.Absolute), Color1);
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
                            SenSliderX.Value = Functions.A95PathSliderValue(BProfileData[28 + (5 * ButtonNum)]);
                            SenSliderY.Value = Functions.A95PathSliderValue(BProfileData[29 + (5 * ButtonNum)]);
                        }
                        catch (SystemException)
                        {
                            BProfileData[28 + (5 * ButtonNum)] = 0x01;
                            BProfileData[29 + (5 * ButtonNum)] = 0x01;
                        }
                        MainPage.LabelSet.BackGround(LinkB2, new Uri("pack://application:,,,/Resources/VENTUSX/LinkON.png", UriKind.Absolute), Color1);
                    }
                    BProfileData[27 + (5 * ButtonNum)] = 0x10;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text012)
                {
                    // Text012, Text013 and Text015 show the Level label and hide every slider;
                    // Text014 hides Level as well. All four clear the parameters and write types
                    // 0x09, 0x0A, 0x15 and 0x0B respectively.
                    Level.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[27 + (5 * ButtonNum)] = 0x09;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text013)
                {
                    Level.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[27 + (5 * ButtonNum)] = 0x0A;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text014)
                {
                    Level.Visibility = Visibility.Hidden;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[27 + (5 * ButtonNum)] = 0x15;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text015)
                {
                    Level.Visibility = Visibility.Visible;
                    SenSlider.Visibility = Visibility.Hidden;
                    ENXY.Visibility = Visibility.Hidden;
                    LinkB2.Visibility = Visibility.Hidden;
                    SenSliderGrid.Visibility = Visibility.Hidden;
                    XY.Visibility = Visibility.Hidden;
                    BProfileData[27 + (5 * ButtonNum)] = 0x0B;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text215)//Browser/Home
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0x23;
                    BProfileData[29 + (5 * ButtonNum)] = 0x02;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text216)//My Computer
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0x83;
                    BProfileData[29 + (5 * ButtonNum)] = 0x01;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text217)//Play/Pause
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0xCD;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text218)//Next
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0xB5;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text219)//Prev
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x03;
                    BProfileData[28 + (5 * ButtonNum)] = 0xB6;
                    BProfileData[29 + (5 * ButtonNum)] = 0x00;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text220)//→
                {
                    // Arrow entries are type 2 keys with codes 0x4F to 0x52 in byte 29;
                    // switchProfile maps these back to entries 15 to 18 instead of showing them as
                    // recorded keys.
                    BProfileData[27 + (5 * ButtonNum)] = 0x02;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x4F;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text221)//←
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x02;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x50;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text222)//↓
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x02;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x51;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text223)//↑
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x02;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x52;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;                                       
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text224)//全萬視界
                {
                    // Text224 pairs modifier bit 0x04 with code 0x4A, and switchProfile needs both
                    // bytes to show entry 19; Text225's 0x3E alone is enough for entry 20.
                    BProfileData[27 + (5 * ButtonNum)] = 0x02;
                    BProfileData[28 + (5 * ButtonNum)] = 0x04;
                    BProfileData[29 + (5 * ButtonNum)] = 0x4A;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
                else if (Sender.Content.ToString() == MainPage.Language.Text225)//FPS模式
                {
                    BProfileData[27 + (5 * ButtonNum)] = 0x02;
                    BProfileData[28 + (5 * ButtonNum)] = 0x00;
                    BProfileData[29 + (5 * ButtonNum)] = 0x3E;
                    BProfileData[30 + (5 * ButtonNum)] = 0x00;
                    BProfileData[31 + (5 * ButtonNum)] = 0x00;
                }
            }
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        /// <summary>當按下 "按鍵設定" 相關功能標籤時</summary>
        private void Level_Copy_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Like ApplyB_MouseDown, this keeps the press from bubbling up to the window.
            e.Handled = true;
        }
        /// <summary>當滑鼠進入 "按鍵設定" 相關功能標籤時</summary>
        private void Level_Copy_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover images for the launch-program label, applied to whichever label raised the
            // event.
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyAssLaunchON.png", UriKind.Absolute), Color1);
        }
        /// <summary>當滑鼠離開 "按鍵設定" 相關功能標籤時</summary>
        private void Level_Copy_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyAssLaunchOFF.png", UriKind.Absolute), Color1);
        }
        /// <summary>當滑鼠在 "按鍵設定" 相關功能標籤放開(Click)時</summary>
        private void Level_Copy_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // SelectLinkFile returns the program path first and its display name second, stored as
            // …App and …AppName for the current profile and button. The registry is written at
            // once, not on OK, which is why Cancel writes back the pair switchProfile read.
            string[] LinkFileData = MainPage.WinFormControls.SelectLinkFile(false);
            // The same create-then-reopen chain as in Cancel ensures every key level exists before
            // the values are set.
            RegistryKey Data;
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.CreateSubKey("PridaRia");
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.OpenSubKey("PridaRia", true);
            Data = Data.CreateSubKey("GAMING MOUSE");
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.OpenSubKey("PridaRia", true);
            Data = Data.OpenSubKey("GAMING MOUSE", true);
            Data = Data.CreateSubKey("VENTUSX");
            Data = Registry.CurrentUser;
            Data = Data.OpenSubKey("Software", true);
            Data = Data.OpenSubKey("PridaRia", true);
            Data = Data.OpenSubKey("GAMING MOUSE", true);
            Data = Data.OpenSubKey("VENTUSX", true);
            Data.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "App", LinkFileData[0]);
            Data.SetValue("Profile" + Define.NowProfile + "Button" + ButtonNum + "AppName", LinkFileData[1]);
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        /// <summary>當滑鼠在按鍵設定標籤放開(Click)時</summary>
        private void Level_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // LevelSetting receives the applied copy, not the working buffer, and ShowDialog
            // blocks until it closes.
            LevelSet = new LevelSetting(BProfileRawData);
            LevelSet.ShowDialog();
            // The raw-input registration is repeated for this window's handle once the dialog has
            // closed, as Window_Loaded does at start.
            Functions.RegRawInput2(new WindowInteropHelper(this).Handle);
            // When the dialog returns true, bytes from index 4 on are reloaded from the shared
            // EEPROM cache into both buffers.
            if ((bool)LevelSet.DialogResult)
            {
                for (int i = 4; BProfileData.Length > i; i++)
                {
                    BProfileRawData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
                }
            }
            // initData then makes both buffers copies of the working buffer and refreshes the
            // controls, so Apply's next comparison starts from this state whatever the dialog
            // returned.
            initData(BProfileData);
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }
        /// <summary>當巨集 "巨集重複" ComboBox項目變更時</summary>
        private void MRepeat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
            // Each mode writes MacroData[0] and MacroData[1]: toggle 0x05, count 0x0C, hold 0x07,
            // single 0x04, the same codes switchProfile maps back from GetMacro's repeat value.
            switch (MRepeat.SelectedIndex)
            {
                case 0://切換
                    MacroData[0] = 0x05;
                    MacroData[1] = 0x00;
                    break;
                case 1://次數
                    // The count dialog opens only while this window is active, so a selection made
                    // by switchProfile during construction does not pop it up; in that case
                    // MacroData is left as it was.
                    if (IsActive == true)
                    {
                        // The count window is kept in MacroWindow so Window_Activated and
                        // Window_Closing can reach it while it is open.
                        MacroWindow = new MacroCount();
                        MacroWindow.ShowDialog();
                        if ((bool)MacroWindow.DialogResult)
                        {
                            // The count is stored minus one: a RepeatCount of 5 writes 4. The byte
                            // cast wraps, so a count of 0 would store 0xFF.
                            MacroData[1] = (byte)(Define.RepeatCount - 1);
                            MacroData[0] = 0x0C;
                        }
                        else
                        {
                            // Cancelling the count dialog falls back to toggle; changing
                            // SelectedIndex runs this handler again with index 0, which writes
                            // 0x05 and 0x00.
                            MRepeat.SelectedIndex = 0;
                        }
                    }
                    break;
                case 2://長按
                    MacroData[1] = 0x00;
                    MacroData[0] = 0x07;
                    break;
                case 3://單次
                    MacroData[0] = 0x04;
                    MacroData[1] = 0x00;
                    break;
                case -1://沒有選到
                    // With no repeat mode, OK and Apply are disabled, matching the early return
                    // both take in macro mode.
                    ApplyB.IsEnabled = false;
                    OKB.IsEnabled = false;
                    break;
            }
        }
        /// <summary>當巨集 "巨集設定" ComboBox項目變更時</summary>
        private void MAssign_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MAssign.SelectedIndex > -1)
            {
                // The path is rebuilt from ToolTip, the full relative name, not from the shortened
                // Content. The whole file replaces MacroData, so the file length decides what OK
                // and Apply read. Bytes 0 and 1 are then set by the repeat choice.
                MacroData = File.ReadAllBytes(MacroFolder + ((ComboBoxItem)MAssign.Items[MAssign.SelectedIndex]).ToolTip + ".mac");
                // Clearing MRepeat forces a new repeat choice for the freshly read file, whose
                // first two bytes otherwise hold whatever the file contains; MRepeat's −1 case
                // disables OK and Apply until that choice is made.
                MRepeat.IsEnabled = true;
                MRepeat.SelectedIndex = -1;
            }
        }
        #endregion
    }
}
