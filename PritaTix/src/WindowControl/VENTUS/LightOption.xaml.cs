/*
 * Shows a dialog that switches three mouse lighting zones on and off. Each zone is one byte at
 * offset 0x0B, 0x0C or 0x0D of a profile copy, and every change is sent to the device straight
 * away. The constructor copies the profile into a working buffer and a snapshot. It then sets each
 * checkbox, which makes the Checked or Unchecked handler write the byte. OK commits the working
 * buffer to the shared profile arrays. Cancel sends the snapshot bytes back to the device. A
 * raw-input hook reloads the dialog when the device reports a profile switch.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace PritaTix.WindowControl.VENTUS
{
    public partial class LightOption
    {
        #region "UIString"
        /// <summary>
        /// Fills the captions and tooltips from the current language table. WheelB and LOGOB share
        /// the same tooltip text.
        /// </summary>
        private void PathUIString()
        {
            LO.Content = MainPage.Language.Text167;
            CANCEL.Content = MainPage.Language.Text161;
            CANCEL.ToolTip = MainPage.Language.Text161;
            OK.Content = MainPage.Language.Text067;
            OK.ToolTip = MainPage.Language.Text067;
            WheelB.ToolTip = MainPage.Language.Text096;
            LOGOB.ToolTip = MainPage.Language.Text096;
        }

        #endregion
        #region "宣告區"

        /// <summary>
        /// Last pointer position relative to the window, updated on every mouse move. It stays
        /// (0,0) until the first move, so a press before any move still counts as inside the drag
        /// strip.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed to every LabelSet.BackGround call in this dialog.
        /// </summary>
        private readonly SolidColorBrush _color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Working copy of the profile. The checkbox handlers change it and OK copies it into the
        /// shared profile arrays.
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// Snapshot of the profile as it was passed in. Only Cancel reads it, to send the three
        /// original lighting bytes back to the device.
        /// </summary>
        private byte[] _rawData;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because PathUIString and InitData use the named
        /// controls. InitData already sends lighting writes to the device while the constructor
        /// runs.
        /// </summary>
        public LightOption(byte[] profile)
        {
            InitializeComponent();
            PathUIString();
            InitData(profile);
        }

        /// <summary>
        /// Fills the shared ProfileData and ProfileName for profile p (0 to 4). On first use it
        /// reads the profile from the device and caches it; later it copies from that cache. Any
        /// other value of p changes nothing.
        /// </summary>
        private void LoadProfileData(byte p)
        {
            switch (p)
            {
                case 0:
                    // A null cache means this profile was never read, so the bytes are fetched one
                    // address at a time. Each fetch is a SetFeature that sends the address, then a
                    // GetFeature whose byte at index 2 holds the value.
                    if (EEPROM.EEPROMAddress.Profile1Data == null)
                    {
                        var iAct = 15104;
                        // The address is split into a low byte and a high byte. For 15104 that
                        // gives 15104 % 256 = 0 and 15104 / 256 = 59, and the 0x0 sits between
                        // them in the request.
                        MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(iAct % 0X100), 0X0, (byte)(iAct / 0X100) }, MainPage.Define.MouseDevice, 9);
                        var bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                        // The byte at the block's first address goes into both the per-profile
                        // field and the shared PL.
                        EEPROM.EEPROMAddress.P1L = bData[2];
                        EEPROM.EEPROMAddress.PL = bData[2];
                        bData = new byte[9];
                        // Reads the next 46 addresses (iAct+1 to iAct+46) into name positions 0 to
                        // 45. For example, i = 1 reads address 15105, which splits into low 1 and
                        // high 59.
                        for (var i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = bData[2];
                            EEPROM.EEPROMAddress.Profile1Name[i - 1] = bData[2];
                        }
                        // The settings block is read from a separate address range, 70 consecutive
                        // bytes starting at 256 (low 0, high 1).
                        iAct = 256;
                        // The cache takes the length of ProfileData but only its first 70 entries
                        // are filled here. Any later entries stay zero.
                        EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (var i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = bData[2];
                            EEPROM.EEPROMAddress.Profile1Data[i] = bData[2];
                        }
                    }
                    else
                    {
                        // On later calls no device traffic happens: the cached data and name are
                        // copied back into the shared working arrays.
                        for (var i = 0; EEPROM.EEPROMAddress.Profile1Data.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile1Data[i];

                        for (var i = 0; EEPROM.EEPROMAddress.Profile1Name.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile1Name[i];

                    }
                    break;

                // Cases 1 to 4 repeat case 0 with their own name block (15168, 15232, 15296,
                // 15360), settings block (336, 416, 512, 592) and cache fields.
                case 1:
                    if (EEPROM.EEPROMAddress.Profile2Data == null)
                    {
                        int iAct = 15168;
                        MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(iAct % 0X100), 0X0, (byte)(iAct / 0X100) }, MainPage.Define.MouseDevice, 9);
                        var bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P2L = bData[2];
                        EEPROM.EEPROMAddress.PL = bData[2];
                        bData = new byte[9];
                        for (var i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = bData[2];
                            EEPROM.EEPROMAddress.Profile2Name[i - 1] = bData[2];
                        }
                        iAct = 336;
                        EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (var i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = bData[2];
                            EEPROM.EEPROMAddress.Profile2Data[i] = bData[2];
                        }
                    }
                    else
                    {
                        for (var i = 0; EEPROM.EEPROMAddress.Profile2Data.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile2Data[i];

                        for (var i = 0; EEPROM.EEPROMAddress.Profile2Name.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile2Name[i];
                    }
                    break;

                case 2:
                    if (EEPROM.EEPROMAddress.Profile3Data == null)
                    {
                        int iAct = 15232;
                        MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(iAct % 0X100), 0X0, (byte)(iAct / 0X100) }, MainPage.Define.MouseDevice, 9);
                        var bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P3L = bData[2];
                        EEPROM.EEPROMAddress.PL = bData[2];
                        bData = new byte[9];
                        for (var i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = bData[2];
                            EEPROM.EEPROMAddress.Profile3Name[i - 1] = bData[2];
                        }
                        iAct = 416;
                        EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (int i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = bData[2];
                            EEPROM.EEPROMAddress.Profile3Data[i] = bData[2];
                        }
                    }
                    else
                    {
                        for (var i = 0; EEPROM.EEPROMAddress.Profile3Data.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile3Data[i];

                        for (var i = 0; EEPROM.EEPROMAddress.Profile3Name.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile3Name[i];
                    }
                    break;

                case 3:
                    if (EEPROM.EEPROMAddress.Profile4Data == null)
                    {
                        int iAct = 15296;
                        MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(iAct % 0X100), 0X0, (byte)(iAct / 0X100) }, MainPage.Define.MouseDevice, 9);
                        var bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P4L = bData[2];
                        EEPROM.EEPROMAddress.PL = bData[2];
                        bData = new byte[9];
                        for (var i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = bData[2];
                            EEPROM.EEPROMAddress.Profile4Name[i - 1] = bData[2];
                        }
                        iAct = 512;
                        EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (var i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = bData[2];
                            EEPROM.EEPROMAddress.Profile4Data[i] = bData[2];
                        }
                    }
                    else
                    {
                        for (var i = 0; EEPROM.EEPROMAddress.Profile4Data.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile4Data[i];

                        for (var i = 0; EEPROM.EEPROMAddress.Profile4Name.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile4Name[i];
                    }
                    break;

                case 4:
                    if (EEPROM.EEPROMAddress.Profile5Data == null)
                    {
                        int iAct = 15360;
                        MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)(iAct % 0X100), 0X0, (byte)(iAct / 0X100) }, MainPage.Define.MouseDevice, 9);
                        var bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                        EEPROM.EEPROMAddress.P5L = bData[2];
                        EEPROM.EEPROMAddress.PL = bData[2];
                        bData = new byte[9];
                        for (var i = 1; i < 47; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileName[i - 1] = bData[2];
                            EEPROM.EEPROMAddress.Profile5Name[i - 1] = bData[2];
                        }
                        iAct = 592;
                        EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
                        for (var i = 0; i < 70; i++)
                        {
                            MainPage.Functions.SetFeature(new byte[] { 0, 0xDF, (byte)((iAct + i) % 0X100), 0X0, (byte)((iAct + i) / 0X100) }, MainPage.Define.MouseDevice, 9);
                            bData = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
                            EEPROM.EEPROMAddress.ProfileData[i] = bData[2];
                            EEPROM.EEPROMAddress.Profile5Data[i] = bData[2];
                        }
                    }
                    else
                    {
                        for (var i = 0; EEPROM.EEPROMAddress.Profile5Data.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileData[i] = EEPROM.EEPROMAddress.Profile5Data[i];

                        for (var i = 0; EEPROM.EEPROMAddress.Profile5Name.Length > i; i++)
                            EEPROM.EEPROMAddress.ProfileName[i] = EEPROM.EEPROMAddress.Profile5Name[i];
                    }
                    break;
            }
        }

        /// <summary>
        /// Both buffers take the profile's length, and the loop copies each byte, so later edits
        /// never change the caller's array. The profile must be at least 0x0E bytes long for the
        /// offsets below.
        /// </summary>
        private void InitData(byte[] profile)
        {
            _data = new byte[profile.Length];
            _rawData = new byte[profile.Length];
            for (var i = 0; _data.Length > i; i++)
            {
                _data[i] = profile[i];
                _rawData[i] = profile[i];
            }
            // Setting the opposite state first makes sure the final assignment fires Checked or
            // Unchecked even when the box already holds that state. That handler then writes the
            // byte and updates the image. Side effect: a nonzero byte ends as the handler's fixed
            // value, so 0x05 at 0x0B becomes 0x20, and a zero byte stays 0x00. The device also
            // receives the intermediate write.
            if (_data[0x0B] == 0X00)
            {
                LOGOB.IsChecked = true;
                LOGOB.IsChecked = false;
            }
            else
            {
                LOGOB.IsChecked = false;
                LOGOB.IsChecked = true;
            }
            // The same forced toggle is applied to the wheel zone, offset 0x0D.
            if (_data[0x0D] == 0X00)
            {
                WheelB.IsChecked = true;
                WheelB.IsChecked = false;
            }
            else
            {
                WheelB.IsChecked = false;
                WheelB.IsChecked = true;
            }
            // The same forced toggle is applied to the left zone, offset 0x0C.
            if (_data[0x0C] == 0X00)
            {
                LeftB.IsChecked = true;
                LeftB.IsChecked = false;
            }
            else
            {
                LeftB.IsChecked = false;
                LeftB.IsChecked = true;
            }
        }

        #region "HID WndProc"

        /// <summary>
        /// Window hook that watches raw input for the expected device. When the device reports a
        /// profile change it loads that profile and rebuilds the checkboxes from it.
        /// </summary>
        private IntPtr WndProc(System.IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Check HID
            if (msg == 0X00FF)
            {
                // 0x00FF is WM_INPUT. GetRawData turns lParam into the arrays read below, and
                // rawData[0][2] is used as the device handle.
                ArrayList[] rawData = MainPage.Functions.GetRawData(lParam);

                uint pcbSize = 0;
                // Standard two-call pattern: the first call with a null buffer only returns the
                // size, then a buffer of that size is allocated and filled.
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)rawData[0][2], 0x20000007u, System.IntPtr.Zero, ref pcbSize);
                IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)rawData[0][2], 0x20000007u, pData, ref pcbSize);
                string DeviceName = Marshal.PtrToStringAnsi(pData);
                Marshal.FreeHGlobal(pData);
                // The name is uppercased so the PID and VID checks below match whatever case the
                // system returns.
                DeviceName = DeviceName.ToUpper();

                if (DeviceName.Contains("PID_1004") && DeviceName.Contains("VID_264A"))
                {
                    // Only input whose value at rawData[0][1] equals 2 is examined.
                    var iMouseHandleIndex = Convert.ToInt32(rawData[0][1]);
                    if (iMouseHandleIndex == 2)
                    {
                        // Formats the value as at least 10 hex digits, zero-padded. For example,
                        // "00002001A4" ends in "01A4", and its character at index 4 is '2', so
                        // profile index 2 (the third profile) is loaded.
                        var sTemp2 = $"{rawData[3][0]:X10}";
                        if (sTemp2.Length > 4)
                        {
                            // Only reports ending in "01A4" are handled. The single hex digit
                            // picked out below gives a value from 0 to 15.
                            if (sTemp2.Substring(sTemp2.Length - 4, 4) == "01A4")
                            {
                                Mouse.OverrideCursor = Cursors.Wait;

                                //Change Profile
                                var bTemp = Convert.ToByte((sTemp2.Substring(4, 1)), 16);
                                // NowProfile is set before loading, because OK later uses it to
                                // choose which cache to update. Digits 5 to 15 load nothing, so
                                // InitData reloads whatever ProfileData already holds.
                                MainPage.Define.NowProfile = bTemp;
                                LoadProfileData(bTemp);
                                // InitData resets both _data and _rawData to the newly loaded
                                // profile, so Cancel from here on restores the new profile's
                                // bytes.
                                InitData(EEPROM.EEPROMAddress.ProfileData);

                                Mouse.OverrideCursor = Cursors.Arrow;
                            }
                        }
                    }
                }
            }
            // handled is never set, so every message still reaches the window's normal processing.
            return System.IntPtr.Zero;
        }

        #endregion

        // ReSharper disable once InconsistentNaming
        private void OK_MouseDown(object sender, MouseButtonEventArgs e) => e.Handled = true;

        /// <summary>
        /// Swaps in the highlighted button image for the OK and CANCEL labels. Any other label name
        /// does nothing.
        /// </summary>
        private void OK_MouseEnter(object sender, MouseEventArgs e)
        {
            var lab = (Label)sender;
            switch (lab.Name)
            {
                case "OK":
                    MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), _color1);
                    break;
                case "CANCEL":
                    MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), _color1);
                    break;
            }
        }

        // ReSharper disable once InconsistentNaming
        private void OK_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the unhighlighted image when the pointer leaves OK or CANCEL.
            var lab = (Label)sender;
            switch (lab.Name)
            {
                case "OK":
                    MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), _color1);
                    break;
                case "CANCEL":
                    MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), _color1);
                    break;
            }
        }

        // ReSharper disable once InconsistentNaming
        private void OK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Dispatches on the label's name: OK commits the edits and Cancel reverts the device.
            var lab = (Label)sender;
            switch (lab.Name)
            {
                case "OK":
                    // Every byte of _data is copied into the shared ProfileData and into the cache
                    // picked by NowProfile. That cache must already exist, which LoadProfileData
                    // or an earlier load provides. A NowProfile outside 0 to 4 updates only
                    // ProfileData.
                    for (int i = 0; _data.Length > i; i++)
                    {
                        EEPROM.EEPROMAddress.ProfileData[i] = _data[i];
                        switch (MainPage.Define.NowProfile)
                        {
                            case 0:
                                EEPROM.EEPROMAddress.Profile1Data[i] = _data[i];
                                break;

                            case 1:
                                EEPROM.EEPROMAddress.Profile2Data[i] = _data[i];
                                break;

                            case 2:
                                EEPROM.EEPROMAddress.Profile3Data[i] = _data[i];
                                break;

                            case 3:
                                EEPROM.EEPROMAddress.Profile4Data[i] = _data[i];
                                break;

                            case 4:
                                EEPROM.EEPROMAddress.Profile5Data[i] = _data[i];
                                break;
                        }
                    }
                    // Setting DialogResult closes the dialog and gives true to the caller of
                    // ShowDialog.
                    DialogResult = true;

                    break;
                case "CANCEL":
                    // The handlers already sent each change to the device, so Cancel writes the
                    // three original bytes back from the snapshot. The shared arrays are left
                    // untouched.
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0B, _rawData[0x0B] }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0C, _rawData[0x0C] }, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0D, _rawData[0x0D] }, MainPage.Define.MouseDevice, 9);
                    // The same trailing request the checkbox handlers send after each lighting
                    // write also follows the restore here.
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x03, 0x03, 0x03 }, MainPage.Define.MouseDevice, 9);
                    DialogResult = false;

                    break;
            }
        }

        /// <summary>
        /// Starts a window drag only when the last recorded pointer position is in the top strip, x
        /// &lt; 359 and y &lt; 33. DragMove throws InvalidOperationException when the left button
        /// is no longer down, and that case is ignored.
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
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Keeps WindowMouseXY current for the drag check in Window_MouseLeftButtonDown.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e) => WindowMouseXY = Mouse.GetPosition(this);

        /// <summary>
        /// While the pointer is over a zone checkbox, LinkI shows that zone's line image. Each
        /// MouseLeave clears it.
        /// </summary>
        private void WheelB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(LinkI, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionWheelLine.png", UriKind.Absolute), _color1);
        }

        /// <summary>
        /// Clears the line image shown by WheelB_MouseEnter.
        /// </summary>
        private void WheelB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkI.Background = null;
        }

        private void LOGOB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(LinkI, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionLOGOLine.png", UriKind.Absolute), _color1);
        }

        private void LOGOB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkI.Background = null;
        }

        private void LeftB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(LinkI, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionLeftLine.png", UriKind.Absolute), _color1);
        }

        private void LeftB_MouseLeave(object sender, MouseEventArgs e)
        {
            LinkI.Background = null;
        }

        /// <summary>
        /// Shared Checked handler for the three zone checkboxes. It sets the caption, stores the
        /// zone's "on" value in _data, sends that byte to the device and shows the zone's ON image.
        /// Wheel and Left store 0x10; the logo stores 0x20.
        /// </summary>
        private void LOGOB_Checked(object sender, RoutedEventArgs e)
        {
            switch (((CheckBox)sender).Name)
            {
                case "WheelB":
                    ((CheckBox)sender).Content = MainPage.Language.Text210;
                    // The request carries the offset (0x0D) and the new value, so the device is
                    // updated before OK is pressed.
                    _data[0x0D] = 0x10;
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0D, _data[0x0D] }, MainPage.Define.MouseDevice, 9);
                    MainPage.LabelSet.BackGround(Wheel, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionWheelON.png", UriKind.Absolute), _color1);
                    break;
                case "LOGOB":
                    ((CheckBox)sender).Content = MainPage.Language.Text210;
                    _data[0x0B] = 0x20;
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0B, _data[0x0B] }, MainPage.Define.MouseDevice, 9);
                    MainPage.LabelSet.BackGround(Logo, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionLOGOON.png", UriKind.Absolute), _color1);
                    break;
                case "LeftB":
                    ((CheckBox)sender).Content = MainPage.Language.Text210;
                    _data[0x0C] = 0x10;
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0C, _data[0x0C] }, MainPage.Define.MouseDevice, 9);
                    MainPage.LabelSet.BackGround(Left, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionLeftON.png", UriKind.Absolute), _color1);
                    break;
            }
            // Sent after the zone write for any sender. An unknown sender name therefore still
            // sends this request.
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x03, 0x03, 0x03 }, MainPage.Define.MouseDevice, 9);
        }

        /// <summary>
        /// Shared Unchecked handler: sets the other caption, stores 0x00 at the zone's offset,
        /// sends it to the device and clears the zone's image.
        /// </summary>
        private void LOGOB_Unchecked(object sender, RoutedEventArgs e)
        {
            switch (((CheckBox)sender).Name)
            {
                case "WheelB":
                    ((CheckBox)sender).Content = MainPage.Language.Text209;
                    // A zero value at the offset is what InitData treats as "off" when it sets the
                    // checkbox.
                    _data[0x0D] = 0x00;
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0D, _data[0x0D] }, MainPage.Define.MouseDevice, 9);
                    Wheel.Background = null;
                    break;
                case "LOGOB":
                    ((CheckBox)sender).Content = MainPage.Language.Text209;
                    _data[0x0B] = 0x00;
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0B, _data[0x0B] }, MainPage.Define.MouseDevice, 9);
                    MainPage.LabelSet.BackGround(Logo, new Uri("pack://application:,,,/Resources/VENTUS/LightOptionLOGOON.png", UriKind.Absolute), _color1);
                    Logo.Background = null;
                    break;
                case "LeftB":
                    ((CheckBox)sender).Content = MainPage.Language.Text209;
                    _data[0x0C] = 0x00;
                    MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x0F, 0x00, 0x0C, _data[0x0C] }, MainPage.Define.MouseDevice, 9);
                    Left.Background = null;
                    break;
            }
            MainPage.Functions.SetFeature(new byte[] { 0, 0xC4, 0x03, 0x03, 0x03 }, MainPage.Define.MouseDevice, 9);
        }

        /// <summary>
        /// The hook is added on Loaded because the window handle used here only exists once the
        /// window has been created.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            // Routes this window's messages through WndProc, so WM_INPUT reaches the
            // profile-switch check.
            HwndSource.FromHwnd(hwnd).AddHook(WndProc);
            // Registers this window for raw input. Without it no WM_INPUT messages arrive and
            // profile switches from the device are never seen.
            MainPage.Functions.RegRawInput(hwnd);
        }
    }
}
