using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using Microsoft.Win32;
using PritaTix.Warning;
using System.Windows.Interop;
using System.Collections;
using System.Runtime.InteropServices;
using Forms = System.Windows.Forms;
using System.Linq;


namespace PritaTix.WindowControl.FBLACKV2
{
    /// <summary>
    /// BLACKV2.xaml 的互動邏輯
    /// </summary>
    public partial class BLACKV2 : Window
    {
        public BLACKV2()
        {
            InitializeComponent();

            LIMG.Interval = new TimeSpan(0, 0, 0, 0, 200);
            LIMG.Tick += LIMG_Tick;
            PathUIString();

            MainPage.Define.CommandDelay = 12;

            ProfileAllData = new byte[2809];
            ProfileAllData[0] = 0x6D;//wValue低位
            ProfileAllData[1] = 0x29;//wValue高位
            ProfileAllData[2] = 0xB0;//wlength低位
            ProfileAllData[3] = 0x77;//wlength高位
            ProfileAllData[4] = 0x29;//MCU以word為單位
            ProfileAllData[5] = 0x21;

            EEPROM.EEPROMAddress.ProfileData = new byte[78];
            #region MacroData=292
            EEPROM.EEPROMAddress.ProfileMacro1 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro2 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro3 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro4 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro5 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro6 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro7 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro8 = new byte[292];
            EEPROM.EEPROMAddress.ProfileMacro9 = new byte[292];

            EEPROM.EEPROMAddress.Profile1Macro1 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro2 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro3 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro4 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro5 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro6 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro7 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro8 = new byte[292];
            EEPROM.EEPROMAddress.Profile1Macro9 = new byte[292];

            EEPROM.EEPROMAddress.Profile2Macro1 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro2 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro3 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro4 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro5 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro6 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro7 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro8 = new byte[292];
            EEPROM.EEPROMAddress.Profile2Macro9 = new byte[292];

            EEPROM.EEPROMAddress.Profile3Macro1 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro2 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro3 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro4 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro5 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro6 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro7 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro8 = new byte[292];
            EEPROM.EEPROMAddress.Profile3Macro9 = new byte[292];

            EEPROM.EEPROMAddress.Profile4Macro1 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro2 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro3 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro4 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro5 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro6 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro7 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro8 = new byte[292];
            EEPROM.EEPROMAddress.Profile4Macro9 = new byte[292];

            EEPROM.EEPROMAddress.Profile5Macro1 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro2 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro3 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro4 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro5 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro6 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro7 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro8 = new byte[292];
            EEPROM.EEPROMAddress.Profile5Macro9 = new byte[292];
            #endregion
            Directory.CreateDirectory(ProfileFolder);
            Directory.CreateDirectory(MacroFolder);
            EEPROM.EEPROMAddress.Profile1Data = null;
            EEPROM.EEPROMAddress.Profile2Data = null;
            EEPROM.EEPROMAddress.Profile3Data = null;
            EEPROM.EEPROMAddress.Profile4Data = null;
            EEPROM.EEPROMAddress.Profile5Data = null;
            //BLACKV2===================================================BLACKV2
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, 0x8C, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

            //讀取Profile
            byte[] ProfileData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
            NowProfile = Convert.ToByte(string.Format("{0:X2}", ProfileData[2]).Substring(1, 1), 16);

            //讀取OffProfile
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, 0x8B, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

            ProfileData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);

            ProfileOFF = Convert.ToString(ProfileData[2], 2);
            int Length = 0;
            while (ProfileOFF.Length < 8)
            {
                ProfileOFF = "0" + ProfileOFF;
                Length++;
            }
            if (ProfileOFF.Substring(7, 1) == "1") { Profile1BT.IsChecked = true; }
            else { Profile1BT.IsChecked = false; }
            if (ProfileOFF.Substring(6, 1) == "1") { Profile2BT.IsChecked = true; }
            else { Profile2BT.IsChecked = false; }
            if (ProfileOFF.Substring(5, 1) == "1") { Profile3BT.IsChecked = true; }
            else { Profile3BT.IsChecked = false; }
            if (ProfileOFF.Substring(4, 1) == "1") { Profile4BT.IsChecked = true; }
            else { Profile4BT.IsChecked = false; }
            if (ProfileOFF.Substring(3, 1) == "1") { Profile5BT.IsChecked = true; }
            else { Profile5BT.IsChecked = false;}
            switchProfile();
            ListProfile();
        }

        //<<<<<變數宣告>>>>>//
        #region
        private Thread ReadWriteThread;
        private byte NowProfile = 0;
        private DispatcherTimer LIMG = new DispatcherTimer();
        private int Conuter;
        bool windowactive = false;
        private Point WindowMouseXY = new Point(0, 0);
        private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));

        private byte[] ProfileAllData;
        private Window BWindow;
        private Window PopWindow;
        private Window LightWindow;
        private Window PerformaceWindow;
        private Window MacroWindow;

        string ProfileOFF = "";

        string MacroFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\BLACK V2\\Macro\\";
        string ProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\BLACK V2\\Profile\\";
        string ModelName = "BLACK V2";
        #endregion
        void PathUIString()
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

        private void ListProfile()
        {
            
            ProfileList.Items.Clear();

            string[] Profile = Directory.GetFiles(ProfileFolder, "*.pf", SearchOption.AllDirectories);
            if (Profile.Length==0)
            {
                NewFile(".pf", Properties.Resources.V2DefauleProfile, ProfileFolder, "Default", "");
            }
            
            Profile = Directory.GetFiles(ProfileFolder, "*.pf", SearchOption.AllDirectories);
            for (int i = 0; Profile.Length > i; i++)
            {
                ComboBoxItem Item = new ComboBoxItem();
                Item.VerticalAlignment = VerticalAlignment.Stretch;
                Item.HorizontalAlignment = HorizontalAlignment.Stretch;
                Item.Width = 190;
                Item.Height = 25;
                Item.MaxWidth = 190;
                Item.MinHeight = 190;
                Item.MaxHeight = 25;
                Item.MinHeight = 25;
                Item.Style = (Style)this.TryFindResource("TtComboBoxItemII");
                Item.FontSize = 14;
                Item.Content = MainPage.Functions.SmallerString(Profile[i].Replace("\\\\", "\\").Replace(ProfileFolder, "").Replace(".pf", ""), 28);//個數2的倍數
                Item.ToolTip = Profile[i].Replace("\\\\", "\\").Replace(ProfileFolder, "").Replace(".pf", "");
                ProfileList.Items.Add(Item); Item = null;
            }
            //檢查選擇哪一項
            for (int i =0;ProfileList.Items.Count>i;i++)
            {
                if (((ComboBoxItem)(ProfileList.Items[i])).Content.ToString() == ProTextBox.Text.ToString())
                {
                    windowactive = false;
                    ProfileList.SelectedIndex = i;
                    windowactive = true;
                    break;
                }
                else if(ProfileList.Items.Count==i+1)
                {
                    ProfileList.SelectedIndex = -1;
                }
            }
        }

        private void switchProfile()
        {
            switch (NowProfile)
            {//0 ~ 7 (設定值0 ~ 4)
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

            return (bool)PopWindow.DialogResult;


        }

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

            return (bool)PopWindow.DialogResult;
        }

        private void ShowDeviceSetting()
        {

            if (EEPROM.EEPROMAddress.ProfileData[11] == 0x10 || EEPROM.EEPROMAddress.ProfileData[11] == 0x20 || EEPROM.EEPROMAddress.ProfileData[11] == 0x00)
            {
                NormalB.IsChecked = true;
            }
            else if (EEPROM.EEPROMAddress.ProfileData[11] == 0x30 && EEPROM.EEPROMAddress.ProfileData[13] == 0x30)
            {
                BattleB.IsChecked = true;
            }
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("Software", true);
                rk = rk.CreateSubKey("PridaRia");

                rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("Software", true);
                rk = rk.OpenSubKey("PridaRia", true);
                rk = rk.CreateSubKey("GAMING MOUSE");

                rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("Software", true);
                rk = rk.OpenSubKey("PridaRia", true);
                rk = rk.OpenSubKey("GAMING MOUSE", true);
                rk = rk.CreateSubKey(ModelName);

                //設定開啟
                rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("Software", true);
                rk = rk.OpenSubKey("PridaRia", true);
                rk = rk.OpenSubKey("GAMING MOUSE", true);
                rk = rk.OpenSubKey(ModelName, true);
                switch (NowProfile)
                {
                    case 0:
                        if (rk.GetValue("Profile0LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 1:
                        if (rk.GetValue("Profile1LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 2:
                        if (rk.GetValue("Profile2LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 3:
                        if (rk.GetValue("Profile3LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                    case 4:
                        if (rk.GetValue("Profile4LinkON").ToString() == "TRUE")
                        {
                            LinkB.IsChecked = true;
                        }
                        else
                        {
                            LinkB.IsChecked = false;
                        }
                        break;
                }
            }
            catch (SystemException)
            {
                LinkB.IsChecked = false;
            }
            //滑鼠設定
            B1.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[14], EEPROM.EEPROMAddress.ProfileData[25], EEPROM.EEPROMAddress.ProfileData[26], EEPROM.EEPROMAddress.ProfileData[27], EEPROM.EEPROMAddress.ProfileData[28],0);
            B1.ToolTip = B1.Content;
            B2.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[15], EEPROM.EEPROMAddress.ProfileData[29], EEPROM.EEPROMAddress.ProfileData[30], EEPROM.EEPROMAddress.ProfileData[31], EEPROM.EEPROMAddress.ProfileData[32],1);
            B2.ToolTip = B2.Content;
            B3.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[16], EEPROM.EEPROMAddress.ProfileData[33], EEPROM.EEPROMAddress.ProfileData[34], EEPROM.EEPROMAddress.ProfileData[35], EEPROM.EEPROMAddress.ProfileData[36],2);
            B3.ToolTip = B3.Content;
            B4.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[17], EEPROM.EEPROMAddress.ProfileData[37], EEPROM.EEPROMAddress.ProfileData[38], EEPROM.EEPROMAddress.ProfileData[39], EEPROM.EEPROMAddress.ProfileData[40],3);
            B4.ToolTip = B4.Content;
            B5.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[18], EEPROM.EEPROMAddress.ProfileData[41], EEPROM.EEPROMAddress.ProfileData[42], EEPROM.EEPROMAddress.ProfileData[43], EEPROM.EEPROMAddress.ProfileData[44],4);
            B5.ToolTip = B5.Content;
            B6.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[19], EEPROM.EEPROMAddress.ProfileData[45], EEPROM.EEPROMAddress.ProfileData[46], EEPROM.EEPROMAddress.ProfileData[47], EEPROM.EEPROMAddress.ProfileData[48],5);
            B6.ToolTip = B6.Content;
            B7.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[20], EEPROM.EEPROMAddress.ProfileData[49], EEPROM.EEPROMAddress.ProfileData[50], EEPROM.EEPROMAddress.ProfileData[51], EEPROM.EEPROMAddress.ProfileData[52],6);
            B7.ToolTip = B7.Content;
            WU.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[21], EEPROM.EEPROMAddress.ProfileData[53], EEPROM.EEPROMAddress.ProfileData[54], EEPROM.EEPROMAddress.ProfileData[55], EEPROM.EEPROMAddress.ProfileData[56],7);
            WU.ToolTip = WU.Content;
            WD.Content = LoadKey(EEPROM.EEPROMAddress.ProfileData[22], EEPROM.EEPROMAddress.ProfileData[57], EEPROM.EEPROMAddress.ProfileData[58], EEPROM.EEPROMAddress.ProfileData[59], EEPROM.EEPROMAddress.ProfileData[60],8);
            WD.ToolTip = WD.Content;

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

        private string LoadKey(byte Data1,byte Data2,byte Data3,byte Data4,byte Data5,int ButtonNum)
        {
            string KeyString="";

            switch (Data1)//功能
            {
                //滑鼠按鍵
                case 0x00:
                    if (Data2==0x00)
                    {
                        KeyString = MainPage.Language.Text007;
                    }
                    else if (Data2 == 0x01)
                    {
                        KeyString = MainPage.Language.Text008;
                    }
                    break;
                case 0x01:
                    if (Data2 == 0x01)
                    {
                        KeyString = MainPage.Language.Text001;
                    }
                    else if (Data2 == 0x02)
                    {
                        KeyString = MainPage.Language.Text002;
                    }
                    else if (Data2 == 0x04)
                    {
                        KeyString = MainPage.Language.Text003;
                    }
                    else if (Data2 == 0x08)
                    {
                        KeyString = MainPage.Language.Text005;
                    }
                    else if (Data2 == 0x10)
                    {
                        KeyString = MainPage.Language.Text006;
                    }
                    break;
                //键盘按鍵
                case 0x02:
                    if (Data2 == 0x00)
                    {
                        if (Data3 == 0x3E)
                        {
                            KeyString = MainPage.Language.Text225;
                        }
                        else
                        {
                            KeyString = MainPage.Macro.GetKeyData(Data3)[0];
                        }
                    }
                    else if (Data2 == 0x01)
                    {
                        KeyString = MainPage.Macro.GetKeyData(112)[0];
                    }
                    else if (Data2 == 0x02)
                    {
                        KeyString = MainPage.Macro.GetKeyData(113)[0];
                    }
                    else if (Data2 == 0x04)
                    {
                        if (Data3 == 0x4A)
                        {
                            KeyString = MainPage.Language.Text224;
                        }
                        else
                        {
                            KeyString = MainPage.Macro.GetKeyData(114)[0];
                        }
                    }
                    else if (Data2 == 0x08)
                    {
                        KeyString = MainPage.Macro.GetKeyData(115)[0];
                    }
                    else if (Data2 == 0x10)
                    {
                        KeyString = MainPage.Macro.GetKeyData(116)[0];
                    }
                    else if (Data2 == 0x20)
                    {
                        KeyString = MainPage.Macro.GetKeyData(117)[0];
                    }
                    else if (Data2 == 0x40)
                    {
                        KeyString = MainPage.Macro.GetKeyData(118)[0];
                    }
                    else if (Data2 == 0x80)
                    {
                        KeyString = MainPage.Macro.GetKeyData(119)[0];
                    }
                    break;
                //多媒体
                case 0x03:
                    if (Data3 == 0x00) 
                    {
                        if (Data2 == 0xEA)
                        {
                            KeyString = MainPage.Language.Text009;
                        }
                        else if (Data2 == 0xE9)
                        {
                            KeyString = MainPage.Language.Text010;
                        }
                        else if (Data2 == 0xB5)
                        {
                            KeyString = MainPage.Language.Text218;
                        }
                        else if (Data2 == 0xB6)
                        {
                            KeyString = MainPage.Language.Text219;
                        }
                        else if (Data2 == 0xCD)
                        {
                            KeyString = MainPage.Language.Text217;
                        }
                    }
                    else if (Data3 == 0x01)
                    {
                        if (Data2 == 0x83)
                        {
                            KeyString = MainPage.Language.Text216;
                        }
                    }
                    else if (Data3 == 0x02)
                    {
                        if (Data2 == 0x23)
                        {
                            KeyString = MainPage.Language.Text215;
                        }
                    }
                    break;
                //鍵盤錄製宏
                case 0x05:
                    KeyString = "";
                    break;
                 //鼠标錄製宏
                case 0x04:
                    KeyString = "";
                    break;
                //宏按鍵
                case 0x06:
                    KeyString = MainPage.Functions.GetMacro(NowProfile, ButtonNum)[0];
                    break;
                //Fire按鍵
                case 0x07:
                    KeyString = "";
                    break;
                //關閉按鍵
                case 0x08:
                    KeyString = "";
                    break;
                //Ctrl
                case 0x09:
                    KeyString =MainPage.Language.Text016;
                    break;
                //Alt
                case 0x0A:
                    KeyString = MainPage.Language.Text017;
                    break;
                //Shift
                case 0x0B:
                    KeyString = MainPage.Language.Text018;
                    break;
                //Win
                case 0x0C:
                    KeyString = "";
                    break;
                //回到预设值
                case 0x0D:
                    KeyString = MainPage.Language.Text021;
                    break;
                //Go to tilt
                case 0x0E:
                    KeyString = "";
                    break;
                //开启应用程式
                case 0x0F:
                    KeyString = MainPage.Functions.BLACKV2RunApp(NowProfile, ButtonNum, false)[1];
                    break;
                //DPI+
                case 0x10:
                    KeyString = MainPage.Language.Text019;
                    break;
                //DPI-
                case 0x11:
                    KeyString = "";
                    break;
                //DPI Loop
                case 0x12:
                    KeyString = "";
                    break;
                //切换操控度
                case 0x13:
                    KeyString = "";
                    break;
                //视窗轴
                case 0x14:
                    KeyString = "";
                    break;
                //DPI瞄準
                case 0x15:
                    KeyString = MainPage.Language.Text020;
                    break;
                default:
                    KeyString = MainPage.Language.Text023;
                    break;
            }
            return KeyString;
        }

        private void LoadProfileData()
        {

            switch (NowProfile)
            {
                case 0:
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        UInt16 Address = 15104;
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, MainPage.Define.MouseDevice, 0x0009);
                        //讀取ProfileLegth
                        byte[] ProfileNameLengthData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                        EEPROM.EEPROMAddress.P1L = ProfileNameLengthData[2];
                        EEPROM.EEPROMAddress.PL = ProfileNameLengthData[2];

                        //讀取ProfileName
                        byte[] TempDataI = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile1Name[i-1]=TempDataI[2];
                        }

                        #region 讀取RGBData
                        Address = 256;
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile1Data[i] = TempDataI[2];
                        }
                        #endregion


                    }
                    else
                    {
                        for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];
                        }
                        for (int i=0; EEPROM.EEPROMAddress.Profile1Name.Length>i;i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile1Name[i];
                        }
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P1L;
                    }
                    break;
                case 1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        UInt16 Address = 15168;
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, MainPage.Define.MouseDevice, 0x0009);
                        //讀取ProfileLegth
                        byte[] ProfileNameLengthData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                        EEPROM.EEPROMAddress.P2L = ProfileNameLengthData[2];
                        EEPROM.EEPROMAddress.PL = ProfileNameLengthData[2];

                        //讀取ProfileName
                        byte[] TempDataI = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile2Name[i - 1] = TempDataI[2];
                        }

                        #region 讀取RGBData
                        Address = 336;
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile2Data[i] = TempDataI[2];
                        }
                        #endregion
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
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P2L;
                    }
                    break;
                case 2:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        UInt16 Address = 15232;
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, MainPage.Define.MouseDevice, 0x0009);
                        //讀取ProfileLegth
                        byte[] ProfileNameLengthData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                        EEPROM.EEPROMAddress.P3L = ProfileNameLengthData[2];
                        EEPROM.EEPROMAddress.PL = ProfileNameLengthData[2];

                        //讀取ProfileName
                        byte[] TempDataI = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile3Name[i - 1] = TempDataI[2];
                        }

                        #region 讀取RGBData
                        Address = 416;
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile3Data[i] = TempDataI[2];
                        }
                        #endregion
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
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P3L;
                    }
                    break;
                case 3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        UInt16 Address = 15296;
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, MainPage.Define.MouseDevice, 0x0009);
                        //讀取ProfileLegth
                        byte[] ProfileNameLengthData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                        EEPROM.EEPROMAddress.P4L = ProfileNameLengthData[2];
                        EEPROM.EEPROMAddress.PL = ProfileNameLengthData[2];

                        //讀取ProfileName
                        byte[] TempDataI = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile4Name[i - 1] = TempDataI[2];
                        }

                        #region 讀取RGBData
                        Address = 512;
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile4Data[i] = TempDataI[2];
                        }
                        #endregion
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
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P4L;
                    }
                    break;
                case 4:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        UInt16 Address = 15360;
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)(Address % 256), 0x00, (byte)(Address / 256) }, MainPage.Define.MouseDevice, 0x0009);
                        //讀取ProfileLegth
                        byte[] ProfileNameLengthData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                        EEPROM.EEPROMAddress.P5L = ProfileNameLengthData[2];
                        EEPROM.EEPROMAddress.PL = ProfileNameLengthData[2];

                        //讀取ProfileName
                        byte[] TempDataI = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile5Name[i - 1] = TempDataI[2];
                        }

                        #region 讀取RGBData
                        Address = 592;
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDF, (byte)((Address + i) % 256), 0x00, (byte)((Address + i) / 256) }, MainPage.Define.MouseDevice, 0x0009);
                            TempDataI = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 0x9);
                            EEPROM.EEPROMAddress.ProfileData[i] = TempDataI[2];
                            EEPROM.EEPROMAddress.Profile5Data[i] = TempDataI[2];
                        }
                        #endregion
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
                        EEPROM.EEPROMAddress.PL = EEPROM.EEPROMAddress.P5L;
                    }
                    break;
            }
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            ReadWriteThread.Abort();
        }

        void LIMG_Tick(object sender, EventArgs e)
        {
            if (ReadWriteThread.ThreadState == ThreadState.Running)
            {
                switch (Conuter)
                {
                    case 0:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_1.png", UriKind.Absolute));
                        break;
                    case 1:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_2.png", UriKind.Absolute));
                        break;
                    case 2:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_3.png", UriKind.Absolute));
                        break;
                    case 3:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_4.png", UriKind.Absolute));
                        break;
                    case 4:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_5.png", UriKind.Absolute));
                        break;
                    case 5:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_6.png", UriKind.Absolute));
                        break;
                    case 6:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_7.png", UriKind.Absolute));
                        break;
                    case 7:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_8.png", UriKind.Absolute));
                        break;
                    case 8:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_9.png", UriKind.Absolute));
                        break;
                    case 9:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_10.png", UriKind.Absolute));
                        break;
                    case 10:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_11.png", UriKind.Absolute));
                        break;
                    case 11:
                        MainPage.LabelSet.BackGround(Limg, new Uri("pack://application:,,,/Resources/Load_12.png", UriKind.Absolute));
                        break;
                }
                Conuter++;
                return;
            }
            else if (ReadWriteThread.ThreadState == ThreadState.Aborted || ReadWriteThread.ThreadState == ThreadState.Stopped)
            {
                LIMG.Stop();
                ShowDeviceSetting();
                Limg.Source = null;
                byte Switch = NowProfile;
                switch (Switch)
                {
                    case 0:
                        if (EEPROM.EEPROMAddress.P1L > 46)
                        {
                            ProTextBox.Text = "";
                        }
                        else
                        {
                            ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile1Name).Remove(EEPROM.EEPROMAddress.P1L / 2);
                        }
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8C, 0x50, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x07, NowProfile }, MainPage.Define.MouseDevice, 0x0009);
                        break;
                    case 1:
                        if (EEPROM.EEPROMAddress.P2L > 46)
                        {
                            ProTextBox.Text = "";
                        }
                        else
                        {
                            ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile2Name).Remove(EEPROM.EEPROMAddress.P2L / 2);
                        }
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8C, 0x51, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x07, NowProfile }, MainPage.Define.MouseDevice, 0x0009);
                        break;
                    case 2:
                        if (EEPROM.EEPROMAddress.P3L > 46)
                        {
                            ProTextBox.Text = "";
                        }
                        else
                        {
                            ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile3Name).Remove(EEPROM.EEPROMAddress.P3L / 2);
                        }
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8C, 0x52, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x07, NowProfile }, MainPage.Define.MouseDevice, 0x0009);
                        break;
                    case 3:
                        if (EEPROM.EEPROMAddress.P4L > 46)
                        {
                            ProTextBox.Text = "";
                        }
                        else
                        {
                            ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile4Name).Remove(EEPROM.EEPROMAddress.P4L / 2);
                        }
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8C, 0x53, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x07, NowProfile }, MainPage.Define.MouseDevice, 0x0009);
                        break;
                    case 4:
                        if (EEPROM.EEPROMAddress.P5L > 46)
                        {
                            ProTextBox.Text = "";
                        }
                        else
                        {
                            ProTextBox.Text = System.Text.Encoding.Unicode.GetString(EEPROM.EEPROMAddress.Profile5Name).Remove(EEPROM.EEPROMAddress.P5L / 2);
                        }
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8C, 0x54, 0x00 }, MainPage.Define.MouseDevice, 0x0009);

                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x07, NowProfile }, MainPage.Define.MouseDevice, 0x0009);
                        break;
                }
                Limg.Visibility = Visibility.Hidden;
                MainG.IsEnabled = true;

                for (int i = 0; ProfileList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)(ProfileList.Items[i])).Content.ToString() == ProTextBox.Text.ToString())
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
            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
        }

        IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 0x00FF)//RawInput位址為0x00FF
            {
                ArrayList[] RawInputDatas = MainPage.Functions.GetRawData(lParam);
                UInt32 RawInputDevicesBufferSize = 0;
                //取得硬體ID大小
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)RawInputDatas[0][2], 0x20000007, IntPtr.Zero, ref RawInputDevicesBufferSize);
                IntPtr DeviceName = Marshal.AllocHGlobal((int)RawInputDevicesBufferSize);
                //取得硬體ID
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)RawInputDatas[0][2], 0x20000007, DeviceName, ref RawInputDevicesBufferSize);
                //將硬體ID從記憶體位置轉成字串
                string Device = Marshal.PtrToStringAnsi(DeviceName);
                //釋放記憶體空間
                Marshal.FreeHGlobal(DeviceName);

                Device = Device.ToUpper();
                //判斷是否是控制滑鼠
                if (Device.Contains("PID_1006") && Device.Contains("VID_264A"))
                {
                    int txtReports = Convert.ToInt32(RawInputDatas[0][1]);
                    if (txtReports == 2)
                    {
                        string RawInputRes = string.Format("{0:X10}", RawInputDatas[3][0]);
                        if (RawInputRes.Length > 4)
                        {
                            if (RawInputRes.Substring(RawInputRes.Length - 4, 4) == "02A4")
                            {
                                string Light = Convert.ToString(EEPROM.EEPROMAddress.ProfileData[0], 2);
                                if (Light.Length < 8)
                                {
                                    int PadCount = 0;
                                    while (Light.Length < 8)
                                    {
                                        Light = "0" + Light;
                                        PadCount++;
                                    }
                                }
                                switch (Convert.ToInt16(RawInputRes.Substring(5, 1), 16))
                                {
                                    case 0:
                                        EEPROM.EEPROMAddress.ProfileData[0] = Convert.ToByte(Light.Substring(0, 6) + "00", 2);
                                        break;
                                    case 1:
                                        EEPROM.EEPROMAddress.ProfileData[0] = Convert.ToByte(Light.Substring(0, 6) + "01", 2);
                                        break;
                                    case 2:
                                        EEPROM.EEPROMAddress.ProfileData[0] = Convert.ToByte(Light.Substring(0, 6) + "10", 2);
                                        break;
                                    case 3:
                                        EEPROM.EEPROMAddress.ProfileData[0] = Convert.ToByte(Light.Substring(0, 6) + "11", 2);
                                        break;
                                }
                            }
                            else if (RawInputRes.Substring(RawInputRes.Length - 4, 4) == "01A4")
                            {
                                this.Cursor = Cursors.Wait;
                                //切換設定檔
                                MainPage.Define.NowProfile = Convert.ToByte(RawInputRes.Substring(4, 1), 16);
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

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //註冊滑鼠Raw Data
            IntPtr Wpointer = new WindowInteropHelper(this).Handle;
            HwndSource.FromHwnd(Wpointer).AddHook(WndProc);
            MainPage.Functions.RegRawInput(Wpointer);

            //產生登錄檔
            RegistryKey rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.CreateSubKey("PridaRia");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.CreateSubKey("GAMING MOUSE");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk.SetValue("BLACKV2Handle", Wpointer);
        }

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

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = e.GetPosition(this);
            MainPage.Define.Top = Top;
            MainPage.Define.Left = Left;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 1048 && WindowMouseXY.Y < 45)
                {
                    this.DragMove();
                }
            }
            catch (InvalidOperationException)
            {

            }

        }

        private void MouseDownHandle(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        #region 滑鼠按鍵一般
        private void MButtonEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonON.png", UriKind.Absolute), Color1);
            if (((Label)sender).Name == "B1")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB1.png", UriKind.Absolute), Color1);
            }
            else if (((Label)sender).Name == "B2")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB2.png", UriKind.Absolute), Color1);
            }
            else if (((Label)sender).Name == "B3")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB3.png", UriKind.Absolute), Color1);
            }
            else if (((Label)sender).Name == "B4")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB5.png", UriKind.Absolute), Color1);
            }
            else if (((Label)sender).Name == "B5")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB4.png", UriKind.Absolute), Color1);
            }
            else if (((Label)sender).Name == "B6")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB6.png", UriKind.Absolute), Color1);
            }
            else if (((Label)sender).Name == "B7")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineB7.png", UriKind.Absolute), Color1);
            }
        }

        private void MButtonLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonOFF.png", UriKind.Absolute), Color1);
            MouseLine.Background = null;
        }

        private void MButtomLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            //確認是否改為設定在同一顆按鍵
            if (((Label)sender).Content.ToString() == MainPage.Language.Text001)
            {
                
                int MouseFunctionCount = 0;
                if (EEPROM.EEPROMAddress.ProfileData[14] == 1 && EEPROM.EEPROMAddress.ProfileData[25] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[15] == 1 && EEPROM.EEPROMAddress.ProfileData[29] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[16] == 1 && EEPROM.EEPROMAddress.ProfileData[33] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[17] == 1 && EEPROM.EEPROMAddress.ProfileData[37] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[18] == 1 && EEPROM.EEPROMAddress.ProfileData[41] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[19] == 1 && EEPROM.EEPROMAddress.ProfileData[45] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[20] == 1 && EEPROM.EEPROMAddress.ProfileData[49] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[21] == 1 && EEPROM.EEPROMAddress.ProfileData[53] == 1)
                {
                    MouseFunctionCount++;
                }
                if (EEPROM.EEPROMAddress.ProfileData[22] == 1 && EEPROM.EEPROMAddress.ProfileData[57] == 1)
                {
                    MouseFunctionCount++;
                }
                if (MouseFunctionCount == 1)
                {
                    ShowPopOneWindow(MainPage.Language.Text106, MainPage.Language.Text101);
                    return;
                }
            }
            //---------------------------------
            int ButtomNumber = 0;
            if (((Label)sender).Name == "B1")
            {
                ButtomNumber = 0;
            }
            else if (((Label)sender).Name == "B2")
            {
                ButtomNumber = 1;
            }
            else if (((Label)sender).Name == "B3")
            {
                ButtomNumber = 2;
            }
            else if (((Label)sender).Name == "B4")
            {
                ButtomNumber = 3;
            }
            else if (((Label)sender).Name == "B5")
            {
                ButtomNumber = 4;
            }
            else if (((Label)sender).Name == "B6")
            {
                ButtomNumber = 5;
            }
            else if (((Label)sender).Name == "B7")
            {
                ButtomNumber = 6;
            }
            else if (((Label)sender).Name == "WU")
            {
                ButtomNumber = 7;
            }
            else if (((Label)sender).Name == "WD")
            {
                ButtomNumber = 8;
            }
            if (BWindow != null)
            {
                BWindow.Close();
                BWindow = null;
                BWindow = new ButtonAssBackGround(EEPROM.EEPROMAddress.ProfileData, ButtomNumber);
                BWindow.ShowDialog();
            }
            else
            {
                BWindow = new ButtonAssBackGround(EEPROM.EEPROMAddress.ProfileData, ButtomNumber);
                BWindow.ShowDialog();
            }
            if ((bool)BWindow.DialogResult)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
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
                }
                NowProfile = MainPage.Define.NowProfile;
            }
            //顯示
            ShowDeviceSetting();

            //重註冊RAW
            MainPage.Functions.RegRawInput(new WindowInteropHelper(this).Handle);
        }
        #endregion
        #region 滚轮
        private void WU_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLUON.png", UriKind.Absolute), Color1);
            if (((Label)sender).Name == "WU")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineUp.png", UriKind.Absolute), Color1);
            }
        }

        private void WU_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLUOFF.png", UriKind.Absolute), Color1);
            MouseLine.Background = null;
        }

        private void WD_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLDON.png", UriKind.Absolute), Color1);
            if (((Label)sender).Name == "WD")
            {
                MainPage.LabelSet.BackGround(MouseLine, new Uri("pack://application:,,,/Resources/BLACKV2/V2MButtonLineDown.png", UriKind.Absolute), Color1);
            }
        }

        private void WD_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MSCROLLDOFF.png", UriKind.Absolute), Color1);
            MouseLine.Background = null;
        }
        #endregion
        #region 控制鈕

        private void CloseB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label SenderLable = (Label)sender;
            if (SenderLable.Name == "CloseB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "HelpB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/HelpON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "WebB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/WebON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "RestoreB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/RestoreON.png", UriKind.Absolute), Color1);
            }
        }

        private void CloseB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label SenderLable = (Label)sender;
            if (SenderLable.Name == "CloseB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "HelpB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/HelpOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "WebB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/WebOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "RestoreB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/RestoreOFF.png", UriKind.Absolute), Color1);
            }
        }

        private void FileB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label SenderLable = (Label)sender;
            if (SenderLable.Name == "FileB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/FileOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "DeleteB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/deleteON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "CopyB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/copyON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "ImportB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/importON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "ExportB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/exportON.png", UriKind.Absolute), Color1);
            }
        }

        private void FileB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label SenderLable = (Label)sender;
            if (SenderLable.Name == "FileB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/FileON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "DeleteB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/deleteOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "CopyB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/copyOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "ImportB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/importOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "ExportB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/exportOFF.png", UriKind.Absolute), Color1);
            }
        }

        private void PerformaceB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/PerformaceON.png", UriKind.Absolute), Color1);
        }

        private void PerformaceB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/PerformaceOFF.png", UriKind.Absolute), Color1);
        }

        private void Profile1BT_MouseEnter(object sender, MouseEventArgs e)
        {
            Control SenderLable = (Control)sender;
            if (SenderLable.Name == "Profile1BT")
            {
                MainPage.LabelSet.BackGround(Profile1B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile2BT")
            {
                MainPage.LabelSet.BackGround(Profile2B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile3BT")
            {
                MainPage.LabelSet.BackGround(Profile3B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile4BT")
            {
                MainPage.LabelSet.BackGround(Profile4B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile5BT")
            {
                MainPage.LabelSet.BackGround(Profile5B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileON.png", UriKind.Absolute));
            }

            if (SenderLable.Name == "ApplyB")
            {
                MainPage.LabelSet.BackGround(ApplyB, new Uri("pack://application:,,,/Resources/VENTUSX/MainApplyON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "CancelB")
            {
                MainPage.LabelSet.BackGround(CancelB, new Uri("pack://application:,,,/Resources/VENTUSX/MainCancelON.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "OKB")
            {
                MainPage.LabelSet.BackGround(OKB, new Uri("pack://application:,,,/Resources/VENTUSX/MainOKON.png", UriKind.Absolute), Color1);
            }
        }

        private void Profile1BT_MouseLeave(object sender, MouseEventArgs e)
        {
            Control SenderLable = (Control)sender;
            if (SenderLable.Name == "Profile1BT")
            {
                MainPage.LabelSet.BackGround(Profile1B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile2BT")
            {
                MainPage.LabelSet.BackGround(Profile2B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile3BT")
            {
                MainPage.LabelSet.BackGround(Profile3B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile4BT")
            {
                MainPage.LabelSet.BackGround(Profile4B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }
            else if (SenderLable.Name == "Profile5BT")
            {
                MainPage.LabelSet.BackGround(Profile5B, new Uri("pack://application:,,,/Resources/VENTUSX/ProfileOFF.png", UriKind.Absolute));
            }

            if (SenderLable.Name == "ApplyB")
            {
                MainPage.LabelSet.BackGround(ApplyB, new Uri("pack://application:,,,/Resources/VENTUSX/MainApplyOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "CancelB")
            {
                MainPage.LabelSet.BackGround(CancelB, new Uri("pack://application:,,,/Resources/VENTUSX/MainCancelOFF.png", UriKind.Absolute), Color1);
            }
            else if (SenderLable.Name == "OKB")
            {
                MainPage.LabelSet.BackGround(OKB, new Uri("pack://application:,,,/Resources/VENTUSX/MainOKOFF.png", UriKind.Absolute), Color1);
            }
        }

        private void CloseB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Hide();
        }

        private void ReadP()
        {
            Conuter = 0;
            if (ReadWriteThread != null)
            {
                ReadWriteThread.Join();
                ReadWriteThread = null;
            }
            ReadWriteThread = new Thread(new ThreadStart(LoadProfileData));
            ReadWriteThread.Start();

            MainG.IsEnabled = false;
            Limg.Visibility = Visibility.Visible;
        }

        private void Profile1B_Checked(object sender, RoutedEventArgs e)
        {
            if (!ApplyB.IsEnabled)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                if (NowProfile == 5)
                {
                    ApplyB.IsEnabled = true;
                    NowProfile = MainPage.Define.NowProfile;
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
                else
                {
                    if (NowProfile == MainPage.Define.NowProfile)
                    {
                        byte Switch = 0;
                        if (((RadioButton)sender).Name == "Profile1B" && (bool)Profile1BT.IsChecked)
                        {
                            Switch = 0;
                            MainPage.Define.NowProfile = 0;
                            NowProfile = Switch;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile2B" && (bool)Profile2BT.IsChecked)
                        {
                            Switch = 1;
                            MainPage.Define.NowProfile = 1;
                            NowProfile = Switch;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile3B" && (bool)Profile3BT.IsChecked)
                        {
                            Switch = 2;
                            MainPage.Define.NowProfile = 2;
                            NowProfile = Switch;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile4B" && (bool)Profile4BT.IsChecked)
                        {
                            Switch = 3;
                            MainPage.Define.NowProfile = 3;
                            NowProfile = Switch;
                            ReadP();
                            LIMG.Start();
                        }
                        else if (((RadioButton)sender).Name == "Profile5B" && (bool)Profile5BT.IsChecked)
                        {
                            Switch = 4;
                            MainPage.Define.NowProfile = 4;
                            NowProfile = Switch;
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
                        NowProfile = MainPage.Define.NowProfile;
                        ReadP();
                        LIMG.Start();
                    }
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
                    }
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
            }
            else
            {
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
                    }
                }
            }
        }

        private void WriteProfileData(object sender,bool savemacro)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            //Profile
            switch (NowProfile)
            {
                case 0:
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    break;
                case 1:
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    break;
                case 2:
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    break;
                case 3:
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    break;
                case 4:
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    break;
                default:
                    break;
            }
            for (int i = 6; 78> i; i++)
            {
                ProfileAllData[i] = EEPROM.EEPROMAddress.ProfileData[i-6];
            }
            ProfileAllData[87] = EEPROM.EEPROMAddress.PL;
            ProfileAllData[134] = EEPROM.EEPROMAddress.PL;
            #region ProfileAllData
            for (int i = 88; 134 > i; i++)
            {
                ProfileAllData[i] = EEPROM.EEPROMAddress.ProfileName[i - 88];
            }
            for (int i = 135; 181> i; i++)
            {
                ProfileAllData[i] = EEPROM.EEPROMAddress.ProfileName[i - 135];
            }
            // The button dialogs keep what each button is given in the current profile's macros.
            byte[][] Macros = Enumerable.Range(0, 9).Select(b => MainPage.Functions.ProfileMacro(NowProfile, b)).ToArray();
            for (int i = 181; 473 > i; i++)
            {
                ProfileAllData[i] = Macros[0][i - 181];
            }
            for (int i = 473; 765 > i; i++)
            {
                ProfileAllData[i] = Macros[1][i - 181- 292];
            }
            for (int i = 765; 1057 > i; i++)
            {
                ProfileAllData[i] = Macros[2][i - 181 - 2*292];
            }
            for (int i = 1057; 1349> i; i++)
            {
                ProfileAllData[i] = Macros[3][i - 181 - 3 * 292];
            }
            for (int i = 1349; 1641 > i; i++)
            {
                ProfileAllData[i] = Macros[4][i - 181 - 4 * 292];
            }
            for (int i = 1641; 1933 > i; i++)
            {
                ProfileAllData[i] = Macros[5][i - 181 - 5 * 292];
            }
            for (int i = 1933; 2225 > i; i++)
            {
                ProfileAllData[i] = Macros[6][i - 181 - 6 * 292];
            }
            for (int i = 2225; 2517 > i; i++)
            {
                ProfileAllData[i] = Macros[7][i - 181 - 7 * 292];
            }
            for (int i = 2517; 2809 > i; i++)
            {
                ProfileAllData[i] = Macros[8][i - 181 - 8 * 292];
            }
            #endregion
            if (ProfileList.SelectedIndex<0)
            {
                File.WriteAllBytes(ProfileFolder + ProTextBox.Text + ".pf", ProfileAllData);
            }
            else
            {
                File.WriteAllBytes(ProfileFolder + ((ComboBoxItem)(ProfileList.Items[ProfileList.SelectedIndex])).Content + ".pf", ProfileAllData);
            }
            
            //Apply 只動現在顯示Profile
            #region 套用
            if (((Label)sender).Name == "ApplyB")
            {
                if (NowProfile < 3)
                {
                    for (int i = (0x100 + 0x50 * NowProfile); i < 0x100 + 0x50 * NowProfile + 70; i++)
                    {
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, (byte)(i % 256), EEPROM.EEPROMAddress.ProfileData[i - (0x100 + 0x50 * NowProfile)], (byte)(i / 256) }, MainPage.Define.MouseDevice, 0x0009);
                    }
                }
                else
                {
                    for (int i = (0x100 + 0x50 * NowProfile + 0x10); i < 0x100 + 0x50 * NowProfile + 0x10 + 70; i++)
                    {
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, (byte)(i % 256), EEPROM.EEPROMAddress.ProfileData[i - (0x100 + 0x50 * NowProfile + 0x10)], (byte)(i / 256) }, MainPage.Define.MouseDevice, 0x0009);
                    }
                }
            }
            else if (((Label)sender).Name == "OKB")
            {
                if (NowProfile < 3)
                {
                    for (int i = (0x100 + 0x50 * NowProfile); i < 0x100 + 0x50 * NowProfile + 70; i++)
                    {
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, (byte)(i % 256), EEPROM.EEPROMAddress.ProfileData[i - (0x100 + 0x50 * NowProfile)], (byte)(i / 256) }, MainPage.Define.MouseDevice, 0x0009);
                    }
                }
                else
                {
                    for (int i = (0x100 + 0x50 * NowProfile + 0x10); i < 0x100 + 0x50 * NowProfile + 0x10 + 70; i++)
                    {
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, (byte)(i % 256), EEPROM.EEPROMAddress.ProfileData[i - (0x100 + 0x50 * NowProfile + 0x10)], (byte)(i / 256) }, MainPage.Define.MouseDevice, 0x0009);
                    }
                }
                Hide();
            }
            else
            {
                if (NowProfile < 3)
                {
                    for (int i = (0x100 + 0x50 * NowProfile); i < 0x100 + 0x50 * NowProfile + 70; i++)
                    {
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, (byte)(i % 256), EEPROM.EEPROMAddress.ProfileData[i - (0x100 + 0x50 * NowProfile)], (byte)(i / 256) }, MainPage.Define.MouseDevice, 0x0009);
                    }
                }
                else
                {
                    for (int i = (0x100 + 0x50 * NowProfile + 0x10); i < 0x100 + 0x50 * NowProfile + 0x10 + 70; i++)
                    {
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, (byte)(i % 256), EEPROM.EEPROMAddress.ProfileData[i - (0x100 + 0x50 * NowProfile + 0x10)], (byte)(i / 256) }, MainPage.Define.MouseDevice, 0x0009);
                    }
                }
            }

            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            #endregion
            ListProfile();
            ApplyB.IsEnabled = false;
            OKB.IsEnabled = false;
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WriteProfileData(sender, false);
        }

        private void BattleB_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).Name == "BattleB")
            {
                if (EEPROM.EEPROMAddress.ProfileData[11] != 0x30 || EEPROM.EEPROMAddress.ProfileData[13] != 0x30)
                {
                    if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text098))
                    {
                        EEPROM.EEPROMAddress.ProfileData[11] = 0x30;
                        EEPROM.EEPROMAddress.ProfileData[13] = 0x30;
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, 11, EEPROM.EEPROMAddress.ProfileData[11] }, MainPage.Define.MouseDevice, 0x0009);
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, 13, EEPROM.EEPROMAddress.ProfileData[13] }, MainPage.Define.MouseDevice, 0x0009);
                    }
                    else
                    {
                        NormalB.IsChecked = true;
                    }
                }
            }
            else if (((RadioButton)sender).Name == "NormalB")
            {
                if (EEPROM.EEPROMAddress.ProfileData[11] == 0x10 || EEPROM.EEPROMAddress.ProfileData[11] == 0x30)
                {
                    EEPROM.EEPROMAddress.ProfileData[11] = 0x10;
                    MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, 11, EEPROM.EEPROMAddress.ProfileData[11] }, MainPage.Define.MouseDevice, 0x0009);
                }
                if(EEPROM.EEPROMAddress.ProfileData[13]==0x20 || EEPROM.EEPROMAddress.ProfileData[13] == 0x30)
                {
                    EEPROM.EEPROMAddress.ProfileData[13] = 0x20;
                    MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0F, 0x00, 13, EEPROM.EEPROMAddress.ProfileData[13] }, MainPage.Define.MouseDevice, 0x0009);
                }
            }
            //記憶Profile3不回復
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x03, 0x03, 0x03 }, MainPage.Define.MouseDevice, 0x0009);
            ApplyB.IsEnabled = true;
            OKB.IsEnabled = true;
        }

        private void LightOptionB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (LightWindow != null)
                {
                    LightWindow.Close();
                    LightWindow = null;
                    LightWindow = new LightOption(EEPROM.EEPROMAddress.ProfileData);
                    LightWindow.ShowDialog();
                    //顯示
                    if ((bool)LightWindow.DialogResult)
                    {
                        ShowDeviceSetting();
                    }
                }
                else
                {
                    LightWindow = null;
                    LightWindow = new LightOption(EEPROM.EEPROMAddress.ProfileData);
                    LightWindow.ShowDialog();
                    //顯示
                    if ((bool)LightWindow.DialogResult)
                    {
                        ShowDeviceSetting();
                    }
                }
            }
            catch (SystemException)
            {
                LightWindow = null;
                LightWindow = new LightOption(EEPROM.EEPROMAddress.ProfileData);
                LightWindow.ShowDialog();
                //顯示
                if ((bool)LightWindow.DialogResult)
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
                }
                NowProfile = MainPage.Define.NowProfile;
            }
            if (LightWindow.DialogResult == true)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }
            //重註冊RAW
            MainPage.Functions.RegRawInput(new WindowInteropHelper(this).Handle);
        }

        private void PerformaceB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainPage.Define.NowProfile = NowProfile;
            try
            {
                if (PerformaceWindow != null)
                {
                    PerformaceWindow.Close();
                    PerformaceWindow = null;
                    PerformaceWindow = new Performace(EEPROM.EEPROMAddress.ProfileData);
                    PerformaceWindow.ShowDialog();
                }
                else
                {
                    PerformaceWindow = null;
                    PerformaceWindow = new Performace(EEPROM.EEPROMAddress.ProfileData);
                    PerformaceWindow.ShowDialog();
                }
            }
            catch (SystemException)
            {
                PerformaceWindow = null;
                PerformaceWindow = new Performace(EEPROM.EEPROMAddress.ProfileData);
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
                }
                NowProfile = MainPage.Define.NowProfile;
            }
            if (PerformaceWindow.DialogResult == true)
            {
                ApplyB.IsEnabled = true;
                OKB.IsEnabled = true;
            }
            //重註冊RAW
            MainPage.Functions.RegRawInput(new WindowInteropHelper(this).Handle);
        }

        private void Profile1BT_Checked(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            Control SenderLable = (Control)sender;
            if (SenderLable.Name == "Profile1BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 7) + "1";
            }
            else if (SenderLable.Name == "Profile2BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 6) + "1" + ProfileOFF.Substring(7, 1);
            }
            else if (SenderLable.Name == "Profile3BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 5) + "1" + ProfileOFF.Substring(6, 2);
            }
            else if (SenderLable.Name == "Profile4BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 4) + "1" + ProfileOFF.Substring(5, 3);
            }
            else if (SenderLable.Name == "Profile5BT")
            {
                ProfileOFF = ProfileOFF.Substring(0, 3) + "1" + ProfileOFF.Substring(4, 4);
            }
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8B, Convert.ToByte(ProfileOFF, 2), 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            switchProfile();
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        private void Profile1BT_Unchecked(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            CheckBox SenderLable = (CheckBox)sender;
            if (ProfileOFF.Substring(3, 5).Replace("1", "").Length > 3)
            {
                SenderLable.IsChecked = true;
                return;
            }
            else
            {
                if (SenderLable.Name == "Profile1BT")
                {
                    ProfileOFF = ProfileOFF.Substring(0, 7) + "0";
                }
                else if (SenderLable.Name == "Profile2BT")
                {
                    ProfileOFF = ProfileOFF.Substring(0, 6) + "0" + ProfileOFF.Substring(7, 1);
                }
                else if (SenderLable.Name == "Profile3BT")
                {
                    ProfileOFF = ProfileOFF.Substring(0, 5) + "0" + ProfileOFF.Substring(6, 2);
                }
                else if (SenderLable.Name == "Profile4BT")
                {
                    ProfileOFF = ProfileOFF.Substring(0, 4) + "0" + ProfileOFF.Substring(5, 3);
                }
                else if (SenderLable.Name == "Profile5BT")
                {
                    ProfileOFF = ProfileOFF.Substring(0, 3) + "0" + ProfileOFF.Substring(4, 4);
                }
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
            }
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xDE, 0x8B, Convert.ToByte(ProfileOFF, 2), 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        #region 關於

        private void HelpB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Forms.Application.StartupPath + "\\VENTUS X" + "\\Help" + "\\QIG_en.html");
            }
            catch (SystemException)
            {
            }
        }

        private void WebB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://my.vendor.example/");
        }

        #endregion

        private void RestoreB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text099))
            {
                return;
            }
            Cursor = Cursors.Wait;
            byte Switch = NowProfile;
            switch (Switch)
            {
                case 0:
                    #region 讀取預設值
                    for (int i = 0; 78 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = Properties.Resources.V2Restore[i];
                        EEPROM.EEPROMAddress.Profile1Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    #endregion
                    break;
                case 1:
                    #region 讀取預設值
                    for (int i = 0; 78 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = Properties.Resources.V2Restore[i];
                        EEPROM.EEPROMAddress.Profile2Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    #endregion
                    break;
                case 2:
                    #region 讀取預設值
                    for (int i = 0; 78 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = Properties.Resources.V2Restore[i];
                        EEPROM.EEPROMAddress.Profile3Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    #endregion
                    break;
                case 3:
                    #region 讀取預設值
                    for (int i = 0; 78 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = Properties.Resources.V2Restore[i];
                        EEPROM.EEPROMAddress.Profile4Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    #endregion
                    break;
                case 4:
                    #region 讀取預設值
                    for (int i = 0; 78 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = Properties.Resources.V2Restore[i];
                        EEPROM.EEPROMAddress.Profile5Data[i] = EEPROM.EEPROMAddress.ProfileData[i];
                    }
                    #endregion
                    break;
            }
            WriteProfileData(ApplyB, false);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00 }, MainPage.Define.MouseDevice, 0x0009);
            ShowDeviceSetting();
            Cursor = Cursors.Arrow;
        }

        private void LinkToPB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            #region 登錄檔
            RegistryKey rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.CreateSubKey("PridaRia");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.CreateSubKey("GAMING MOUSE");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk = rk.CreateSubKey(ModelName);

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk = rk.OpenSubKey(ModelName, true);
            #endregion
            string[] Selectstr;
            Selectstr = MainPage.WinFormControls.SelectLinkFile(true);
            switch (NowProfile)
            {
                case 0:
                    rk.SetValue("Profile0LinkName", Selectstr[2]);
                    break;
                case 1:
                    rk.SetValue("Profile1LinkName", Selectstr[2]);
                    break;
                case 2:
                    rk.SetValue("Profile2LinkName", Selectstr[2]);
                    break;
                case 3:
                    rk.SetValue("Profile3LinkName", Selectstr[2]);
                    break;
                case 4:
                    rk.SetValue("Profile4LinkName", Selectstr[2]);
                    break;
            }
            if(Selectstr[2]=="")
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

        private void ExportB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SaveFileDialog OpenFileDialog = new SaveFileDialog();
            OpenFileDialog.FileName = "";
            OpenFileDialog.InitialDirectory = ProfileFolder;
            OpenFileDialog.Filter = "Profile File(*.Pf)|*.pf";
            OpenFileDialog.ShowDialog();
            ComboBoxItem Item;
            if (ProfileList.Items.Count>0 &&ProfileList.SelectedIndex>-1)
            {
                Item = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
            }
            else
            {
                Item = null; return;
            }
            if (OpenFileDialog.FileName != string.Empty)
            {
                try
                {
                    File.Copy(ProfileFolder + Item.ToolTip.ToString() + ".pf", OpenFileDialog.FileName, true);
                }
                catch (SystemException)
                {
                }
            }
            Item = null;
        }

        private void ImportB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            OpenFileDialog OpenFileDialog = new OpenFileDialog();
            OpenFileDialog.FileName = "";
            OpenFileDialog.InitialDirectory =ProfileFolder;
            OpenFileDialog.Filter = "Profile File(*.Pf)|*.pf";
            OpenFileDialog.ShowDialog();
            if (OpenFileDialog.FileName != string.Empty)
            {
                try
                {
                    File.Copy(OpenFileDialog.FileName, ProfileFolder + OpenFileDialog.SafeFileName, true);
                }
                catch (SystemException)
                {
                }
            }
            ListProfile();
        }

        private void CopyFile(string FileExtension, int FileCount, string SFileN)
        {
            if (System.IO.File.Exists(FileExtension + "_" + FileCount + SFileN))
            {
                FileCount++;
                CopyFile(FileExtension, FileCount, ".pf");
            }
            else
            {
                System.IO.File.Copy(FileExtension + SFileN, FileExtension + "_" + FileCount + SFileN);
            }
        }

        private void CopyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ProfileList.Items.Count > 0&&ProfileList.SelectedIndex>-1)
            {
                ComboBoxItem Item = new ComboBoxItem();
                Item = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
                
                try
                {
                    CopyFile(ProfileFolder + Item.ToolTip.ToString().Remove(Item.ToolTip.ToString().IndexOf("_")), 1, ".pf");
                }
                catch (System.SystemException)
                {
                    CopyFile(ProfileFolder + Item.ToolTip, 1, ".pf");
                }

                ListProfile();
                Item = null;
            }
        }

        private void DeleteB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            if (ProfileList.Items.Count > 1&&ProfileList.SelectedIndex>-1)
            {
                ComboBoxItem Item = new ComboBoxItem();
                Item = (ComboBoxItem)ProfileList.Items[ProfileList.SelectedIndex];
                System.IO.File.Delete(ProfileFolder + Item.ToolTip + ".pf");
                ListProfile();
                Item = null;
            }
            ProfileList.SelectedIndex = 0;
        }
        private int filecount = 1;
        private void NewFile(string FileExtension, byte[] File, string FileFolder, string FileName, string FileCount)
        {
            try
            {
                System.IO.FileStream FileStream = new System.IO.FileStream(FileFolder + "\\" + FileName + FileCount + FileExtension, System.IO.FileMode.CreateNew);
                if (FileCount == "01")
                {
                    filecount = 1;
                }

                using (BinaryWriter writer = new BinaryWriter(FileStream))
                {
                    byte[] StrBuid1 = System.Text.Encoding.Unicode.GetBytes(FileName + FileCount);
                    byte[] StrBuid2 = new byte[47];
                    StrBuid2[0] = (byte)(StrBuid1.Length * 2);
                    for (int i = 1; StrBuid1.Length + 1 > i; i++)
                    {
                        StrBuid2[i] = StrBuid1[i - 1];
                    }
                    for (int i = 0; 46> i; i++)
                    {
                        File[i + 134] = StrBuid2[i];
                        File[i + 87] = StrBuid2[i];
                    }
                    for (int i = 0; File.Length > i; i++)
                    {
                        writer.BaseStream.WriteByte(File[i]);
                    }
                    writer.Close();
                }
                FileStream.Dispose();
            }
            catch (System.IO.IOException)
            {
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

        private void FileB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            Cursor = Cursors.Wait;
            NewFile(".pf", Properties.Resources.V2DefauleProfile, ProfileFolder, "Profile#", "01");
            ListProfile();
            Cursor = Cursors.Arrow;
        }

        /// <summary> 
        /// 保存ProfileName
        /// </summary>
        private void SaveProfileName(object sender,string e)
        {            
            if(e=="Return")
            {
                Cursor = Cursors.Wait;
                byte[] StrBuid = System.Text.Encoding.Unicode.GetBytes(ProTextBox.Text);
                EEPROM.EEPROMAddress.ProfileName = new byte[46];
                byte[] ProfileNameData =new byte[78];
                switch (NowProfile)
                {
                    case 0:
                        EEPROM.EEPROMAddress.P1L = (byte)(ProTextBox.Text.Length * 2);
                        ProfileNameData[4] = EEPROM.EEPROMAddress.P1L;
                        EEPROM.EEPROMAddress.Profile1Name = new byte[46];
                        
                        for (int i = 0; StrBuid.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = StrBuid[i];
                            EEPROM.EEPROMAddress.Profile1Name[i] = StrBuid[i];
                        }
                        break;
                    case 1:
                        EEPROM.EEPROMAddress.P2L = (byte)(ProTextBox.Text.Length * 2);
                        ProfileNameData[4] = EEPROM.EEPROMAddress.P2L;
                        EEPROM.EEPROMAddress.Profile2Name = new byte[46];

                        for (int i = 0; StrBuid.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = StrBuid[i];
                            EEPROM.EEPROMAddress.Profile2Name[i] = StrBuid[i];
                        }
                        break;
                    case 2:
                        EEPROM.EEPROMAddress.P3L = (byte)(ProTextBox.Text.Length * 2);
                        ProfileNameData[4] = EEPROM.EEPROMAddress.P3L;
                        EEPROM.EEPROMAddress.Profile3Name = new byte[46];

                        for (int i = 0; StrBuid.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = StrBuid[i];
                            EEPROM.EEPROMAddress.Profile3Name[i] = StrBuid[i];
                        }
                        break;
                    case 3:
                        EEPROM.EEPROMAddress.P4L= (byte)(ProTextBox.Text.Length * 2);
                        ProfileNameData[4] = EEPROM.EEPROMAddress.P4L;
                        EEPROM.EEPROMAddress.Profile4Name = new byte[46];

                        for (int i = 0; StrBuid.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = StrBuid[i];
                            EEPROM.EEPROMAddress.Profile4Name[i] = StrBuid[i];
                        }
                        break;
                    case 4:
                        EEPROM.EEPROMAddress.P5L = (byte)(ProTextBox.Text.Length * 2);
                        ProfileNameData[4] = EEPROM.EEPROMAddress.P5L;
                        EEPROM.EEPROMAddress.Profile5Name = new byte[46];

                        for (int i = 0; StrBuid.Length > i; i++)
                        {
                            EEPROM.EEPROMAddress.ProfileName[i] = StrBuid[i];
                            EEPROM.EEPROMAddress.Profile5Name[i] = StrBuid[i];
                        }
                        break;
                }
                EEPROM.EEPROMAddress.PL = ProfileNameData[4];
                //存現在的
                if (ProfileList.SelectedIndex > -1)
                {
                    byte[] ProData = System.IO.File.ReadAllBytes(ProfileFolder + ((ComboBoxItem)(ProfileList.Items[ProfileList.SelectedIndex])).ToolTip + ".pf");
                    ProData[87] = EEPROM.EEPROMAddress.PL;
                    ProData[134] = EEPROM.EEPROMAddress.PL;
                    for (int i = 0; 46 > i; i++)
                    {
                        ProData[i + 135] = EEPROM.EEPROMAddress.ProfileName[i];
                        ProData[i + 88] = EEPROM.EEPROMAddress.ProfileName[i];
                    }
                    File.WriteAllBytes(ProfileFolder + ((ComboBoxItem)(ProfileList.Items[ProfileList.SelectedIndex])).ToolTip + ".pf", ProData);
                    // When another file already has that name, the file keeps its own.
                    try
                    {
                        File.Move(ProfileFolder + ((ComboBoxItem)(ProfileList.Items[ProfileList.SelectedIndex])).ToolTip + ".pf", ProfileFolder + ProTextBox.Text + ".pf");
                    }
                    catch (IOException)
                    {
                    }
                }
                for (int i = 0; i < 46; i++)
                {
                    ProfileNameData[i + 5] = EEPROM.EEPROMAddress.ProfileName[i];
                }
                ProfileNameData[0] = 0x06;
                ProfileNameData[1] = 0x1A;
                ProfileNameData[2] = NowProfile;
                byte CheckSum = 0;
                for (int i = 4; i < 78; i++)
                {
                    CheckSum +=ProfileNameData[i];
                }
                if (Convert.ToInt16(CheckSum) != 0)
                {
                    CheckSum = Convert.ToByte(0xFF - CheckSum + 0x01);
                }
                ProfileNameData[3] = Convert.ToByte(CheckSum);
                MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x0C, NowProfile, 0x03 }, MainPage.Define.MouseDevice, 0x0009);
                
                MainPage.Functions.HIDSetFeature(ProfileNameData, MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, 78, 0x00, 0x01, 78);
                ListProfile();
                for (int i = 0; ProfileList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)(ProfileList.Items[i])).Content.ToString() == ProTextBox.Text.ToString())
                    {
                        windowactive = false;
                        ProfileList.SelectedIndex = i;
                        windowactive = true;
                        Cursor = Cursors.Arrow;
                        return;
                    }
                    else if (ProfileList.Items.Count == i + 1)
                    {
                        ProfileList.SelectedIndex = -1;
                    }
                }
                Cursor = Cursors.Arrow;
            }
        }

        private void ProTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            SaveProfileName(sender,Convert.ToString(e.Key));
        }

        private void ProTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            #region 過濾檔名文字
            TextBox SenderLable = (TextBox)sender;
            if (SenderLable.Text.Contains(@"\"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@"\","");
            }
            else if(SenderLable.Text.Contains(@"/"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@"/", "");
            }
            else if (SenderLable.Text.Contains(@":"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@":", "");
            }
            else if (SenderLable.Text.Contains(@"*"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@"*", "");
            }
            else if (SenderLable.Text.Contains(@"?"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@"?", "");
            }
            else if (SenderLable.Text.Contains(@""""))
            {
                char word = '\u0022';
                SenderLable.Text = SenderLable.Text.Replace(word.ToString(), "");
            }
            else if (SenderLable.Text.Contains(@"<"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@"<", "");
            }
            else if (SenderLable.Text.Contains(@">"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@">", "");
            }
            else if (SenderLable.Text.Contains(@"|"))
            {
                SenderLable.Text = SenderLable.Text.Replace(@"|", "");
            }
            if (SenderLable.Text.Length >= 15)
            {
                SenderLable.Text = SenderLable.Text.Substring(0, 14);
            }
            SenderLable.Select(SenderLable.Text.Length, 0);
            #endregion
        }

        private void ProfileList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            if (ProfileList.SelectedIndex > -1)
            {
                ProfileList.ToolTip = ((ComboBoxItem)(ProfileList.Items[ProfileList.SelectedIndex])).Content;
                ProTextBox.Text = ProfileList.ToolTip.ToString();
                ProTextBox.ToolTip = ProfileList.ToolTip.ToString();
                if(windowactive==true)
                {
                    byte[] ProData = System.IO.File.ReadAllBytes(ProfileFolder + ((ComboBoxItem)(ProfileList.Items[ProfileList.SelectedIndex])).ToolTip + ".pf");
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileData.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = ProData[6+i];
                    }
                    for (int i = 0; EEPROM.EEPROMAddress.ProfileName.Length>i;i++)
                    {
                        EEPROM.EEPROMAddress.ProfileName[i]= ProData[88 + i];
                    }
                    #region 讀取Macro

                    for (int i = 181; 473 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro1[i - 181] = ProData[i];
                    }
                    for (int i = 473; 765 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro2[i - 181 - 292] = ProData[i];
                    }
                    for (int i = 765; 1057 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro3[i - 181 - 2 * 292] = ProData[i];
                    }
                    for (int i = 1057; 1349 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro4[i - 181 - 3 * 292] = ProData[i];
                    }
                    for (int i = 1349; 1641 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro5[i - 181 - 4 * 292] = ProData[i];
                    }
                    for (int i = 1641; 1933 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro6[i - 181 - 5 * 292] = ProData[i];
                    }
                    for (int i = 1933; 2225 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro7[i - 181 - 6 * 292] = ProData[i];
                    }
                    for (int i = 2225; 2517 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro8[i - 181 - 7 * 292] = ProData[i];
                    }
                    for (int i = 2517; 2809 > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileMacro9[i - 181 - 8 * 292] = ProData[i];
                    }
                    #endregion
                    #region 分Profile化
                    byte Switch = NowProfile;
                    switch (Switch)
                    {
                        case 0:
                            #region LoadProfile1
                            for (int i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Data[i] = ProData[6 + i];
                            }
                            EEPROM.EEPROMAddress.P1L = ProData[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile1Name.Length>i;i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Name[i] = ProData[88 + i];
                            }
                            #region Macro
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
                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile1Macro9[i] = EEPROM.EEPROMAddress.ProfileMacro9[i];
                            }
                            #endregion
                            #endregion
                            break;
                        case 1:
                            #region LoadProfile2
                            for (int i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                            {

                                EEPROM.EEPROMAddress.Profile2Data[i] = ProData[6 + i];
                            }
                            EEPROM.EEPROMAddress.P2L = ProData[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile2Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Name[i] = ProData[88 + i];
                            }
                            #region Macro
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
                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile2Macro9[i] = EEPROM.EEPROMAddress.ProfileMacro9[i];
                            }
                            #endregion
                            #endregion
                            break;
                        case 2:
                            #region LoadProfile3

                            for (int i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Data[i] = ProData[6 + i];
                            }
                            EEPROM.EEPROMAddress.P3L = ProData[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile3Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Name[i] = ProData[88 + i];
                            }
                            #region Macro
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
                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile3Macro9[i] = EEPROM.EEPROMAddress.ProfileMacro9[i];
                            }
                            #endregion
                            #endregion
                            break;
                        case 3:
                            #region LoadProfile4
                            for (int i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Data[i] = ProData[6 + i];
                            }
                            EEPROM.EEPROMAddress.P4L = ProData[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile4Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Name[i] = ProData[88 + i];
                            }
                            #region Macro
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
                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile4Macro9[i] = EEPROM.EEPROMAddress.ProfileMacro9[i];
                            }
                            #endregion
                            #endregion
                            break;
                        case 4:
                            #region LoadProfile5
                            for (int i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Data[i] = ProData[6 + i];
                            }
                            EEPROM.EEPROMAddress.P5L = ProData[87];
                            for (int i = 0; EEPROM.EEPROMAddress.Profile5Name.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Name[i] = ProData[88 + i];
                            }
                            #region Macro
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
                            for (int i = 0; EEPROM.EEPROMAddress.ProfileMacro9.Length > i; i++)
                            {
                                EEPROM.EEPROMAddress.Profile5Macro9[i] = EEPROM.EEPROMAddress.ProfileMacro9[i];
                            }
                            #endregion
                            #endregion
                            break;
                        default:
                            break;
                    }
                    #endregion
                    WriteProfileData(ApplyB, true);
                    SaveProfileName(ProTextBox, "Return");

                    MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00 }, MainPage.Define.MouseDevice, 0x0009);
                    ShowDeviceSetting();
                }
            }
            
            Mouse.OverrideCursor = Cursors.Arrow;
            
        }

        private void MacroP_MouseEnter(object sender, MouseEventArgs e)
        {
            MacroP.Foreground=Brushes.Red;
        }

        private void MacroP_MouseLeave(object sender, MouseEventArgs e)
        {
            MacroP.Foreground = Brushes.White;
        }

        private void MacroP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MacroP.Foreground = Brushes.Red;
            try
            {
                if (MacroWindow != null)
                {
                    MacroWindow.Close();
                    MacroWindow = null;
                    MacroWindow = new WindowControl.FBLACKV2.MacroPage();
                    MacroWindow.ShowDialog();
                }
                else
                {
                    MacroWindow = null;
                    MacroWindow = new WindowControl.FBLACKV2.MacroPage();
                    MacroWindow.ShowDialog();
                }
            }
            catch (SystemException)
            {
                MacroWindow = null;
                MacroWindow = new WindowControl.FBLACKV2.MacroPage();
                MacroWindow.ShowDialog();
            }
        }

        private void LinkB_Checked(object sender, RoutedEventArgs e)
        {
            #region 設定
            RegistryKey rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.CreateSubKey("PridaRia");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.CreateSubKey("GAMING MOUSE");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk = rk.CreateSubKey(ModelName);

            //設定開啟
            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk = rk.OpenSubKey(ModelName, true);
            #endregion
            switch (NowProfile)
            {
                case 0:
                    rk.SetValue("Profile0LinkON", "TRUE");
                    break;
                case 1:
                    rk.SetValue("Profile1LinkON", "TRUE");
                    break;
                case 2:
                    rk.SetValue("Profile2LinkON", "TRUE");
                    break;
                case 3:
                    rk.SetValue("Profile3LinkON", "TRUE");
                    break;
                case 4:
                    rk.SetValue("Profile4LinkON", "TRUE");
                    break;
                default:
                    break;
            }
        }

        private void LinkB_Unchecked(object sender, RoutedEventArgs e)
        {
            #region 設定
            RegistryKey rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.CreateSubKey("PridaRia");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.CreateSubKey("GAMING MOUSE");

            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk = rk.CreateSubKey(ModelName);

            //設定開啟
            rk = Registry.CurrentUser;
            rk = rk.OpenSubKey("Software", true);
            rk = rk.OpenSubKey("PridaRia", true);
            rk = rk.OpenSubKey("GAMING MOUSE", true);
            rk = rk.OpenSubKey(ModelName, true);
            #endregion
            switch (NowProfile)
            {
                case 0:
                    rk.SetValue("Profile0LinkON", "FALSE");
                    break;
                case 1:
                    rk.SetValue("Profile1LinkON", "FALSE");
                    break;
                case 2:
                    rk.SetValue("Profile2LinkON", "FALSE");
                    break;
                case 3:
                    rk.SetValue("Profile3LinkON", "FALSE");
                    break;
                case 4:
                    rk.SetValue("Profile4LinkON", "FALSE");
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
