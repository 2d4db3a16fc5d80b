/*
 * Shows a dialog for switching two lighting zones on or off and pushes each change to the mouse at
 * once. The constructor copies the given profile into a working buffer, Data, and a snapshot,
 * RawData. The two check boxes are set from bytes 11 and 13. The Checked and Unchecked handlers
 * write into Data and send each new value to the device. OK commits Data to the shared profile
 * arrays in EEPROMAddress, and Cancel sends the snapshot values back to the device. A raw-input
 * hook watches the matching mouse for a report that names a profile, loads that profile, and
 * reruns initData on it.
 */
namespace PritaTix.WindowControl.FBLACKV2
{
    using System;
    using System.Collections;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using EEPROM;
    using MainPage;
    using System.Windows.Interop;
    using System.Runtime.InteropServices;

    public partial class LightOption : Window
    {
        /// <summary>
        /// Fills the labels and tooltips with localized text; both check boxes get the same tooltip
        /// text.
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
        /// <summary>
        /// Working copy of the profile: the check box handlers change bytes 11 and 13, and OK
        /// copies it into the shared arrays.
        /// </summary>
        byte[] Data;
        /// <summary>
        /// Snapshot taken by each initData call. Cancel sends its bytes 11 and 13 back to the
        /// device, so it restores the state of the last profile load, which is not always the state
        /// when the dialog opened.
        /// </summary>
        byte[] RawData;
        /// <summary>
        /// Last mouse position relative to the window, stored by Window_MouseMove. It starts at
        /// (0,0), so a press before any move counts as inside the drag area.
        /// </summary>
        Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed to every LabelSet.BackGround call.
        /// </summary>
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));

        public LightOption(byte[] Profile)
        {
            InitializeComponent();
            this.PathUIString();
            // Runs after InitializeComponent because initData uses the named controls; the
            // handlers it triggers index Data, which initData assigns first.
            this.initData(Profile);
        }

        /// <summary>
        /// Makes profile P (0 to 4) the current one in the shared arrays ProfileData and
        /// ProfileName. The first time, it reads the profile from the device; after that it copies
        /// from the per-profile cache. Any other P changes nothing.
        /// </summary>
        void LoadProfileData(byte P)
        {
            switch (P)
            {
                case 0:
                    // A null cache means this profile has not been read yet; once the arrays are
                    // filled, later calls skip the device entirely.
                    if (EEPROMAddress.Profile1Data == null)
                    {
                        // Each byte is read with a SetFeature that carries the address and a
                        // GetFeature whose byte 2 holds the value. The address is packed low byte
                        // first: 0x3B00 % 256 = 0x00 and 0x3B00 / 256 = 0x3B.
                        int Address = 0x3B00;
                        Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address) % 256), 0x00, Convert.ToByte((Address) / 256) }, Define.MouseDevice, 9);
                        byte[] Datas = Functions.GetFeature(0, Define.MouseDevice, 9);
                        // The byte at the name block's base address is stored in both P1L and PL.
                        EEPROMAddress.P1L = Datas[2];
                        EEPROMAddress.PL = Datas[2];
                        byte[] Name = new byte[9];

                        // Reads the 46 bytes after the base address, 0x3B01 to 0x3B2E, into name
                        // slots 0 to 45.
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[i - 1] = Name[2];
                            EEPROMAddress.Profile1Name[i - 1] = Name[2];
                        }

                        // The data block sits at its own address, separate from the name block.
                        Address = 0x100;
                        // Sized to match ProfileData, but only its first 0x46 (70) bytes are
                        // filled below.
                        EEPROMAddress.Profile1Data = new byte[EEPROMAddress.ProfileData.Length];
                        // Reads 70 bytes, 0x100 to 0x145 (low byte 0x45, high 0x01 for the last),
                        // into both the shared array and the cache. A first load therefore takes 1
                        // + 46 + 70 = 117 round trips to the device.
                        for (int i = 0; i < 0x46; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Name[2];
                            EEPROMAddress.Profile1Data[i] = Name[2];
                        }
                    }
                    else
                    {
                        // Cached path: copies the whole stored profile back into the shared arrays
                        // without any device traffic.
                        for (int i = 0; EEPROMAddress.Profile1Data.Length > i; i++)
                        {
                            EEPROMAddress.ProfileData[i] = EEPROMAddress.Profile1Data[i];
                        }
                        for (int i = 0; EEPROMAddress.Profile1Name.Length > i; i++)
                        {
                            EEPROMAddress.ProfileName[i] = EEPROMAddress.Profile1Name[i];
                        }
                    }
                    break;
                // Profile index 1 uses the same steps with name base 0x3B40, data base 0x150, and
                // the Profile2 arrays.
                case 1:
                    if (EEPROMAddress.Profile2Data == null)
                    {
                        int Address = 0x3B40;
                        Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address) % 256), 0x00, Convert.ToByte((Address) / 256) }, Define.MouseDevice, 9);
                        byte[] Datas = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROMAddress.P2L = Datas[2];
                        EEPROMAddress.PL = Datas[2];
                        byte[] Name = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[i - 1] = Name[2];
                            EEPROMAddress.Profile2Name[i - 1] = Name[2];
                        }
                        Address = 0x150;
                        EEPROMAddress.Profile2Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 0x46; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Name[2];
                            EEPROMAddress.Profile2Data[i] = Name[2];
                        }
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
                    }
                    break;
                // Profile index 2: name base 0x3B80, data base 0x1A0.
                case 2:
                    if (EEPROMAddress.Profile3Data == null)
                    {
                        int Address = 0x3B80;
                        Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address) % 256), 0x00, Convert.ToByte((Address) / 256) }, Define.MouseDevice, 9);
                        byte[] Datas = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROMAddress.P3L = Datas[2];
                        EEPROMAddress.PL = Datas[2];
                        byte[] Name = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256)  }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[i - 1] = Name[2];
                            EEPROMAddress.Profile3Name[i - 1] = Name[2];
                        }
                        Address = 0x1A0;
                        EEPROMAddress.Profile3Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 0x46; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Name[2];
                            EEPROMAddress.Profile3Data[i] = Name[2];
                        }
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
                    }
                    break;
                // Profile index 3: name base 0x3BC0, data base 0x200.
                case 3:
                    if (EEPROMAddress.Profile4Data == null)
                    {
                        int Address = 0x3BC0;
                        Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address) % 256), 0x00, Convert.ToByte((Address) / 256) }, Define.MouseDevice, 9);
                        byte[] Datas = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROMAddress.P4L = Datas[2];
                        EEPROMAddress.PL = Datas[2];
                        byte[] Name = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[i - 1] = Name[2];
                            EEPROMAddress.Profile4Name[i - 1] = Name[2];
                        }
                        Address = 0x200;
                        EEPROMAddress.Profile4Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 0x46; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Name[2];
                            EEPROMAddress.Profile4Data[i] = Name[2];
                        }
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
                    }
                    break;
                // Profile index 4: name base 0x3C00, data base 0x250.
                case 4:
                    if (EEPROMAddress.Profile5Data == null)
                    {
                        int Address = 0x3C00;
                        Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address) % 256), 0x00, Convert.ToByte((Address) / 256) }, Define.MouseDevice, 9);
                        byte[] Datas = Functions.GetFeature(0, Define.MouseDevice, 9);
                        EEPROMAddress.P5L = Datas[2];
                        EEPROMAddress.PL = Datas[2];
                        byte[] Name = new byte[9];
                        for (int i = 1; i < 47; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileName[i - 1] = Name[2];
                            EEPROMAddress.Profile5Name[i - 1] = Name[2];
                        }
                        Address = 0x250;
                        EEPROMAddress.Profile5Data = new byte[EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 0x46; i++)
                        {
                            Functions.SetFeature(new byte[] { 0, 0xdf, Convert.ToByte((Address + i) % 256), 0x00, Convert.ToByte((Address + i) / 256) }, Define.MouseDevice, 9);
                            Name = Functions.GetFeature(0, Define.MouseDevice, 9);
                            EEPROMAddress.ProfileData[i] = Name[2];
                            EEPROMAddress.Profile5Data[i] = Name[2];
                        }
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
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Copies Profile into fresh Data and RawData arrays, then sets the two check boxes from
        /// its bytes. Profile must have at least 14 bytes, because indexes 11 and 13 are read.
        /// </summary>
        void initData(byte[] Profile)
        {
            Data = new byte[Profile.Length];
            RawData = new byte[Profile.Length];
            for (int i = 0; Data.Length > i; i++)
            {
                Data[i] = Profile[i];
                RawData[i] = Profile[i];
            }

            // Any nonzero value turns the box on. Assigning the opposite state first makes the
            // second assignment a real change, so WPF raises Checked or Unchecked even if the box
            // already had that state. A handler then sets the byte to its fixed value (0x20 or
            // 0x00) and sends it. The first assignment can also fire the opposite handler and send
            // its value first.
            if (Data[13] != 0)
            {
                LOGOB.IsChecked = false;
                LOGOB.IsChecked = true;
            }
            else
            {
                LOGOB.IsChecked = true;
                LOGOB.IsChecked = false;
            }
            // Same forced toggle for the wheel box, using byte 11.
            if (Data[11] != 0)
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
        /// Window hook that lets the dialog follow a profile change reported by the mouse while it
        /// is open. It always returns zero and never sets handled, so the message still reaches
        /// other handlers.
        /// </summary>
        IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam,
          ref bool handled)
        {
            // 0xFF is the Win32 WM_INPUT message, which arrives because Window_Loaded registered
            // this window for raw input.
            if (Msg == 0xFF)
            {
                ArrayList[] RawInputData = Functions.GetRawData(lParam);

                // 0x20000007 is RIDI_DEVICENAME. The first call, with a zero buffer, only fills
                // pcbSize; the second call writes the name into a buffer of that size.
                uint pcbSize = 0;
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)RawInputData[0][2], 0x20000007u, IntPtr.Zero, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                RawHIDInput.GetRawInputDeviceInfo((IntPtr)RawInputData[0][2], 0x20000007u, pData, ref pcbSize);
                string DevName = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // Upper-cased so that the ID match below does not depend on case.
                DevName = DevName.ToUpper();

                // Only input from a device whose name contains both of these IDs is handled; all
                // other input is ignored.
                if (DevName.Contains("PID_1006") && DevName.Contains("VID_264A"))
                {
                    int MouseUsage = Convert.ToInt32(RawInputData[0][1]);
                    // Continues only when element 1 of the first entry from Functions.GetRawData
                    // converts to 2.
                    if (MouseUsage == 2)
                    {
                        // X10 writes the value as at least ten upper-case hex digits, padded with
                        // zeros on the left.
                        String hexOutput = String.Format("{0:X10}", RawInputData[3][0]);
                        // The last four digits pick out the profile report. For a value written as
                        // 00003001A4, this test passes, and index 4 is '3'.
                        if (hexOutput.Length > 4 && hexOutput.Substring(hexOutput.Length - 4, 4) == "01A4")
                        {
                            // Shows the wait cursor, since a first load can take 117 device round
                            // trips.
                            Mouse.OverrideCursor = Cursors.Wait;
                            // Reads one hex digit, so the result is 0 to 15. LoadProfileData only
                            // acts on 0 to 4, and initData runs either way.
                            byte data = Convert.ToByte(hexOutput.Substring(4, 1), 16);

                            // NowProfile is set before loading because OK later uses it to pick
                            // which cache array to write.
                            Define.NowProfile = data;
                            this.LoadProfileData(data);
                            // Rebuilds Data, RawData and both check boxes from the newly loaded
                            // profile. The handlers send the new state to the device.
                            this.initData(EEPROM.EEPROMAddress.ProfileData);

                            Mouse.OverrideCursor = Cursors.Arrow;
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// MouseDown
        /// </summary>
        private void OK_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press as handled so it does not bubble further to ancestor handlers that
            // ignore handled events.
            e.Handled = true;
        }

        /// <summary>
        /// MouseEnter
        /// </summary>
        private void OK_MouseEnter(object sender, MouseEventArgs e)
        {
            // The sender must be a Label, or the cast throws. A Label named anything other than OK
            // or CANCEL is left unchanged.
            Label temp = (Label)sender;
            if (temp.Name == "OK")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
            }
            else if (temp.Name == "CANCEL")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
            }
        }

        /// <summary>
        /// MouseLeave
        /// </summary>
        private void OK_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the OFF image that the MouseEnter handler replaced.
            Label temp = (Label)sender;
            if (temp.Name == "OK")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
            }
            else if (temp.Name == "CANCEL")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
            }
        }

        /// <summary>
        /// LeftButtonUp
        /// </summary>
        private void OK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // OK commits Data and closes the dialog with true. CANCEL returns the device to the
            // RawData values and closes with false. Setting DialogResult only works when the
            // window was opened with ShowDialog.
            Label temp = (Label)sender;
            if (temp.Name == "OK")//確定
            {

                // Copies Data into ProfileData and into the cache array for NowProfile. That cache
                // must already exist (LoadProfileData creates it) and be at least as long as Data.
                // When NowProfile is outside 0 to 4, only ProfileData is updated.
                for (int i = 0; Data.Length > i; i++)
                {
                    EEPROMAddress.ProfileData[i] = Data[i];
                    switch (Define.NowProfile)
                    {
                        case 0:
                            EEPROMAddress.Profile1Data[i] = Data[i];
                            break;
                        case 1:
                            EEPROMAddress.Profile2Data[i] = Data[i];
                            break;
                        case 2:
                            EEPROMAddress.Profile3Data[i] = Data[i];
                            break;
                        case 3:
                            EEPROMAddress.Profile4Data[i] = Data[i];
                            break;
                        case 4:
                            EEPROMAddress.Profile5Data[i] = Data[i];
                            break;
                        default: break;
                    }
                }
                this.DialogResult = true;
            }
            else if (temp.Name == "CANCEL")//取消
            {
                // Same report format as the check box handlers. The fifth byte, 0x0b (11) or 0x0d
                // (13), matches the Data index whose value follows it.
                Functions.SetFeature(new byte[] { 0, 0xc4, 15, 0x00, 0x0b, RawData[11] }, Define.MouseDevice, 9);
                Functions.SetFeature(new byte[] { 0, 0xc4, 15, 0x00, 0x0d, RawData[13] }, Define.MouseDevice, 9);
                // Sent after the values, just as each check box handler sends it after its own
                // change.
                Functions.SetFeature(new byte[] { 0, 0xc4, 3, 3, 3 }, Define.MouseDevice, 9);
                this.DialogResult = false;
            }         
        }        

        /// <summary>
        /// 可拖曳式Form
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        { 
            try
            {
                // Drags only when the last recorded pointer position is in the 359 by 33 strip at
                // the top left, so presses elsewhere do not move the window.
                if (WindowMouseXY.X < 359 && WindowMouseXY.Y < 33)
                {
                    // DragMove throws InvalidOperationException when the left button is no longer
                    // down; the catch below ignores that case.
                    this.DragMove();
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// 可拖曳式Form(明定滑鼠位於可拖曳區域亦能拖曳)
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
           // Keeps WindowMouseXY current so Window_MouseLeftButtonDown can test whether the
           // pointer is in the drag area.
           WindowMouseXY = Mouse.GetPosition(this);
        }
        #region CheckBox
        /// <summary>
        /// MouseEnter
        /// </summary>
        private void WheelB_MouseEnter(object sender, MouseEventArgs e)
        {
            // Shows the wheel guide line over LinkI while the pointer is on the wheel box;
            // MouseLeave clears it.
            LabelSet.BackGround(LinkI, new Uri("pack://application:,,,/Resources/BLACKV2/V2WheelLine.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// MouseLeave
        /// </summary>
        private void WheelB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkI.Background = null;
        }

        
        /// <summary>
        /// MouseEnter
        /// </summary>
        private void LOGOB_MouseEnter(object sender, MouseEventArgs e)
        {
            // Logo version of the hover guide, shown on LinkII.
            LabelSet.BackGround(LinkII, new Uri("pack://application:,,,/Resources/BLACKV2/V2LogoLine.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// MouseLeave
        /// </summary>
        private void LOGOB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkII.Background = null;
        }

        /// <summary>
        /// 打勾
        /// </summary>        
        private void LOGOB_Checked(object sender, RoutedEventArgs e)
        {
            // Handles both boxes, chosen by control name. WheelB writes 0x10 to byte 11 and LOGOB
            // writes 0x20 to byte 13. Each new value is sent to the device as soon as it is set.
            if (((CheckBox)sender).Name == "WheelB")
            {
                ((CheckBox)sender).Content = MainPage.Language.Text210; //"開啟";
                Data[11] = 0x10;
                Functions.SetFeature(new byte[] { 0, 0xc4, 15, 0x00, 0x0b, Data[11] }, Define.MouseDevice, 9);
                // Only the Checked handler clears the zone's background; Unchecked leaves it
                // unchanged.
                Wheel.Background = null;
            }
            else if (((CheckBox)sender).Name == "LOGOB")
            {
                ((CheckBox)sender).Content = MainPage.Language.Text210; //"開啟";
                Data[13] = 0x20;
                Functions.SetFeature(new byte[] { 0, 0xc4, 15, 0x00, 0x0d, Data[13] }, Define.MouseDevice, 9);
                Logo.Background = null;
            }
            // Sent for every sender, including one whose name matched neither box.
            Functions.SetFeature(new byte[] { 0, 0xc4, 3, 3, 3 }, Define.MouseDevice, 9);
        }

        /// <summary>
        /// 取消打勾
        /// </summary>
        private void LOGOB_Unchecked(object sender, RoutedEventArgs e)
        {
            // Writes 0x00 to the same byte and register that the Checked handler uses for that
            // box. No background is changed here.
            if (((CheckBox)sender).Name == "WheelB")
            {
                ((CheckBox)sender).Content = MainPage.Language.Text209; //"關閉";
                Data[11] = 0x00;
                Functions.SetFeature(new byte[] { 0, 0xc4, 15, 0x00, 0x0b, Data[11] }, Define.MouseDevice, 9);
            }
            else if (((CheckBox)sender).Name == "LOGOB")
            {
                ((CheckBox)sender).Content = MainPage.Language.Text209; //"關閉";
                Data[13] = 0x00;
                Functions.SetFeature(new byte[] { 0, 0xc4, 15, 0x00, 0x0d, Data[13] }, Define.MouseDevice, 9);
            }
            Functions.SetFeature(new byte[] { 0, 0xc4, 3, 3, 3 }, Define.MouseDevice, 9);
        }
        #endregion

        /// <summary>
        /// Runs on Loaded, when the window has a native handle that WPF has wrapped in an
        /// HwndSource. Before that point, FromHwnd would have nothing to hook.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr MainhWnd = new WindowInteropHelper(this).Handle;
            HwndSource source = HwndSource.FromHwnd(MainhWnd);
            // Adds the hook before registering for raw input, so WndProc is already in place when
            // input messages begin.
            source.AddHook(new HwndSourceHook(WndProc));
            Functions.RegRawInput(MainhWnd);
        }
    }
}
