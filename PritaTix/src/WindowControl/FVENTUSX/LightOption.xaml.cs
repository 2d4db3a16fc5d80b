/*
 * Runs a dialog with two check boxes that turn the mouse's wheel light and logo light on or off,
 * and sends each change to the device at once through MainPage.Functions.SetFeature. The
 * constructor copies the given profile into Data, the working copy, and RawData, the snapshot kept
 * for Cancel. It then sets both check boxes, so their Checked/Unchecked handlers run and push
 * bytes 25 and 23 to the device. Once the window is loaded it receives raw input, and a matching
 * report switches MainPage.Define.NowProfile, reloads that profile through LoadProfileData and
 * reruns initData. OK writes Data back into EEPROM.EEPROMAddress.ProfileData and the cached copy
 * for the current profile; Cancel resends the two RawData bytes.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace PritaTix.WindowControl.FVENTUSX
{
    /// <summary>
    /// LightOption.xaml 的互動邏輯
    /// </summary>
    public partial class LightOption : Window
    {
        /// <summary>
        /// Fills the caption and tooltips from MainPage.Language; it needs the controls that
        /// InitializeComponent creates.
        /// </summary>
        private void PathUIString()
        {
            this.LO.Content = MainPage.Language.Text167;
            this.CANCEL.Content = MainPage.Language.Text161;
            this.CANCEL.ToolTip = MainPage.Language.Text161;
            this.OK.Content = MainPage.Language.Text067;
            this.OK.ToolTip = MainPage.Language.Text067;
            this.WheelB.ToolTip = MainPage.Language.Text096;
            this.LOGOB.ToolTip = MainPage.Language.Text096;
        }
        //MousePosition
        Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed to every MainPage.LabelSet.BackGround call in this window.
        /// </summary>
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Working copy of the profile; the check box handlers change bytes 23 and 25 here, and OK
        /// copies it back into the shared profile arrays.
        /// </summary>
        private byte[] Data;
        /// <summary>
        /// Untouched snapshot of the profile as it was when initData last ran; Cancel resends its
        /// bytes 23 and 25 to undo the live changes.
        /// </summary>
        private byte[] RawData;
        public LightOption(byte[] Profile)
        {
            // InitializeComponent must run first so the labels and check boxes exist before they
            // are captioned and set; initData comes last because setting the check boxes already
            // sends commands to the device.
            InitializeComponent();
            PathUIString();
            this.initData(Profile);
        }
        /// <summary>
        /// Makes EEPROM.EEPROMAddress.ProfileData hold profile P (0 to 4) and keeps a per-profile
        /// cache in Profile1Data to Profile5Data, so the device is read only the first time a
        /// profile is needed; any other P changes nothing.
        /// </summary>
        private void LoadProfileData(byte P)
        {
            switch (P)
            {
                case 0:
                    // On a first visit two HIDSetFeature requests differ only in their last byte:
                    // the one ending in 2 fills ProfileName, the one ending in 0 fills
                    // ProfileData, and the result is then copied into the cache.
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        byte[] ProfileName = new byte[] { 0, 196, 12, P, 2 };
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(ProfileName, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        byte[] Profile = new byte[] { 0, 196, 12, P, 0 };
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(Profile, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int I = 0; EEPROM.EEPROMAddress.Profile1Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.Profile1Data[I] = EEPROM.EEPROMAddress.ProfileData[I];
                        }
                    }
                    else
                    {
                        // On later visits the cache is copied element by element into the existing
                        // ProfileData, which must already exist and be at least as long as the
                        // cache.
                        for (int I = 0; EEPROM.EEPROMAddress.Profile1Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[I] = EEPROM.EEPROMAddress.Profile1Data[I];
                        }
                    }
                    break;
                case 1:
                    // Same steps as case 0, using Profile2Data as the cache.
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        byte[] ProfileName = new byte[] { 0, 196, 12, P, 2 };
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(ProfileName, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        byte[] Profile = new byte[] { 0, 196, 12, P, 0 };
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(Profile, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int I = 0; EEPROM.EEPROMAddress.Profile2Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.Profile2Data[I] = EEPROM.EEPROMAddress.ProfileData[I];
                        }
                    }
                    else
                    {
                        for (int I = 0; EEPROM.EEPROMAddress.Profile2Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[I] = EEPROM.EEPROMAddress.Profile2Data[I];
                        }
                    }
                    break;
                case 2:
                    // Same steps as case 0, using Profile3Data as the cache.
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        byte[] ProfileName = new byte[] { 0, 196, 12, P, 2 };
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(ProfileName, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        byte[] Profile = new byte[] { 0, 196, 12, P, 0 };
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(Profile, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int I = 0; EEPROM.EEPROMAddress.Profile3Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.Profile3Data[I] = EEPROM.EEPROMAddress.ProfileData[I];
                        }
                    }
                    else
                    {
                        for (int I = 0; EEPROM.EEPROMAddress.Profile3Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[I] = EEPROM.EEPROMAddress.Profile3Data[I];
                        }
                    }
                    break;
                case 3:
                    // Same steps as case 0, using Profile4Data as the cache.
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        byte[] ProfileName = new byte[] { 0, 196, 12, P, 2 };
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(ProfileName, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        byte[] Profile = new byte[] { 0, 196, 12, P, 0 };
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(Profile, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int I = 0; EEPROM.EEPROMAddress.Profile4Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.Profile4Data[I] = EEPROM.EEPROMAddress.ProfileData[I];
                        }
                    }
                    else
                    {
                        for (int I = 0; EEPROM.EEPROMAddress.Profile4Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[I] = EEPROM.EEPROMAddress.Profile4Data[I];
                        }
                    }
                    break;
                case 4:
                    // Same steps as case 0, using Profile5Data as the cache.
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        byte[] ProfileName = new byte[] { 0, 196, 12, P, 2 };
                        EEPROM.EEPROMAddress.ProfileName = MainPage.Functions.HIDSetFeature(ProfileName, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        byte[] Profile = new byte[] { 0, 196, 12, P, 0 };
                        EEPROM.EEPROMAddress.ProfileData = MainPage.Functions.HIDSetFeature(Profile, MainPage.Define.MouseDevice, MainPage.Define.HIDDevice, 78, 5, 0, 78);
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int I = 0; EEPROM.EEPROMAddress.Profile5Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.Profile5Data[I] = EEPROM.EEPROMAddress.ProfileData[I];
                        }
                    }
                    else
                    {
                        for (int I = 0; EEPROM.EEPROMAddress.Profile5Data.Length > I; I++)
                        {
                            EEPROM.EEPROMAddress.ProfileData[I] = EEPROM.EEPROMAddress.Profile5Data[I];
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Two separate copies are made, so edits to Data never reach RawData or the caller's
        /// array; Profile must hold at least 26 bytes because indexes 23 and 25 are read.
        /// </summary>
        private void initData(byte[] Profile)
        {
            Data = new byte[Profile.Length];
            RawData = new byte[Profile.Length];
            for (int I = 0; Data.Length > I; I++)
            {
                Data[I] = Profile[I];
                RawData[I] = Profile[I];
            }
            // Setting the opposite value first makes sure Checked or Unchecked fires even when the
            // box already had the wanted state. That way the handler always sends byte 23 to the
            // device and redraws the logo image, which also matters when initData reruns after a
            // profile switch.
            if (Data[23] != 0)
            {
                LOGOB.IsChecked = false;
                LOGOB.IsChecked = true;
            }
            else
            {
                LOGOB.IsChecked = true;
                LOGOB.IsChecked = false;
            }
            // Same forced toggle for the wheel box and byte 25.
            if (Data[25] != 0)
            {
                WheelB.IsChecked = false;
                WheelB.IsChecked = true;
            }
            else
            {
                WheelB.IsChecked = true;
                WheelB.IsChecked = false;
            }
        }
        /// <summary>
        /// Hook on the window's message loop; it answers 0x00FF (WM_INPUT) reports from one
        /// specific device and leaves every other message alone.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 0x00FF)
            {
                // Index 2 of the first list is used as the device handle and index 1 as the page
                // checked below.
                ArrayList[] GetData = MainPage.Functions.GetRawData(lParam);
                uint Size = 0;
                // GetRawInputDeviceInfo is called twice: first with a null buffer to learn the
                // name's size, then with a buffer of that size to get the name itself. The buffer
                // is freed right after the string is copied out.
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)GetData[0][2], MainPage.RawHIDInput.RIDI_DEVICENAME, IntPtr.Zero, ref Size);
                IntPtr StringPointer = Marshal.AllocHGlobal((int)Size);
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)GetData[0][2], MainPage.RawHIDInput.RIDI_DEVICENAME, StringPointer, ref Size);
                String DeviceInfo = Marshal.PtrToStringAnsi(StringPointer);
                Marshal.FreeHGlobal(StringPointer);
                // Upper-casing makes the VID/PID substring tests case-insensitive.
                DeviceInfo = DeviceInfo.ToUpper();
                if (DeviceInfo.Contains("PID_1007") && DeviceInfo.Contains("VID_264A"))
                {
                    int Page = Convert.ToInt32(GetData[0][1]);
                    if (Page == 0x02)
                    {
                        // This local string hides the Data field; initData below still writes the
                        // byte-array field. The value is formatted as at least 10 hex digits, for
                        // example "000001A203": it ends in "A203", and Substring(4, 2) gives "01",
                        // so R = 1.
                        string Data = String.Format("{0:X10}", GetData[3][0]);
                        if (Data.Length > 4 && Data.Substring(Data.Length - 4, 4) == "A203")
                        {
                            byte R = Convert.ToByte(Data.Substring(4, 2), 16);

                            // R becomes the current profile before loading, because OK later picks
                            // the cache to update from NowProfile; an R above 4 leaves ProfileData
                            // unchanged and initData simply reloads it.
                            MainPage.Define.NowProfile = R;
                            LoadProfileData(R);
                            initData(EEPROM.EEPROMAddress.ProfileData);
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Marking the press handled stops it from bubbling up to the window, where
        /// Window_MouseLeftButtonDown would start DragMove.
        /// </summary>
        private void OK_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Both OK and CANCEL get the same highlighted image on hover; any other sender is ignored.
        /// </summary>
        private void OK_MouseEnter(object sender, MouseEventArgs e)
        {
            Label OK = (Label)sender;
            if (OK.Name.Equals("OK") == true)
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png"), Color1);
            }
            else if (OK.Name.Equals("CANCEL") == true)
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png"), Color1);
            }
        }
        /// <summary>
        /// Restores the normal button image for OK or CANCEL when the pointer leaves.
        /// </summary>
        private void OK_MouseLeave(object sender, MouseEventArgs e)
        {
            Label OK = (Label)sender;
            if (OK.Name.Equals("OK") == true)
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png"), Color1);
            }
            else if (OK.Name.Equals("CANCEL") == true)
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png"), Color1);
            }
        }
        private void OK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Label OK = (Label)sender;
            if (OK.Name.Equals("OK") == true)
            {
                // Copies into ProfileData and into the cache for NowProfile, which must already
                // exist (LoadProfileData or earlier code creates it) and be at least as long as
                // Data. A NowProfile outside 0 to 4 updates ProfileData only.
                for (int I = 0; Data.Length > I; I++)
                {
                    EEPROM.EEPROMAddress.ProfileData[I] = Data[I];
                    switch (MainPage.Define.NowProfile)
                    {
                        case 0:
                            EEPROM.EEPROMAddress.Profile1Data[I] = Data[I];
                            break;
                        case 1:
                            EEPROM.EEPROMAddress.Profile2Data[I] = Data[I];
                            break;
                        case 2:
                            EEPROM.EEPROMAddress.Profile3Data[I] = Data[I];
                            break;
                        case 3:
                            EEPROM.EEPROMAddress.Profile4Data[I] = Data[I];
                            break;
                        case 4:
                            EEPROM.EEPROMAddress.Profile5Data[I] = Data[I];
                            break;
                    }
                }
                // Setting DialogResult closes the dialog and returns true to ShowDialog.
                this.DialogResult = true;
            }
            else if (OK.Name.Equals("CANCEL") == true)
            {
                // Cancel has to write the old values back, because the check box handlers already
                // sent each change to the device. It resends RawData[25] for the wheel and
                // RawData[23] for the logo, then returns false.
                byte[] SWL = new byte[] { 0, 196, 15, 0, 21, RawData[25] };
                MainPage.Functions.SetFeature(SWL, MainPage.Define.MouseDevice, 9);
                byte[] SL = new byte[] { 0, 196, 15, 0, 19, RawData[23] };
                MainPage.Functions.SetFeature(SL, MainPage.Define.MouseDevice, 9);
                this.DialogResult = false;
            }
        }
        /// <summary>
        /// Only a press inside the strip with X below 359 and Y below 33, as last recorded by
        /// Window_MouseMove, moves the window. DragMove throws InvalidOperationException when the
        /// left button is no longer down, and that exception is swallowed.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 359 && WindowMouseXY.Y < 33)
                {
                    DragMove();
                }
            }
            catch (System.InvalidOperationException)
            {

            }
        }
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = System.Windows.Input.Mouse.GetPosition(this);
        }
        /// <summary>
        /// Hovering the wheel box shows the link image on LinkI; leaving clears it.
        /// </summary>
        private void WheelB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(LinkI, new Uri("pack://application:,,,/Resources/VENTUSX/LightOptionLink.png"), Color1);
        }
        private void WheelB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkI.Background = null;
        }
        /// <summary>
        /// Hovering the logo box shows the link image on LinkII; leaving clears it.
        /// </summary>
        private void LOGOB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(LinkII, new Uri("pack://application:,,,/Resources/VENTUSX/LightOptionLink.png"), Color1); ;
        }
        private void LOGOB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkII.Background = null;
        }
        /// <summary>
        /// Shared by both check boxes and told apart by Name. Each change is stored in Data and
        /// sent right away as a six-byte report whose fifth byte picks the target: 21 goes with
        /// Data[25] (wheel), 19 with Data[23] (logo). When on, the wheel stores 1 and the logo
        /// stores 2, and clearing the background removes the OFF image.
        /// </summary>
        private void LOGOB_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox C = (CheckBox)sender;
            if (C.Name.Equals("WheelB") == true)
            {
                ((CheckBox)sender).Content = MainPage.Language.Text210;
                Data[25] = 1;
                byte[] SWL = new byte[] { 0, 196, 15, 0, 21, Data[25] };
                MainPage.Functions.SetFeature(SWL, MainPage.Define.MouseDevice, 9);
                Wheel.Background = null;
            }
            else if (C.Name.Equals("LOGOB") == true)
            {
                ((CheckBox)sender).Content = MainPage.Language.Text210;
                Data[23] = 2;
                byte[] SWL = new byte[] { 0, 196, 15, 0, 19, Data[23] };
                MainPage.Functions.SetFeature(SWL, MainPage.Define.MouseDevice, 9);
                Logo.Background = null;
            }
        }
        /// <summary>
        /// Mirror of LOGOB_Checked: stores 0 in the matching Data byte, sends it with the same
        /// report layout and shows the OFF image for that light.
        /// </summary>
        private void LOGOB_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox C = (CheckBox)sender;
            if (C.Name.Equals("WheelB") == true)
            {
                ((CheckBox)sender).Content = MainPage.Language.Text209;
                Data[25] = 0;
                byte[] SWL = new byte[] { 0, 196, 15, 0, 21, Data[25] };
                MainPage.Functions.SetFeature(SWL, MainPage.Define.MouseDevice, 9);
                MainPage.LabelSet.BackGround(Wheel, new Uri("pack://application:,,,/Resources/VENTUSX/WheelLightOFF.png"), Color1);
            }
            else if (C.Name.Equals("LOGOB") == true)
            {
                ((CheckBox)sender).Content = MainPage.Language.Text209;
                Data[23] = 0;
                byte[] SWL = new byte[] { 0, 196, 15, 0, 19, Data[23] };
                MainPage.Functions.SetFeature(SWL, MainPage.Define.MouseDevice, 9);
                MainPage.LabelSet.BackGround(Logo, new Uri("pack://application:,,,/Resources/VENTUSX/LogoLightOFF.png"), Color1);
            }
        }
        /// <summary>
        /// The hook and the raw input registration need a real window handle, which exists by
        /// Loaded but not yet in the constructor; WM_INPUT reports reach WndProc only after both
        /// steps.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            System.IntPtr hWND = (new WindowInteropHelper(this)).Handle;
            HwndSource Source = HwndSource.FromHwnd(hWND);
            Source.AddHook(new HwndSourceHook(this.WndProc));
            MainPage.Functions.RegRawInput(hWND);
        }
    }
}
