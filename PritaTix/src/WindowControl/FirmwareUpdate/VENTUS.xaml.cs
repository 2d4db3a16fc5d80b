/*
 * Drives a firmware update for one device from a borderless dialog window. Pressing the start
 * label loads the ISP library and binds its entry points, then loads the firmware file and hands
 * its bytes to the library to start flashing. A one-second timer then polls the library for status
 * and percent, moves the progress bar, and closes the dialog with true at 100 or with false on an
 * error status. The window also hooks Windows messages to count device-change notices once
 * progress is 100, and it deletes a file under the user's documents folder when it closes.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Runtime.InteropServices;

using MainPage;
using System.ComponentModel;
using Functions = MainPage.Functions;
using Define = MainPage.Define;
using LabelSet = MainPage.LabelSet;
using NativeMethods = MainPage.NativeMethods;
using UpdateFirmware = MainPage.UpdateFirmware;


namespace PritaTix.WindowControl.FirmwareUpdate
{
    /// <summary>
    /// VENTUS.xaml 的互動邏輯
    /// </summary>
    public partial class VENTUS : Window
    {
        /// <summary>
        /// Last mouse position relative to the window; Window_MouseLeftButtonDown reads it to
        /// decide whether a press may drag the window.
        /// </summary>
        Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed with every button image swap below.
        /// </summary>
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Polls update progress once a second; it is started only after StartISP has been called.
        /// </summary>
        DispatcherTimer UpdateFirmwareTimer = new DispatcherTimer();
        DispatcherTimer CloseAP = new DispatcherTimer();
        /// <summary>
        /// Replaced on each tick by Functions.SONIXISP(): index 0 is a status code and index 1 is
        /// the percent shown on the progress bar.
        /// </summary>
        int[] FwUpdateStatus = new int[2];

        int VID = 0;
        int PID = 0;
        /// <summary>
        /// Counts device-change notices that arrive after the progress bar has reached 100.
        /// </summary>
        byte C = 0;

        bool updateSuccess = false;

        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // 0x0219 is WM_DEVICECHANGE, and wParam 0x0007 is DBT_DEVNODES_CHANGED, sent when a
            // device is added or removed.
            if (Msg == 0x0219)
            {
                int code = wParam.ToInt32();
                if (code == 0x0007)
                {
                    if (Progress.Value == 100)
                    {
                        C++;
                    }
                }
            }
            // Returning zero without setting handled lets WPF keep processing every message.
            return (IntPtr.Zero);
        }

        /// <summary>
        /// PVID and PPID are stored and later passed to the ISP library, and VID also decides
        /// whether a feature report is sent before polling starts.
        /// </summary>
        public VENTUS(int PVID, int PPID, String Message)
        {
            InitializeComponent();
            MessageT.Text = Message;
            VID = PVID;
            PID = PPID;
            // Clearing the shared handle makes the next start press load the library again and
            // rebind every entry point.
            Define.DLLHandle = IntPtr.Zero;
            UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 1, 0);
            UpdateFirmwareTimer.Tick += new EventHandler(UpdateFirmwareTimer_Tick);
            CloseAP.Interval = new TimeSpan(0, 0, 0, 1, 0);
            CloseAP.Tick += new EventHandler(CloseAP_Tick);

        }

        private void MouseDownHandle(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void MButtonEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonON.png"), Color1);

        }

        private void MButtonLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonOFF.png"), Color1);

        }

        private void Start_Update_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            Functions.ISPDLLLoad();

            //DLL LOAD

            if (Define.DLLHandle == IntPtr.Zero)
            {
                // Each delegate below comes from GetProcAddress on this handle, so all the
                // UpdateFirmware calls depend on this load.
                Define.DLLHandle = NativeMethods.LoadLibrary(Define.ISPDLL);

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_SetXtalEnable");
                UpdateFirmware.SetXtalEnable = (UpdateFirmware.SnxISP_SetXtalEnable)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_SetXtalEnable));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_SetVendorID");
                UpdateFirmware.SetVendorID = (UpdateFirmware.SnxISP_SetVendorID)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_SetVendorID));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_SetProductID");
                UpdateFirmware.SetProductID = (UpdateFirmware.SnxISP_SetProductID)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_SetProductID));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_GetLastErrorCode");
                UpdateFirmware.GetLastErrorCode = (UpdateFirmware.SnxISP_GetLastErrorCode)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_GetLastErrorCode));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_GetISPProcessPos");
                UpdateFirmware.GetISPProcessPos = (UpdateFirmware.SnxISP_GetISPProcessPos)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_GetISPProcessPos));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_SetChipName");
                UpdateFirmware.SetChipName = (UpdateFirmware.SnxISP_SetChipName)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_SetChipName));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_LoadSN8FileData");
                UpdateFirmware.LoadSN8FileData = (UpdateFirmware.SnxISP_LoadSN8FileData)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_LoadSN8FileData));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_GetSN8CheckSum");
                UpdateFirmware.GetSN8CheckSum = (UpdateFirmware.SnxISP_GetSN8CheckSum)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_GetSN8CheckSum));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_SetPassword");
                UpdateFirmware.SetPassword = (UpdateFirmware.SnxISP_SetPassword)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_SetPassword));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_LoadBuffer");
                UpdateFirmware.LoadBuffer = (UpdateFirmware.SnxISP_LoadBuffer)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_LoadBuffer));

                Define.GetDLLProHandle = NativeMethods.GetProcAddress(Define.DLLHandle, "SnxISP_StartISP");
                UpdateFirmware.StartISP = (UpdateFirmware.SnxISP_StartISP)Marshal.GetDelegateForFunctionPointer(Define.GetDLLProHandle, typeof(UpdateFirmware.SnxISP_StartISP));

                // Vendor and product IDs are set only when the library is freshly loaded, while
                // the chip name and file load below run on every press.
                UpdateFirmware.SetXtalEnable(false);
                UpdateFirmware.SetVendorID(VID);
                UpdateFirmware.SetProductID(PID);
            }
            UpdateFirmware.SetChipName("SN8F2288");
            UpdateFirmware.LoadSN8FileData(System.Windows.Forms.Application.StartupPath + "\\Files\\VENTUS");

            //Bin file checksum;
            byte[] Bin;
            // The same file is read again here so that its bytes and length can be passed to
            // LoadBuffer.
            Bin = File.ReadAllBytes(System.Windows.Forms.Application.StartupPath + "\\Files\\VENTUS");
            int CheckSum = Convert.ToInt32(UpdateFirmware.GetSN8CheckSum());

            // A checksum of zero returns at once, so the timer never starts and both buttons stay
            // enabled for another try.
            if (CheckSum != 0)
            {
                UpdateFirmware.SetPassword("20140120");
                UpdateFirmware.LoadBuffer(Bin, Bin.Length);
                UpdateFirmware.StartISP();
            }
            else
                return;

            // For any vendor ID other than 0x0C45, a feature report is sent to the mouse device,
            // followed by a 300 ms pause before polling begins.
            if (VID != 0x0C45)
            {
                Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x05, 0x00, 0x00 }, Define.MouseDevice, 9);
                Functions.DelayTime(300);
            }

            Progress.Value = 0;
            // Disabling close and start keeps the window open and blocks a second start while the
            // timer polls.
            UpdateFirmwareTimer.Start();

            CloseB.IsEnabled = false;
            Start_Update.IsEnabled = false;
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // Also copies the window's Top and Left into Define on every mouse move.
            this.WindowMouseXY = Mouse.GetPosition(this);
            Define.Top = this.Top;
            Define.Left = this.Left;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only presses inside the top-left 426 by 45 area drag the window; for example, a
                // press at (500, 20) does not.
                if ((this.WindowMouseXY.X < 426) && (this.WindowMouseXY.Y < 45))
                {
                    // DragMove throws InvalidOperationException when the left button is no longer
                    // down, and the catch below ignores it.
                    this.DragMove();
                }
            }
            catch (InvalidOperationException)
            {

            }
        }

        private void CloseB_MouseEnter(object sender, MouseEventArgs e)
        {
            // Acts only when the sender is the close label, even if these handlers are attached to
            // other labels.
            if (((Label)sender).Name == "CloseB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseON.png"), Color1);
            }
        }

        private void CloseB_MouseLeave(object sender, MouseEventArgs e)
        {
            if (((Label)sender).Name == "CloseB")
            {
                LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/CloseOFF.png"), Color1);
            }
        }

        /// <summary>
        /// Setting DialogResult closes the dialog and returns this value to the caller of
        /// ShowDialog.
        /// </summary>
        private void CloseB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            if (updateSuccess)
            {
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
        }

        #region functions - void UpdateFirmwareTimer_Tick(object sender, EventArgs e)

        /***********************************************************************************
        * Function		: void UpdateFirmwareTimer_Tick(object sender, EventArgs e)
        * Description	: Update firmware timer tick.
        * Return		: None
        **********************************************************************************/
        void UpdateFirmwareTimer_Tick(object sender, EventArgs e)
        {
            FwUpdateStatus = Functions.SONIXISP();

            // Status 0 or 24 counts as in progress; any other code stops polling and reports
            // failure.
            if ((FwUpdateStatus[0] == 0) || (FwUpdateStatus[0] == 24))
            {
                // For example, a status of {0, 100} sets the bar to 100, which stops the timer and
                // closes the dialog with true.
                Progress.Value = FwUpdateStatus[1];

                try
                {
                    if (Progress.Value == 100)
                    {
                        UpdateFirmwareTimer.Stop();
                        DialogResult = true;
                    }

                }
                catch (System.SystemException)
                {
                    // If setting DialogResult throws, the bar is forced to 100 and the timer is
                    // stopped before the result is set again.
                    Progress.Value = 100;
                    UpdateFirmwareTimer.Stop();
                    DialogResult = true;
                }
            }
            else
            {
                UpdateFirmwareTimer.Stop();
                MessageBox.Show("Please unplug and Plug your device!" + "\nor remove other Pridalin eSPORTS Mouse", "Error");
                // Closes the dialog with false after the user dismisses the error box.
                DialogResult = false;
            }
        }

        private void CloseAP_Tick(object sender, EventArgs e)
        {

        }

        /***********************************************************************************
         * Function		: void Window_Closing(object sender, CancelEventArgs e)
         * Description	: Window closing.
         * Return		: None
         **********************************************************************************/
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Stops polling so that no tick touches a window that is closing.
            if (UpdateFirmwareTimer.IsEnabled)
            {
                UpdateFirmwareTimer.Stop();
            }

            try
            {
                // Any SystemException from the delete, such as a missing folder, is ignored so
                // that closing always goes on.
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\File");
            }
            catch (System.SystemException)
            {
            }


        }

        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window handle exists only once the window has loaded, so the message hook is
            // added here rather than in the constructor.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);
        }
    }
}
