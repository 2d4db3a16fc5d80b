/*
 * Runs a firmware update dialog that sends an embedded firmware image to the device in twelve
 * 2048-byte blocks over HID feature reports. After Start sends two reset-style feature reports,
 * UpdateFirmwareTimer sends one block per turn and GetCommandStatus reads back an acknowledgement.
 * The two timers hand off through the shared CheckCMDOK flag and the FwUpdateStatus counter, and a
 * rejected acknowledgement steps the counter back so the same block is sent again. Once the
 * counter passes the last block, a closing feature report is sent and the dialog closes with true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using MessageBox = System.Windows.MessageBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using System.Windows.Controls;

namespace PritaTix.WindowControl.FirmwareUpdate
{
    public partial class VENTUSX
    {
        private byte[] FWVersion;
        /// <summary>
        /// HIDDevice receives the firmware blocks; MouseDevice is polled for acknowledgements and
        /// gets the final report.
        /// </summary>
        private string HIDDevice = "";
        private string MouseDevice = "";

        /// <summary>
        /// Index of the next block to send, from 0 to 11; values 12 to 14 are finishing steps, and
        /// 14 means success.
        /// </summary>
        private byte FwUpdateStatus;
        private bool updateSuccess;

        private Point WindowMouseXY = new Point(0, 0);
        private readonly SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        private readonly DispatcherTimer UpdateFirmwareTimer = new DispatcherTimer();
        private readonly DispatcherTimer GetCommandStatus = new DispatcherTimer();
        private byte[] databuffer = new byte[6];
        private byte[] FWFILE = new byte[32768];

        /// <summary>
        /// True when UpdateFirmwareTimer may act; it is cleared after each block is sent and set
        /// again by GetCommandStatus once a reply is read.
        /// </summary>
        private bool CheckCMDOK = true;
        private byte C;

        public VENTUSX(string HIDPath, string MousePath, string Message)
        {
            InitializeComponent();
            MessageT.Text = Message;

            HIDDevice = HIDPath;
            MouseDevice = MousePath;
            // Half a second before the first block; the tick later shortens this to 1 ms, so each
            // block goes out as soon as the handshake allows.
            UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            UpdateFirmwareTimer.Tick += UpdateFirmwareTimer_Tick;
            // Acknowledgements are read every 1.5 seconds, which sets the real pace of one block
            // per reply.
            GetCommandStatus.Interval = new TimeSpan(0, 0, 0, 1, 500);
            GetCommandStatus.Tick += GetCommandStatus_Tick;
        }

        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 537)
            {
                int lwParam = wParam.ToInt32();
                // Counts message 537 with wParam 7 only after success; the second such message
                // closes the dialog with true.
                if (lwParam == 7 && FwUpdateStatus == 14)
                {
                    C += 1;
                    if (C == 2)
                    {
                        DialogResult = true;
                    }
                }
            }
            return new IntPtr(0);
        }

        #region System Function

        private void MouseDownHandle(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void MButtonEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonON.png", UriKind.Absolute), Color1);
        }

        private void MButtonLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonOFF.png", UriKind.Absolute), Color1);
        }

        #endregion System Function

        private void Start_Update_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {         
            // These two reports go to the shared MainPage.Define.MouseDevice, not to the paths
            // passed to this window.
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x05, 0, 0 }, MainPage.Define.MouseDevice, 9);
            MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x00, 0, 0 }, MainPage.Define.MouseDevice, 9);
            FWFILE = Properties.Resources.VENTUSXFW;
            FwUpdateStatus = 0x00;
            Progress.Value = 0;
            UpdateFirmwareTimer.Start();
            Start_Update.IsEnabled = false;
        }

        #region Window Button Function

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
            MainPage.Define.Top = Top;
            MainPage.Define.Left = Left;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 426 && WindowMouseXY.Y < 45)
                {
                    DragMove();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        #endregion Window Button Function

        #region Window Operation Function

        private void CloseB_MouseEnter(object sender, MouseEventArgs e)
        {
            if (((Label)sender).Name == "CloseB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseON.png", UriKind.Absolute), Color1);
            }
        }

        private void CloseB_MouseLeave(object sender, MouseEventArgs e)
        {
            if (((Label)sender).Name == "CloseB")
            {
                MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseOFF.png", UriKind.Absolute), Color1);
            }
        }

        private void CloseB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (updateSuccess == true)
            {
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
        }

        #endregion Window Operation Function

        #region Firmware Update Function

        private void UpdateFirmwareTimer_Tick(object sender, EventArgs e)
        {
            if (CheckCMDOK == true)
            {
                // A counter of 12 means every block was acknowledged: acknowledgement polling
                // stops and the counter steps to 13. The next tick steps it to 14, sends the final
                // report and closes.
                if (FwUpdateStatus >= 12)
                {
                    GetCommandStatus.Stop();
                    FwUpdateStatus = System.Convert.ToByte(FwUpdateStatus + 1);
                    if (FwUpdateStatus == 14)
                    {
                        updateSuccess = true;
                        UpdateFirmwareTimer.Stop();
                        MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x01 }, MouseDevice, 9);
                        DialogResult = true;
                    }
                }
                else
                {
                    // Progress counts the block about to be sent: block 0 shows 8.33 and block 11
                    // shows 100.
                    double g = (FwUpdateStatus + 1) / 12.0 * 100.0;
                    Progress.Value = g;
                    // Report layout: byte 0 is 0x0A, byte 1 is 0x10, byte 2 is the block index,
                    // byte 3 is the checksum, bytes 4 to 2051 hold the block data and byte 2052
                    // stays zero.
                    byte[] Mask = new byte[2053];
                    byte CheckXor = 0;
                    UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                    //FW=2048 Bytes
                    for (int i = 0 + (2048 * FwUpdateStatus); i < 2048 * (FwUpdateStatus + 1); i++)
                    {
                        // Block n copies FWFILE[2048n] through FWFILE[2048n+2047] into
                        // Mask[4..2051], so FWFILE must hold at least 24576 bytes.
                        Mask[i - (2048 * (FwUpdateStatus)) + 4] = FWFILE[i];
                    }
                    Mask[0] = 0x0A;
                    Mask[1] = 0x10;
                    Mask[2] = FwUpdateStatus;
                    Mask[3] = 0;
                    for (int i = 4; i < 2053; i++)
                    {
                        // CheckXor is a byte sum of bytes 4 to 2052 that wraps at 256, not an XOR.
                        CheckXor += Mask[i];
                    }

                    if (System.Convert.ToInt16(CheckXor) != 0)
                    {
                        // Storing 256 minus the sum makes the payload plus checksum total zero
                        // modulo 256; a sum of 0x30 stores 0xD0, and a zero sum keeps 0.
                        CheckXor = System.Convert.ToByte((byte)0xFF - CheckXor + 1);
                    }
                    Mask[3] = System.Convert.ToByte(CheckXor);
                    MainPage.Functions.SetFeature(Mask, (string)HIDDevice, 2053);
                    GetCommandStatus.Start();
                    // The counter moves ahead before the reply arrives; GetCommandStatus steps it
                    // back on a bad reply, and since it is at least 1 by then, the decrement
                    // cannot drop below 0.
                    FwUpdateStatus = System.Convert.ToByte(FwUpdateStatus + 1);
                    CheckCMDOK = false;
                }
            }
        }

        private void GetCommandStatus_Tick(object sender, EventArgs e)
        {
            if (CheckCMDOK == false)
            {
                byte[] RTBuffer = MainPage.Functions.GetFeature(0, (string)MouseDevice, 9);

                // Byte 1 equal to 176 acknowledges the block; any other value moves the counter
                // back one so the next tick sends the same block again.
                if (System.Convert.ToInt16(RTBuffer[1]) != 176)
                {
                    FwUpdateStatus = System.Convert.ToByte(FwUpdateStatus - 1);
                    CheckCMDOK = true;
                    return;
                }
                if (System.Convert.ToInt16(RTBuffer[1]) == 176)
                {
                    CheckCMDOK = true;
                }
            }
        }

        #endregion Firmware Update Function

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both timers stop so that no tick sends reports after the window closes.
            if (UpdateFirmwareTimer.IsEnabled || GetCommandStatus.IsEnabled)
            {
                UpdateFirmwareTimer.Stop();
                GetCommandStatus.Stop();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The hook is added once the window handle exists and stays for the window's lifetime.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);
        }
    }
}
