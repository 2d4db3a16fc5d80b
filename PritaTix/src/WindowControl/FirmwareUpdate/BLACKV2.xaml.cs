/*
 * Runs a firmware update dialog that drives a native in-system-programming DLL. The Start click
 * loads the DLL, binds its exports to delegates held in MainPage.UpdateFirmware, sets the vendor
 * and product IDs, loads the firmware file from the Files folder and starts programming. The
 * constructor clears the shared DLL handle, so each new window does this loading again. A
 * one-second timer then polls MainPage.Functions.SONIXISP for a status code and a progress
 * percentage. It stops when progress reaches 100 or an error code appears, and closes the dialog
 * with the outcome in DialogResult.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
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
    public partial class BLACKV2
    {
        /// <summary>
        /// Result the close button returns through DialogResult; it starts false.
        /// </summary>
        private bool updateSuccess;

        /// <summary>
        /// Vendor and product IDs handed to the DLL on first load; VID also decides whether an
        /// extra feature report is sent before polling starts.
        /// </summary>
        private int VID;
        private int PID;

        /// <summary>
        /// Cursor position from the last MouseMove, read by the drag handler to limit dragging to
        /// the title strip.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        private readonly SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Polls programming progress once a second after Start; it is stopped on completion, on
        /// error or when the window closes.
        /// </summary>
        private readonly DispatcherTimer UpdateFirmwareTimer = new DispatcherTimer();
        /// <summary>
        /// Closes the dialog with a true result on its first tick; its handler stops it so it fires
        /// only once.
        /// </summary>
        private readonly DispatcherTimer CloseAP = new DispatcherTimer();
        /// <summary>
        /// Replaced on every poll by SONIXISP's result: index 0 is the status code and index 1 the
        /// progress percentage.
        /// </summary>
        private int[] FwUpdateStatus = new int[2];

        /// <summary>
        /// Counted up by WndProc for each message 537 with wParam 7 that arrives once progress is
        /// 100; as a byte it wraps after 255.
        /// </summary>
        private byte C;

        public BLACKV2(int PVID, int PPID, string Message)
        {
            InitializeComponent();
            MessageT.Text = Message;

            VID = PVID;
            PID = PPID;           
            // Clearing the shared handle makes the first Start click in this window reload the
            // DLL, rebind every delegate and resend VID and PID.
            MainPage.Define.DLLHandle = IntPtr.Zero;
            UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 1, 0);
            UpdateFirmwareTimer.Tick += UpdateFirmwareTimer_Tick;
            CloseAP.Interval = new TimeSpan(0, 0, 0, 1, 0);
            CloseAP.Tick += CloseAP_Tick;
        }

        /// <summary>
        /// Message hook added in Window_Loaded; it only counts messages, always returns zero and
        /// leaves handled false, so WPF still processes every message.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 537)
            {
                int lwParam = wParam.ToInt32();
                if (lwParam == 7 && Progress.Value == 100)
                {
                    C += 1;
                }
            }
            return new IntPtr(0);
        }

        #region System Function

        /// <summary>
        /// Marking the press handled stops it routing further up the element tree.
        /// </summary>
        private void MouseDownHandle(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void MButtonEnter(object sender, MouseEventArgs e)
        {
            // Swaps the hovered label's background image; MButtonLeave restores the other image.
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonON.png", UriKind.Absolute), Color1);
        }

        private void MButtonLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MButtonOFF.png", UriKind.Absolute), Color1);
        }

        #endregion System Function

        private void Start_Update_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Binding runs only while the handle is zero, so repeated clicks in one window reuse
            // the loaded DLL and the VID and PID set on the first click.
            if (MainPage.Define.DLLHandle == IntPtr.Zero)
            {
                // Each export is looked up by name and wrapped in a delegate of the matching
                // signature; GetDLLProHandle is reused as scratch for every lookup.
                MainPage.Define.DLLHandle = MainPage.NativeMethods.LoadLibrary(MainPage.Define.ISPDLL);
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_SetXtalEnable"));
                MainPage.UpdateFirmware.SetXtalEnable = (MainPage.UpdateFirmware.SnxISP_SetXtalEnable)Marshal.GetDelegateForFunctionPointer(
                    MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_SetXtalEnable));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_SetVendorID"));
                MainPage.UpdateFirmware.SetVendorID = (MainPage.UpdateFirmware.SnxISP_SetVendorID)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_SetVendorID));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_SetProductID"));
                MainPage.UpdateFirmware.SetProductID = (MainPage.UpdateFirmware.SnxISP_SetProductID)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_SetProductID));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_GetLastErrorCode"));
                MainPage.UpdateFirmware.GetLastErrorCode = (MainPage.UpdateFirmware.SnxISP_GetLastErrorCode)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_GetLastErrorCode));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_GetISPProcessPos"));
                MainPage.UpdateFirmware.GetISPProcessPos = (MainPage.UpdateFirmware.SnxISP_GetISPProcessPos)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_GetISPProcessPos));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_SetChipName"));
                MainPage.UpdateFirmware.SetChipName = (MainPage.UpdateFirmware.SnxISP_SetChipName)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_SetChipName));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_LoadSN8FileData"));
                MainPage.UpdateFirmware.LoadSN8FileData = (MainPage.UpdateFirmware.SnxISP_LoadSN8FileData)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_LoadSN8FileData));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_GetSN8CheckSum"));
                MainPage.UpdateFirmware.GetSN8CheckSum = (MainPage.UpdateFirmware.SnxISP_GetSN8CheckSum)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_GetSN8CheckSum));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_SetPassword"));
                MainPage.UpdateFirmware.SetPassword = (MainPage.UpdateFirmware.SnxISP_SetPassword)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_SetPassword));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_LoadBuffer"));
                MainPage.UpdateFirmware.LoadBuffer = (MainPage.UpdateFirmware.SnxISP_LoadBuffer)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_LoadBuffer));
                MainPage.Define.GetDLLProHandle = MainPage.NativeMethods.GetProcAddress(MainPage.Define.DLLHandle, ("SnxISP_StartISP"));
                MainPage.UpdateFirmware.StartISP = (MainPage.UpdateFirmware.SnxISP_StartISP)Marshal.GetDelegateForFunctionPointer(MainPage.Define.GetDLLProHandle, typeof(MainPage.UpdateFirmware.SnxISP_StartISP));
                // The crystal setting and the IDs are sent once, right after binding, before any
                // chip or file calls.
                MainPage.UpdateFirmware.SetXtalEnable(false);
                MainPage.UpdateFirmware.SetVendorID(VID);
                MainPage.UpdateFirmware.SetProductID(PID);
            }           
            // Every click selects the chip and loads the firmware file into the DLL, then reads
            // the same file into memory for LoadBuffer; ReadAllBytes throws if the file is
            // missing.
            MainPage.UpdateFirmware.SetChipName("SN8F2288");
            MainPage.UpdateFirmware.LoadSN8FileData(System.Windows.Forms.Application.StartupPath + "\\Files\\BLACKV2");
            byte[] Data = File.ReadAllBytes(System.Windows.Forms.Application.StartupPath + "\\Files\\BLACKV2");
            // A zero checksum from the DLL ends the method at once, leaving both buttons enabled
            // and no timer running.
            if (Convert.ToInt32(MainPage.UpdateFirmware.GetSN8CheckSum()) != 0)
            {
                MainPage.UpdateFirmware.SetPassword("20140416");
                MainPage.UpdateFirmware.LoadBuffer(Data, Data.Length);
                MainPage.UpdateFirmware.StartISP();
            }
            else return;
            // For vendor IDs other than 0xC45, a feature report goes to the shared mouse device,
            // followed by a 300 ms delay before polling starts.
            if (VID != 0xC45)
            {
                MainPage.Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x05, 0, 0 }, MainPage.Define.MouseDevice, 9);
                MainPage.Functions.DelayTime(300);
            }
            Progress.Value = 0;
            UpdateFirmwareTimer.Start();
            // Both buttons are disabled so the dialog can't be closed or restarted from its own
            // controls while the timer runs.
            CloseB.IsEnabled = false;
            Start_Update.IsEnabled = false;
        }

        #region Window Button Function

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // Stores the cursor position for the drag check and publishes the window position to
            // MainPage.Define.
            WindowMouseXY = Mouse.GetPosition(this);
            MainPage.Define.Top = Top;
            MainPage.Define.Left = Left;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Dragging is allowed only in the top-left 426 by 45 area; DragMove throws
                // InvalidOperationException when the left button is no longer down, and that
                // exception is swallowed.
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
            // Setting DialogResult closes the dialog and returns updateSuccess as its result.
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
            // Status 0x00 or 0x18 means still working, and any other code stops polling, asks the
            // user to replug and closes with false. For example, [0x18, 40] sets the bar to 40 and
            // keeps polling, while [0x00, 100] stops the timer and closes with true.
            FwUpdateStatus = MainPage.Functions.SONIXISP();
            if ((FwUpdateStatus[0] == 0x00 || FwUpdateStatus[0] == 0x18))
            {
                Progress.Value = FwUpdateStatus[1];
                try
                {
                    if (Progress.Value == 100)
                    {
                        UpdateFirmwareTimer.Stop();
                        DialogResult = true;
                    }
                }
                catch (SystemException)
                {
                    // If closing throws a SystemException, the bar is forced to 100, the timer is
                    // stopped and the close is attempted again.
                    Progress.Value = 100;
                    UpdateFirmwareTimer.Stop();
                    DialogResult = true;
                }
            }
            else
            {
                UpdateFirmwareTimer.Stop();
                MessageBox.Show("Please unplug and Plug your device!\nor remove other PelbeRex Mouse", "Error");
                DialogResult = false;
            }
        }

        private void CloseAP_Tick(object sender, EventArgs e)
        {
            // Stopped first so the close runs only once.
            CloseAP.Stop();
            DialogResult = true;
        }

        #endregion Firmware Update Function

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stopping the poll keeps later ticks from calling into the DLL or setting
            // DialogResult on a closing window.
            if (UpdateFirmwareTimer.IsEnabled)
            {
                UpdateFirmwareTimer.Stop();
            }
            try
            {
                // Deletes a file under the user's Personal folder on every close; any
                // SystemException, such as a missing folder, is ignored.
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\File");
            }
            catch (SystemException)
            { 
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The hook is added in Loaded because the window handle exists only once the window is
            // shown; it stays for the window's lifetime.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);
        }
    }
}
