/*
 * Runs a tray-resident window that detects connected HID mice, lists them in the tray menu, and
 * opens either a model-specific settings window or a firmware update dialog for the chosen one.
 * The constructor and SetWinFormControl build the tray icon, the menu items and three dispatcher
 * timers. StartWindow_Loaded then hooks the window procedure, reads the autostart and OSD registry
 * values and starts the link timer. Device-change messages restart the one-shot StartListDevice
 * timer, whose tick calls ListDevice to refresh the static Device table and rebuild the menu. Menu
 * clicks copy one column of Device into MainPage.Define and call ShowWindow. Each LinkToProgram
 * tick starts a worker thread that matches the foreground process against per-model profile links
 * in the registry and pushes the linked profile to every listed device.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using Microsoft.Win32;
using Threading=System.Threading;

namespace PritaTix
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Scale matrix returned by MainPage.ScaleForm.Scale() and assigned in StartWindow_Loaded.
        /// Menu widths, heights and font sizes are divided by M11 and M22, so an M11 of 1.25 turns
        /// the 150-unit width into 120 and the 10-point font into 8.
        /// </summary>
        Matrix m;
        /// <summary>
        /// Tray context menu. ListDevice clears and refills its item list on every device listing,
        /// so the order set here only holds until the first listing.
        /// </summary>
        private ContextMenuStrip SystemIcoMenu = new ContextMenuStrip();
        private ToolStripMenuItem Exit = new ToolStripMenuItem();
        private ToolStripMenuItem Web = new ToolStripMenuItem();
        /// <summary>
        /// Top menu entry for the mouse. Its Text also serves as the selected model name that
        /// ShowWindow compares against the model strings, so any code that changes the text also
        /// changes which branch ShowWindow takes. ListDevice replaces this instance when exactly
        /// one device is present.
        /// </summary>
        private ToolStripMenuItem MouseX = new ToolStripMenuItem();
        private ToolStripMenuItem OSD = new ToolStripMenuItem();
        /// <summary>
        /// Autostart toggle. Only ListDevice adds it to the menu, and StartWindow_Loaded sets its
        /// label from the Run key.
        /// </summary>
        private ToolStripMenuItem AppStart = new ToolStripMenuItem();
        /// <summary>
        /// Parallel ArrayLists filled by MainPage.HIDFunction.ListForHidDevice, where the same
        /// index in every list describes one device. Column 0 is the device passed to SetFeature
        /// and GetFeature, 1 goes to Define.HIDDevice, 2 and 3 are the report lengths, 4 is the
        /// menu text, and 6, 7 and 8 are VID, PID and version as hex strings.
        /// </summary>
        internal static System.Collections.ArrayList[] Device = null;
        /// <summary>
        /// Shared registry key field. Each handler that uses it reassigns it from
        /// Registry.CurrentUser before walking the path, so no key position carries over between
        /// handlers.
        /// </summary>
        private RegistryKey Regkey;
        /// <summary>
        /// One-shot listing timer. Its tick runs ListDevice and then stops the timer, and WndProc
        /// or a successful bootloader update starts it again.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer StartListDevice = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Runs every 500 ms while the pointer hovers over a device entry in the submenu. Each tick
        /// sends a feature report to FDevice.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer FlashLED = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Fires every 2 s to start a LinkFunction worker. It is stopped while a firmware update
        /// dialog is open and restarted after the settings window opens.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer LinkToProgram = new System.Windows.Threading.DispatcherTimer();
        private int beforeCount = 0;
        /// <summary>
        /// Device path of the submenu entry under the pointer. It is the target of both the flash
        /// reports and the report sent on leave.
        /// </summary>
        private string FDevice;
        /// <summary>
        /// Window handle read from the registry by the Send*ProfileNumber methods just before each
        /// SendMessage call.
        /// </summary>
        private IntPtr OSDHandle = IntPtr.Zero;
        /// <summary>
        /// Settings window currently open, or null. ShowWindow closes any existing one before
        /// opening another, and ListDevice closes it when its device disappears.
        /// </summary>
        private Window MWindow = null;
        /// <summary>
        /// Firmware update dialog. While this is non-null, ShowWindow returns at its first check,
        /// so no other window can be opened.
        /// </summary>
        private Window Update = null;
        /// <summary>
        /// Worker thread from the most recent link pass. LinkToProgram_Tick checks it before
        /// starting the next pass.
        /// </summary>
        private Threading.Thread Link = null;
        /// <summary>
        /// Process name of the last foreground application handled. LinkFunction only sends a
        /// profile when NowApp differs from this value, so a profile is sent once per application
        /// switch rather than every 2 s.
        /// </summary>
        private string CurrentApp = "";
        private string NowApp = "";
        /// <summary>
        /// Reports that CheckISPPASSWord sends after its probe read returns 3 in byte 6. The first
        /// array is used for the BLACKV2 check and the second for the VENTUS check.
        /// </summary>
        private byte[] V2ISPPASSWordByte = new byte[9] { 0x00, 0x02, 0xAA, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private byte[] VENTUSISPPASSWordByte = new byte[9] { 0x00, 0x02, 0xAA, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00 };
        #region 變數定義
        private NotifyIcon notifyIcon;
        private Window PopWindow = null;
        /// <summary>
        /// Model strings that ShowWindow compares with MouseX.Text and that CheckISPPASSWord
        /// returns.
        /// </summary>
        private string VENTUSX = "Pridalin eSPORTS VENTUS X";
        private string VENTUSXBoot = "Pridalin eSPORTS VENTUS X Bootloader";
        private string BLACKV2 = "Pridalin eSPORTS BLACK V2";
        private string VENTUS = "Pridalin eSPORTS VENTUS";
        private string SONIXBoot = "Mouse Bootloader";
        #endregion
        public MainWindow()
        {
            InitializeComponent();
            // Counts the processes that share this process's name. A count above one means another
            // instance is running, and Shutdown is requested.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
                System.Windows.Application.Current.Shutdown();
            try
            {
                // The language index comes from the second command-line argument. A missing or
                // non-numeric argument raises a SystemException such as IndexOutOfRange or Format,
                // and the catch then falls back to index 0.
                MainPage.Language.LanguageSelect(Convert.ToInt32(App.Args[1]));
            }
            catch (SystemException)
            {
                try
                {
                    MainPage.Language.LanguageSelect(0);
                }
                catch (SystemException)
                {
                }
            }
            // SetWinFormControl has to run first because it attaches the StartListDevice tick
            // handler. Starting the timer afterwards makes the first device listing happen one
            // tick after construction.
            SetWinFormControl();
            StartListDevice.Start();
            StartListDevice.Interval = new TimeSpan(0, 0, 0, 1, 0);
        }
        /// <summary>
        /// Hook added to the window's HwndSource in StartWindow_Loaded. It always returns zero and
        /// leaves handled false, so normal message processing continues after it.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only message 0x219 with a wParam of 7 matters here. Every other message passes
            // through untouched.
            if (Msg == 0x219)
            {
                Int32 value = wParam.ToInt32();
                if (value == 0x0007)
                {
                    // Restarting the one-shot timer defers ListDevice by one tick. A burst of
                    // these messages while the timer is already running produces a single listing.
                    if (StartListDevice.IsEnabled == false)
                        StartListDevice.Start();
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Tells which model family a device in bootloader mode belongs to by running the same
        /// probe sequence twice. It returns BLACKV2 if bytes 5 to 8 of the 9-byte feature read are
        /// all 0xfa after the first sequence, VENTUS if they are after the second, and an empty
        /// string otherwise.
        /// </summary>
        private string CheckISPPASSWord()
        {
            MainPage.Functions.SetFeature(new byte[9] { 0x00, 0xAA, 0x55, 0xA5, 0x5A, 0xFF, 0x00, 0x33, 0xCC }, MainPage.Define.MouseDevice, 0x09);
            MainPage.Functions.SetFeature(new byte[9] { 0x00, 0x01, 0xAA, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x09);
            // Reads feature report 0 with length 9. Indices 5 through 8 are read below, so the
            // returned array must hold 9 bytes.
            byte[] Check = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
            // Byte 6 equal to 3 triggers one extra fixed report and a fresh read. Otherwise the
            // first read is tested directly.
            if (Check[6] == 3)
            {
                MainPage.Functions.SetFeature(V2ISPPASSWordByte, MainPage.Define.MouseDevice, 0x09);
                Check = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
            }
            if (Check[5] == 0xfa && Check[6] == 0xfa && Check[7] == 0xfa && Check[8] == 0xfa)
                return BLACKV2;
            else
            {
                // The second pass repeats the probe from the start before sending the other fixed
                // report. The outcome of the BLACKV2 pass does not affect this pass.
                MainPage.Functions.SetFeature(new byte[9] { 0x00, 0xAA, 0x55, 0xA5, 0x5A, 0xFF, 0x00, 0x33, 0xCC }, MainPage.Define.MouseDevice, 0x09);
                MainPage.Functions.SetFeature(new byte[9] { 0x00, 0x01, 0xAA, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00 }, MainPage.Define.MouseDevice, 0x09);
                Check = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
                if (Check[6] == 3)
                {
                    MainPage.Functions.SetFeature(VENTUSISPPASSWordByte, MainPage.Define.MouseDevice, 0x09);
                    Check = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
                }
                if (Check[5] == 0xfa && Check[6] == 0xfa && Check[7] == 0xfa && Check[8] == 0xfa)
                    return VENTUS;
            }
            return "";
        }
        /// <summary>
        /// Shows a modal Warning dialog with the given title and message. Any earlier dialog is
        /// closed first, and errors from closing it are ignored. The caller gets true only when the
        /// dialog set a true DialogResult.
        /// </summary>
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
                PopWindow = new PritaTix.Warning.Warning(Title, Message);
                PopWindow.ShowDialog();
            }
            else
            {
                PopWindow = new PritaTix.Warning.Warning(Title, Message);
                PopWindow.ShowDialog();
            }
            return (bool)PopWindow.DialogResult;
        }
        /// <summary>
        /// Uses MouseX.Text to choose a model branch. For VENTUS, BLACKV2 and VENTUSX, it polls the
        /// firmware version through feature reports and then opens either the update dialog or the
        /// model's settings window. For the bootloader name, it identifies the family with
        /// CheckISPPASSWord and goes straight to the update dialog. Define must already hold the
        /// selected device's path, VID, PID and version.
        /// </summary>
        private void ShowWindow()
        {
            if (Update != null)
                return;
            // The old settings window is closed and a collection is forced before another window
            // is created, so only one settings window exists at a time.
            if (MWindow != null)
            {
                MWindow.Close();
                MWindow = null;
                System.GC.Collect();
            }
            // These two model names return without opening any window.
            if (MouseX.Text == "Pridalin eSPORTS BLACK Gaming mouse" || MouseX.Text == "Pridalin eSPORTS THERON")
                return;
            if (MouseX.Text == VENTUS)
            {
                int count = 0;
                byte[] vtmp;
                if (Update != null)
                    try
                    {
                        Update.Close();
                    }
                    catch (SystemException)
                    {
                    }
                // Waits 500 ms before the first version query.
                MainPage.Functions.DelayTime(500);
                // Sends the query report, waits 100 ms, reads 9 bytes and waits again, for up to 5
                // tries. It stops early once byte 2 equals 0x0e. If the first read returns 0x0e,
                // count is 1 and the settings window opens.
                do
                {
                    count++;
                    MainPage.Functions.SetFeature(new byte[4] { 0x00, 0xC4, 0x08, 0x00 }, MainPage.Define.MouseDevice, 0x09);
                    MainPage.Functions.DelayTime(100);
                    vtmp = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(100);
                } while (count != 5 && vtmp[2] != 0x0e);
                // An update is offered only when all 5 reads missed and the last byte 2 is below
                // 0x0e. If the fifth read returns 0x0c, the prompt is shown. If it returns 0x10,
                // the settings window opens instead.
                if (count == 5 && vtmp[2] < 0x0e)
                {
                    // If the user accepts the prompt, the update dialog opens. If the user
                    // declines, the settings window still opens with the current firmware.
                    if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text213))
                    {
                        // DeviceVID and DevicePID are hex strings, so for example "1004" is parsed
                        // base 16 to 4100.
                        Update = new PritaTix.WindowControl.FirmwareUpdate.VENTUS(Convert.ToInt32(MainPage.Define.DeviceVID, 16), Convert.ToInt32(MainPage.Define.DevicePID, 16), MainPage.Language.VENTUSFW);
                        Update.Owner = this;
                        // The menu entry is disabled and profile linking is stopped for the whole
                        // modal update, so neither touches the device mid-update.
                        MouseX.Enabled = false;
                        LinkToProgram.Stop();
                        Update.ShowDialog();
                        MouseX.Enabled = true;
                        // If the dialog closed without a result, nothing further happens and
                        // Update stays set. Later ShowWindow calls then return at the first check.
                        if (Update.DialogResult.HasValue == false)
                        {
                        }
                        else if ((bool)Update.DialogResult)
                        {
                            // After a successful update, waits 5 s before opening the settings
                            // window and restarting the link timer.
                            MainPage.Functions.DelayTime(5000);
                            Update = null;
                            MouseX.Text = VENTUS;
                            MWindow = new PritaTix.WindowControl.VENTUS.VENTUS();
                            MWindow.Show();
                            LinkToProgram.Start();
                        }
                        else
                        {
                            // On a failed update, Update is cleared, but no window opens and the
                            // link timer stays stopped.
                            Update = null;
                        }
                    }
                    else
                    {
                        Update = null;
                        LinkToProgram.Stop();
                        MouseX.Text = VENTUS;
                        MWindow = new PritaTix.WindowControl.VENTUS.VENTUS();
                        MWindow.Show();
                        LinkToProgram.Start();
                    }
                }
                else
                {
                    Update = null;
                    LinkToProgram.Stop();
                    MouseX.Text = VENTUS;
                    MWindow = new PritaTix.WindowControl.VENTUS.VENTUS();
                    MWindow.Show();
                    LinkToProgram.Start();
                }
            }
            else if (MouseX.Text == BLACKV2)
            {
                int count = 0;
                byte[] vtmp;
                if (Update != null)
                    try
                    {
                        Update.Close();
                    }
                    catch (SystemException)
                    {
                    }
                MainPage.Functions.DelayTime(500);
                // Same polling as the VENTUS branch, but it matches byte 2 against 0x07. An update
                // is offered when the fifth read still shows a value below 0x07, for example 0x05.
                do
                {
                    count++;
                    MainPage.Functions.SetFeature(new byte[4] { 0x00, 0xC4, 0x08, 0x00 }, MainPage.Define.MouseDevice, 0x09);
                    MainPage.Functions.DelayTime(100);
                    vtmp = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
                    MainPage.Functions.DelayTime(100);
                } while (count != 5 && vtmp[2] != 0x07);
                if (count == 5 && vtmp[2] < 0x07)
                {
                    if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text213))
                    {
                        Update = new PritaTix.WindowControl.FirmwareUpdate.BLACKV2(Convert.ToInt32(MainPage.Define.DeviceVID, 16), Convert.ToInt32(MainPage.Define.DevicePID, 16), MainPage.Language.BLACKV2FW);
                        Update.Owner = this;
                        MouseX.Enabled = false;
                        LinkToProgram.Stop();
                        Update.ShowDialog();
                        MouseX.Enabled = true;
                        if (Update.DialogResult.HasValue == false)
                        {
                        }
                        else if ((bool)Update.DialogResult)
                        {
                            MainPage.Functions.DelayTime(5000);
                            Update = null;
                            MouseX.Text = BLACKV2;
                            MWindow = new PritaTix.WindowControl.FBLACKV2.BLACKV2();
                            MWindow.Show();
                            LinkToProgram.Start();
                        }
                        else
                        {
                            Update = null;
                        }
                    }
                    else
                    {
                        Update = null;
                        LinkToProgram.Stop();
                        MouseX.Text = BLACKV2;
                        MWindow = new PritaTix.WindowControl.FBLACKV2.BLACKV2();
                        MWindow.Show();
                        LinkToProgram.Start();
                    }
                }
                else
                {
                    Update = null;
                    LinkToProgram.Stop();
                    MouseX.Text = BLACKV2;
                    MWindow = new PritaTix.WindowControl.FBLACKV2.BLACKV2();
                    MWindow.Show();
                    LinkToProgram.Start();
                }
            }
            else if (MouseX.Text == VENTUSX || MouseX.Text == VENTUSXBoot)
            {
                int count = 0;
                byte[] vtmp;
                if (Update != null)
                    try
                    {
                        Update.Close();
                    }
                    catch (SystemException)
                    {
                    }
                Update = null;
                // A version string of "3200" parses to 0x3200. In that case the update dialog
                // opens at once, without polling or a prompt.
                if (Convert.ToInt32(MainPage.Define.DeviceVersion, 16) == 0x3200)
                {
                    Update = new PritaTix.WindowControl.FirmwareUpdate.VENTUSX(MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, MainPage.Language.VENTUSXFW);
                    Update.Owner = this;
                    LinkToProgram.Stop();
                    MouseX.Enabled = false;
                    Update.ShowDialog();
                    MouseX.Enabled = true;
                    if (Update.DialogResult.HasValue == false)
                    {
                    }
                    else if ((bool)Update.DialogResult)
                    {
                        MainPage.Functions.DelayTime(5000);
                        Update = null;
                        MouseX.Text = VENTUSX;
                        MWindow = new PritaTix.WindowControl.VENTUSX();
                        MWindow.Show();
                        LinkToProgram.Start();
                    }
                    else
                    {
                        Update = null;
                    }
                }
                else
                {
                    // Polls up to 5 times, stopping as soon as byte 1 of the read equals 0xb0.
                    do
                    {
                        count++;
                        MainPage.Functions.SetFeature(new byte[4] { 0x00, 0xC4, 0x08, 0x00 }, MainPage.Define.MouseDevice, 0x09);
                        MainPage.Functions.DelayTime(100);
                        vtmp = MainPage.Functions.GetFeature(0x00, MainPage.Define.MouseDevice, 9);
                        MainPage.Functions.DelayTime(100);
                    } while (count != 5 && vtmp[1] != 0xb0);
                    // If none of the 5 reads showed 0xb0 in byte 1, the update dialog opens
                    // without asking the user.
                    if (count == 5 && vtmp[1] != 0xb0)
                    {
                        Update = new PritaTix.WindowControl.FirmwareUpdate.VENTUSX(MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, MainPage.Language.VENTUSXFW);
                        Update.Owner = this;
                        MouseX.Enabled = false;
                        LinkToProgram.Stop();
                        Update.ShowDialog();
                        MouseX.Enabled = true;
                        if (Update.DialogResult.HasValue == false)
                        {
                        }
                        else if ((bool)Update.DialogResult)
                        {
                            MainPage.Functions.DelayTime(5000);
                            Update = null;
                            MouseX.Text = VENTUSX;
                            MWindow = new PritaTix.WindowControl.VENTUSX();
                            MWindow.Show();
                            LinkToProgram.Start();
                        }
                        else
                        {
                            Update = null;
                        }
                    }
                    else if (vtmp[1] == 0xb0 && vtmp[4] < 0x0a)
                    {
                        if (ShowPopWindow(MainPage.Language.Text106, MainPage.Language.Text213))
                        {
                            Update = new PritaTix.WindowControl.FirmwareUpdate.VENTUSX(MainPage.Define.HIDDevice, MainPage.Define.MouseDevice, MainPage.Language.VENTUSXFW);
                            Update.Owner = this;
                            MouseX.Enabled = false;
                            LinkToProgram.Stop();
                            Update.ShowDialog();
                            MouseX.Enabled = true;
                            if (Update.DialogResult.HasValue == false)
                            {
                            }
                            else if ((bool)Update.DialogResult)
                            {
                                MainPage.Functions.DelayTime(5000);
                                Update = null;
                                LinkToProgram.Stop();
                                MouseX.Text = VENTUSX;
                                MWindow = new PritaTix.WindowControl.VENTUSX();
                                MWindow.Show();
                                LinkToProgram.Start();
                            }
                            else
                            {
                                Update = null;
                            }
                        }
                        else
                        {
                            Update = null;
                            // If the user declines the update, the settings window opens and the
                            // link timer is left as it was.
                            MWindow = new PritaTix.WindowControl.VENTUSX();
                            MWindow.Show();
                        }
                    }
                    else
                    {
                        Update = null;
                        MWindow = new PritaTix.WindowControl.VENTUSX();
                        MWindow.Show();
                    }
                }
            }
            else if (MouseX.Text == SONIXBoot)
            {
                //檢查是不是 V2 跟 VENTUS 家族
                string Check = CheckISPPASSWord();
                // For a device identified from bootloader mode, a successful update restarts
                // device listing so the device can be listed again. No settings window is opened.
                // An empty result from CheckISPPASSWord matches neither branch, so nothing
                // happens.
                if (Check == BLACKV2)
                {
                    Update = new PritaTix.WindowControl.FirmwareUpdate.BLACKV2(Convert.ToInt32(MainPage.Define.DeviceVID, 16), Convert.ToInt32(MainPage.Define.DevicePID, 16), MainPage.Language.BLACKV2FW);
                    Update.Owner = this;
                    LinkToProgram.Stop();
                    MouseX.Enabled = false;
                    Update.ShowDialog();
                    MouseX.Enabled = true;
                    if (Update.DialogResult.HasValue == false)
                    {
                    }
                    else if ((bool)Update.DialogResult)
                    {
                        Update = null;
                        StartListDevice.Start();
                    }
                    else
                    {
                        Update = null;
                    }
                }
                else if (Check == VENTUS)
                {
                    Update = new PritaTix.WindowControl.FirmwareUpdate.VENTUS(Convert.ToInt32(MainPage.Define.DeviceVID, 16), Convert.ToInt32(MainPage.Define.DevicePID, 16), MainPage.Language.VENTUSFW);
                    Update.Owner = this;
                    LinkToProgram.Stop();
                    MouseX.Enabled = false;
                    Update.ShowDialog();
                    MouseX.Enabled = true;
                    if (Update.DialogResult.HasValue == false)
                    {
                    }
                    else if ((bool)Update.DialogResult)
                    {
                        Update = null;
                        StartListDevice.Start();
                    }
                    else
                    {
                        Update = null;
                    }
                }
            }
        }
        /// <summary>
        /// Creates the tray icon, attaches SystemIcoMenu, and styles the menu items with sizes
        /// scaled by m. It wires the click and double-click handlers and sets the intervals and
        /// tick handlers of all three timers. The menu starts with only OSD, Web and Exit until
        /// ListDevice rebuilds it.
        /// </summary>
        private void SetWinFormControl()
        {
            notifyIcon = new NotifyIcon();
            notifyIcon.BalloonTipText = MainPage.Language.BonusName;
            notifyIcon.Text = MainPage.Language.BonusName;
            notifyIcon.Icon = PritaTix.Properties.Resources.MS6;
            notifyIcon.ContextMenuStrip = SystemIcoMenu;
            notifyIcon.Visible = true;
            notifyIcon.MouseDoubleClick += new MouseEventHandler(notifyIcon_MouseDoubleClick);
            // Every size and font below is divided by the scale factors. With factors of 1, an
            // item is 150 by 22 and its font is 10.
            SystemIcoMenu.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
            SystemIcoMenu.Items.AddRange(new ToolStripItem[] { OSD, Web, Exit });
            SystemIcoMenu.BackColor = System.Drawing.Color.White;
            SystemIcoMenu.Renderer = new MainPage.GridStrip.GridStripRenderer();
            Exit.Text = MainPage.Language.EXIT;
            Exit.Font = new System.Drawing.Font(Exit.Name, (float)(10 / m.M11), Exit.Font.Style, Exit.Font.Unit);
            Exit.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
            Exit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Exit.ForeColor = System.Drawing.Color.WhiteSmoke;
            Exit.Click += new EventHandler(Exit_Click);
            Web.Text = MainPage.Language.Web;
            Web.Font = new System.Drawing.Font(Exit.Name, (float)(10 / m.M11), Exit.Font.Style, Exit.Font.Unit);
            Web.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
            Web.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Web.ForeColor = System.Drawing.Color.WhiteSmoke;
            Web.Click += new EventHandler(Web_Click);
            MouseX.Text = MainPage.Language.SelectMouse;
            MouseX.Font = new System.Drawing.Font(Exit.Name, (float)(10 / m.M11), Exit.Font.Style, Exit.Font.Unit);
            MouseX.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
            MouseX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            MouseX.ForeColor = System.Drawing.Color.WhiteSmoke;
            OSD.Text = MainPage.Language.DISOSD;
            OSD.Font = new System.Drawing.Font(Exit.Name, (float)(10 / m.M11), Exit.Font.Style, Exit.Font.Unit);
            OSD.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
            OSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            OSD.ForeColor = System.Drawing.Color.WhiteSmoke;
            OSD.Click += new EventHandler(OSD_Click);
            AppStart.Font = new System.Drawing.Font(AppStart.Name, (float)(10 / m.M11), AppStart.Font.Style, AppStart.Font.Unit);
            AppStart.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
            AppStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            AppStart.ForeColor = System.Drawing.Color.WhiteSmoke;
            AppStart.Click += new EventHandler(AppStart_Click);
            // Sets the listing timer to 2 s, the LED flash timer to 500 ms and the link timer to 2
            // s. The constructor later changes the listing interval to 1 s.
            StartListDevice.Interval = new TimeSpan(0, 0, 0, 2, 0);
            StartListDevice.Tick += new EventHandler(StartListDevice_Tick);
            FlashLED.Interval = new TimeSpan(0, 0, 0, 0, 500);
            FlashLED.Tick += new EventHandler(FlashLED_Tick);
            LinkToProgram.Interval = new TimeSpan(0, 0, 0, 2, 0);
            LinkToProgram.Tick += new EventHandler(LinkToProgram_Tick);
        }
        /// <summary>
        /// A left double-click re-shows the open settings window. If no window is open, it selects
        /// the first listed device and runs ShowWindow. Nothing happens when no devices are listed.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {            
            if (e.Button == MouseButtons.Left)
            {
                if (Device != null)
                {
                    if (Device[0].Count != 0)
                    {
                        if (MWindow != null)
                        {
                            try
                            {
                                // Exceptions from Show on the existing window are swallowed, so a
                                // failed re-show does nothing.
                                MWindow.Show();
                            }
                            catch (SystemException)
                            {
                            }
                        }
                        else
                        {
                            // Copies column 0 of each Device list into Define, where ShowWindow
                            // and the update dialogs read it, and then sets MouseX.Text to pick
                            // the model branch.
                            MainPage.Define.MouseDevice = Device[0][0].ToString();
                            MainPage.Define.HIDDevice = Device[1][0].ToString();
                            MainPage.Define.DeviceVID = Device[6][0].ToString();
                            MainPage.Define.DevicePID = Device[7][0].ToString();
                            MainPage.Define.MReportLength = Device[2][0].ToString();
                            MainPage.Define.KReportLength = Device[3][0].ToString();
                            MainPage.Define.DeviceVersion = Device[8][0].ToString();
                            MouseX.Text = Device[4][0].ToString();
                            ShowWindow();
                        }
                    }
                }
            }
        }
        private void Exit_Click(object sender, EventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }
        /// <summary>
        /// Opens a web page through the shell's default handler.
        /// </summary>
        private void Web_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.mouse-vendor.example/");
        }
        /// <summary>
        /// Toggles the current user's Run entry named by Define.RegString. If the value exists, it
        /// is deleted and the label offers enabling. Otherwise it is set to the quoted executable
        /// path followed by " -s" and the label offers disabling.
        /// </summary>
        private void AppStart_Click(object sender, EventArgs e)
        {
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("Microsoft", true);
            Regkey = Regkey.OpenSubKey("Windows", true);
            Regkey = Regkey.OpenSubKey("CurrentVersion", true);
            Regkey = Regkey.OpenSubKey("Run", true);
            if (Regkey.GetValue(MainPage.Define.RegString) != null)
            {
                AppStart.Text = MainPage.Language.ELoadStText;
                Regkey.DeleteValue(MainPage.Define.RegString);
            }
            else
            {
                AppStart.Text = MainPage.Language.DLoadStText;
                Regkey.SetValue(MainPage.Define.RegString, "\"" + System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName + "\" -s");
            }
        }
        private void ShowWindow_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Toggles the OSD flag stored under the per-user settings key, treating a missing flag as
        /// "TRUE". Switching it off kills every process with the OSD name. Switching it on launches
        /// the OSD executable from the application folder. The label always shows the action the
        /// next click will take.
        /// </summary>
        private void OSD_Click(object sender, EventArgs e)
        {
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            // CreateSubKey opens the key if it exists and creates it if it does not. Repeating the
            // walk makes sure both levels exist before the final open.
            Regkey = Regkey.CreateSubKey("PridaRia");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.CreateSubKey("GAMING MOUSE");
            //OSDKEY
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            if (Regkey.GetValue("OSD") == null)
                Regkey.SetValue("OSD", "TRUE");
            if (Regkey.GetValue("OSD").ToString() == "TRUE")
            {
                // The flag is written before the processes are killed, so it reads "FALSE" even if
                // no OSD process was running.
                Regkey.SetValue("OSD", "FALSE");
                System.Diagnostics.Process.GetCurrentProcess();
                System.Diagnostics.Process[] MyProcess1 = System.Diagnostics.Process.GetProcessesByName("Pridalin eSPORTS OSD");
                for (int index = 0; MyProcess1.Length > index; index++)
                    MyProcess1[index].Kill();
                OSD.Text = MainPage.Language.ENOSD;
            }
            else
            {
                try
                {
                    // The flag is set to "TRUE" before the launch. If the launch throws, the
                    // exception is swallowed and the label stays unchanged.
                    Regkey.SetValue("OSD", "TRUE");
                    System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\" + "Pridalin eSPORTS OSD.exe");
                    OSD.Text = MainPage.Language.DISOSD;
                }
                catch (SystemException)
                {
                }
            }
        }
        /// <summary>
        /// Handles a left click on a submenu entry. It stops LED flashing, copies the entry's text
        /// into MouseX so ShowWindow picks the matching model, and finds the entry's index by
        /// reference among DropDownItems. That index selects the Device column copied into Define.
        /// </summary>
        private void Mouse_Click(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ToolStripItem s = (ToolStripItem)sender;
                FlashLED.Stop();
                MouseX.Text = s.Text;
                for (int index = 0; MouseX.DropDownItems.Count > index; index++)
                {
                    if (s == MouseX.DropDownItems[index])
                    {
                        MainPage.Define.MouseDevice = Device[0][index].ToString();
                        MainPage.Define.HIDDevice = Device[1][index].ToString();
                        MainPage.Define.DeviceVID = Device[6][index].ToString();
                        MainPage.Define.DevicePID = Device[7][index].ToString();
                        MainPage.Define.MReportLength = Device[2][index].ToString();
                        MainPage.Define.KReportLength = Device[3][index].ToString();
                        MainPage.Define.DeviceVersion = Device[8][index].ToString();
                        ShowWindow();
                        break;
                    }
                }
                //非特殊處理使用，這段程式碼主要處理剛剛選擇多個分成 0 多個的時候
                if (MouseX.DropDownItems.Count == 0 && Device[0].Count == 1)
                {
                    MainPage.Define.MouseDevice = Device[0][0].ToString();
                    MainPage.Define.HIDDevice = Device[1][0].ToString();
                    MainPage.Define.DeviceVID = Device[6][0].ToString();
                    MainPage.Define.DevicePID = Device[7][0].ToString();
                    MainPage.Define.MReportLength = Device[2][0].ToString();
                    MainPage.Define.KReportLength = Device[3][0].ToString();
                    MainPage.Define.DeviceVersion = Device[8][0].ToString();
                    ShowWindow();
                }
            }
        }
        /// <summary>
        /// Records the device under the pointer by matching the hovered entry's index in
        /// DropDownItems, then starts the flash timer.
        /// </summary>
        private void Mouse_Enter(object sender, EventArgs e)
        {
            ToolStripItem s = (ToolStripItem)sender;
            for (int index = 0; MouseX.DropDownItems.Count > index; index++)
            {
                if (s == MouseX.DropDownItems[index])
                {
                    FDevice = Device[0][index].ToString();
                    break;
                }
            }
            //非特殊處理使用，這段程式碼主要處理剛剛選擇多個分成 0 多個的時候
            if (MouseX.DropDownItems.Count == 0 && Device[0].Count == 1)
            {
                FDevice = Device[0][0].ToString();
            }
            FlashLED.Start();
        }
        /// <summary>
        /// Stops flashing and sends one fixed five-byte report to the last hovered device.
        /// </summary>
        private void Mouse_Leave(object sender, EventArgs e)
        {
            FlashLED.Stop();
            MainPage.Functions.SetFeature(new byte[5] { 0x00, 0xC4, 0x03, 0x03, 0x03 }, FDevice, 0x09);
        }
        /// <summary>
        /// Left click on the top mouse entry. It re-shows the open settings window. With no window
        /// open, a single listed device and no submenu, it selects that device and calls
        /// ShowWindow.
        /// </summary>
        private void Mouse2_Click(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (MWindow != null)
                {
                    try
                    {
                        MWindow.Show();
                    }
                    catch (SystemException)
                    {
                    }
                }
                else if (MouseX.DropDownItems.Count == 0 && Device[0].Count == 1)
                {
                    MainPage.Define.MouseDevice = Device[0][0].ToString();
                    MainPage.Define.HIDDevice = Device[1][0].ToString();
                    MainPage.Define.DeviceVID = Device[6][0].ToString();
                    MainPage.Define.DevicePID = Device[7][0].ToString();
                    MainPage.Define.MReportLength = Device[2][0].ToString();
                    MainPage.Define.KReportLength = Device[3][0].ToString();
                    MainPage.Define.DeviceVersion = Device[8][0].ToString();
                    ShowWindow();
                }
            }
        }
        /// <summary>
        /// Every 500 ms sends the flash report to the hovered device. If SetFeature reports
        /// failure, the timer stops and no further reports are sent.
        /// </summary>
        private void FlashLED_Tick(object sender, EventArgs e)
        {
            if (FDevice != "")
            {
                if (!MainPage.Functions.SetFeature(new byte[5] { 0x00, 0xC4, 0x03, 0x03, 0x02 }, FDevice, 0x09))
                {
                    FlashLED.Stop();
                }
            }
        }
        /// <summary>
        /// Refreshes Device and rebuilds the tray menu for zero, one or several devices. It then
        /// closes the settings window if the selected device path is no longer among the listed
        /// devices.
        /// </summary>
        private void ListDevice()
        {
            Device = MainPage.HIDFunction.ListForHidDevice();
            if (Device[0] == null)
                return;
            if (Device != null)
                beforeCount = Device[0].Count;
            if (beforeCount != Device[0].Count)
            {
                beforeCount = Device[0].Count;
                SystemIcoMenu.Close();
            }
            // With no devices listed, any settings window is closed and the menu loses its mouse
            // entry.
            if (Device[0].Count == 0)
            {
                if (MWindow != null)
                {
                    MWindow.Close();
                    MWindow = null;
                }
                SystemIcoMenu.Items.Clear();
                SystemIcoMenu.Items.AddRange(new ToolStripItem[] { AppStart, OSD, Web, Exit });
            }
            else if (Device[0].Count == 1)
            {
                // With one device, a fresh MouseX is created, so handlers on the previous instance
                // do not carry over. Its clicks go to Mouse2_Click.
                MouseX = null;
                MouseX = new ToolStripMenuItem();
                MouseX.DropDownItems.Clear();
                MouseX.Text = Device[4][0].ToString();
                MouseX.Font = new System.Drawing.Font(Exit.Name, (float)(10 / m.M11), Exit.Font.Style, Exit.Font.Unit);
                MouseX.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
                MouseX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                MouseX.ForeColor = System.Drawing.Color.WhiteSmoke;
                MouseX.MouseUp += new MouseEventHandler(Mouse2_Click);
                SystemIcoMenu.Items.Clear();
                SystemIcoMenu.Items.AddRange(new ToolStripItem[] { MouseX, AppStart, OSD, Web, Exit });
            }
            else if (Device[0].Count > 1)
            {
                // With several devices, the submenu is rebuilt with one entry per device, each
                // wired for click, hover-enter and hover-leave. The top text resets to the select
                // prompt only when no settings window is open, so an active model name stays
                // visible.
                MouseX.DropDownItems.Clear();
                if (MWindow == null)
                    MouseX.Text = MainPage.Language.SelectMouse;
                for (int i = 0; Device[0].Count > i; i++)
                {
                    ToolStripItem MouseItem = new ToolStripMenuItem();
                    MouseItem.Font = new System.Drawing.Font(Exit.Name, (float)(10 / m.M11), Exit.Font.Style, Exit.Font.Unit);
                    MouseItem.Size = new System.Drawing.Size((int)(150 / m.M11), (int)(22 / m.M22));
                    MouseItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    MouseItem.ForeColor = System.Drawing.Color.WhiteSmoke;
                    MouseItem.Text = Device[4][i].ToString();
                    MouseItem.MouseUp += new MouseEventHandler(Mouse_Click);
                    MouseItem.MouseEnter += new EventHandler(Mouse_Enter);
                    MouseItem.MouseLeave += new EventHandler(Mouse_Leave);
                    MouseX.DropDownItems.Add(MouseItem);
                }
                SystemIcoMenu.Items.Clear();
                MouseX.MouseUp += new MouseEventHandler(Mouse2_Click);
                SystemIcoMenu.Items.AddRange(new ToolStripItem[] { MouseX, AppStart, OSD, Web, Exit });
            }
            //當資訊不一致的時候，將註冊資料移除
            for (int i = 0; Device[0].Count > i; i++)
            {
                // Scans the listed device paths for Define.MouseDevice. If the last index is
                // reached without a match, the settings window is closed. For example, with 3
                // devices and no match, the window closes at i = 2. With no devices the loop does
                // not run.
                if (MainPage.Define.MouseDevice == Device[0][i].ToString())
                    break;
                else if (Device[0].Count - 1 == i)
                {
                    if (MWindow != null)
                    {
                        MWindow.Close();
                        MWindow = null;
                    }
                }
            }
        }
        /// <summary>
        /// Stopping right after the listing keeps the timer one-shot, so the device list is only
        /// refreshed on a device change or an explicit restart.
        /// </summary>
        private void StartListDevice_Tick(object sender, EventArgs e)
        {
            ListDevice();
            StartListDevice.Stop();
        }
        /// <summary>
        /// Runs once the window has a native handle, which the message hook and the SetWindowLong
        /// call both need. It then loads the scale matrix and sets the autostart label, the startup
        /// balloon and the OSD state, and finally starts the link timer.
        /// </summary>
        private void StartWindow_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            HwndSource source = HwndSource.FromHwnd(handle);
            source.AddHook(WndProc);
            MainPage.NativeMethods.SetWindowLong(handle, -20, (uint)0x00000080);
            // The menu sizes computed earlier in SetWinFormControl used m before this assignment.
            // Items built later by ListDevice use this matrix.
            m = MainPage.ScaleForm.Scale();
            Regkey = Registry.CurrentUser;
            // Walks to the Run key to set the autostart label. If any of the caught registry
            // errors occurs, the entry is disabled and shows the enable label.
            try
            {
                Regkey = Regkey.OpenSubKey("Software", true);
                Regkey = Regkey.OpenSubKey("Microsoft", true);
                Regkey = Regkey.OpenSubKey("Windows", true);
                Regkey = Regkey.OpenSubKey("CurrentVersion", true);
                Regkey = Regkey.OpenSubKey("Run", true);
                if (Regkey.GetValue(MainPage.Define.RegString) == null)
                {
                    AppStart.Text = MainPage.Language.ELoadStText;
                }
                else
                {
                    AppStart.Text = MainPage.Language.DLoadStText;
                }
            }
            catch (System.Security.SecurityException)
            {
                AppStart.Enabled = false;
                AppStart.Text = MainPage.Language.ELoadStText;
            }
            catch (ArgumentNullException)
            {
                AppStart.Enabled = false;
                AppStart.Text = MainPage.Language.ELoadStText;
            }
            catch (ObjectDisposedException)
            {
                AppStart.Enabled = false;
                AppStart.Text = MainPage.Language.ELoadStText;
            }
            catch (IOException)
            {
                AppStart.Enabled = false;
                AppStart.Text = MainPage.Language.ELoadStText;
            }
            try
            {
                // The balloon appears unless the first argument is "true". If the arguments are
                // missing, the exception is swallowed and no balloon appears.
                if(App.Args[0] != "true")
                    notifyIcon.ShowBalloonTip(2000, MainPage.Language.BonusName, MainPage.Language.BonusName, ToolTipIcon.Warning);
            }
            catch (SystemException)
            {
            }
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.CreateSubKey("PridaRia");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.CreateSubKey("GAMING MOUSE");
            //OSDKEY
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            // A missing flag is created as "TRUE". When the flag is "TRUE", the OSD executable is
            // launched at startup and any launch error is ignored.
            if (Regkey.GetValue("OSD") == null)
                Regkey.SetValue("OSD", "TRUE");
            if (Regkey.GetValue("OSD").ToString() == "TRUE")
            {
                try
                {
                    OSD.Text = MainPage.Language.DISOSD;
                    System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\" + "Pridalin eSPORTS OSD.exe");
                }
                catch (SystemException)
                {
                }
            }
            else
                OSD.Text = MainPage.Language.ENOSD;
            LinkToProgram.Start();
        }
        /// <summary>
        /// Stops the link timer and hides the tray icon while the window closes.
        /// </summary>
        private void StartWindow_Closing(object sender, CancelEventArgs e)
        {
            LinkToProgram.Stop();
            if (notifyIcon != null)
                notifyIcon.Visible = false;
        }
        /// <summary>
        /// Makes sure the model's key exists, then tries profile slots 0 to 9 in order. It returns
        /// {LinkName, LinkON, slot} for the first slot whose link name equals AppName, and three
        /// empty strings when no slot matches. For example, Profile3LinkName "game" with
        /// Profile3LinkON "TRUE" gives {"game", "TRUE", "3"}.
        /// </summary>
        private string[] GetLinkProfileData(string ModelName, string AppName)
        {
            // This local variable shadows the Regkey field.
            RegistryKey Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.CreateSubKey("PridaRia");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.CreateSubKey("GAMING MOUSE");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            Regkey = Regkey.CreateSubKey(ModelName);
            //檢查設定檔
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            // The model key is opened read-only for the lookups below.
            Regkey = Regkey.OpenSubKey(ModelName);
            string[] TempString = { "", "", "" }; ;
            try
            {
                // A missing value makes ToString throw. The catch then skips the slot, leaving
                // TempString with whatever was filled before the throw, and the next slot
                // overwrites it.
                TempString[0] = Regkey.GetValue("Profile0LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile0LinkON").ToString();
                TempString[2] = "0";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch(SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile1LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile1LinkON").ToString();
                TempString[2] = "1";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile2LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile2LinkON").ToString();
                TempString[2] = "2";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile3LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile3LinkON").ToString();
                TempString[2] = "3";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile4LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile4LinkON").ToString();
                TempString[2] = "4";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile5LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile5LinkON").ToString();
                TempString[2] = "5";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile6LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile6LinkON").ToString();
                TempString[2] = "6";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile7LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile7LinkON").ToString();
                TempString[2] = "7";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile8LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile8LinkON").ToString();
                TempString[2] = "8";
                if (TempString[0] == AppName)
                    return TempString;
                else
                    TempString = new string[] { "", "", "" };
            }
            catch (SystemException)
            {
            }
            try
            {
                TempString[0] = Regkey.GetValue("Profile9LinkName").ToString();
                TempString[1] = Regkey.GetValue("Profile9LinkON").ToString();
                TempString[2] = "9";
                if (TempString[0] == AppName)
                    return TempString;
            }
            catch (SystemException)
            {
            }
            // Returns a fresh empty triple, so a partial read from slot 9 never reaches the
            // caller.
            return new string[] { "", "", "" }; ;
        }
        /// <summary>
        /// Reads the stored OSDHandle window handle and sends message 0xFFFF with the profile
        /// number as wParam. Nothing is sent when the value is absent. The two methods that follow
        /// do the same with a different value name.
        /// </summary>
        private void SendProfileNumber(int Num)
        {
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.CreateSubKey("PridaRia");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.CreateSubKey("GAMING MOUSE");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            if (Regkey.GetValue("OSDHandle") != null)
            {
                // The handle is stored as a 32-bit integer and converted to IntPtr for
                // SendMessage.
                OSDHandle = (IntPtr)Convert.ToInt32(Regkey.GetValue("OSDHandle"));
                MainPage.NativeMethods.SendMessage(OSDHandle, 0xFFFF, (IntPtr)Num, IntPtr.Zero);
            }
        }
        private void SendBLACKV2ProfileNumber(int Num)
        {
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.CreateSubKey("PridaRia");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.CreateSubKey("GAMING MOUSE");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            if (Regkey.GetValue("BLACKV2Handle") != null)
            {
                OSDHandle = (IntPtr)Convert.ToInt32(Regkey.GetValue("BLACKV2Handle"));
                MainPage.NativeMethods.SendMessage(OSDHandle, 0xFFFF, (IntPtr)Num, IntPtr.Zero);
            }
        }
        private void SendVENTUSProfileNumber(int Num)
        {
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.CreateSubKey("PridaRia");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.CreateSubKey("GAMING MOUSE");
            Regkey = Registry.CurrentUser;
            Regkey = Regkey.OpenSubKey("Software", true);
            Regkey = Regkey.OpenSubKey("PridaRia", true);
            Regkey = Regkey.OpenSubKey("GAMING MOUSE", true);
            if (Regkey.GetValue("VENTUSHandle") != null)
            {
                OSDHandle = (IntPtr)Convert.ToInt32(Regkey.GetValue("VENTUSHandle"));
                MainPage.NativeMethods.SendMessage(OSDHandle, 0xFFFF, (IntPtr)Num, IntPtr.Zero);
            }
        }
        /// <summary>
        /// Runs on a worker thread. It finds the foreground window's process name and, for each
        /// listed device, picks a model by PID, looks up the linked profile for that process, and
        /// sends it when linking is on and the application changed. Any SystemException ends the
        /// pass silently.
        /// </summary>
        private void LinkFunction()
        {

            try
            {
                uint WhoAreYou;
                // Gets the process id that owns the foreground window and loads that process to
                // read its name.
                MainPage.NativeMethods.GetWindowThreadProcessId(MainPage.NativeMethods.GetForegroundWindow(), out WhoAreYou);
                System.Diagnostics.Process tmp2 = System.Diagnostics.Process.GetProcessById((int)WhoAreYou);
                NowApp = tmp2.ProcessName;
                if (tmp2 != null && Device[0].Count > 0)
                {
                    for (int Index = 0; Device[0].Count > Index; Index++)
                    {
                        string[] Data;
                        // Column 7 holds the PID as hex, so "1007" parses to 4103.
                        switch (Convert.ToInt32(Device[7][Index].ToString(), 16))
                        {
                            //VENTUS X
                            case 4103:
                                Data = GetLinkProfileData("VENTUSX", NowApp);
                                // A "TRUE" flag sends the profile only on an application change.
                                // Otherwise CurrentApp takes the found name, which is empty when
                                // no slot matched.
                                if (Data[1] == "TRUE")
                                {
                                    if (CurrentApp != NowApp)
                                        MainPage.Functions.SetFeature(new byte[4] { 0x00, 0xC4, 0x07, Convert.ToByte(Data[2]) }, Device[0][Index], 0x09);
                                }
                                else
                                    CurrentApp = Data[0];
                                break;
                            //BLACK V2
                            case 4102:
                                Data = GetLinkProfileData("BLACK V2", NowApp);
                                if (Data[1] == "TRUE")
                                {
                                    if (CurrentApp != NowApp)
                                    {
                                        // Notifies both stored windows of the profile number, then
                                        // sends two feature reports to the device.
                                        SendProfileNumber(Convert.ToInt32(Data[2]));
                                        SendBLACKV2ProfileNumber(Convert.ToInt32(Data[2]));
                                        MainPage.Functions.SetFeature(new byte[8] { 0x00, 0xC4, 0x07, Convert.ToByte(Data[2], 16), 0x00, 0x00, 0x00, 0x00 }, Device[0][Index], 0x09);
                                        // Prefixes the slot digit with "5" and parses the result
                                        // as hex. For example, slot "3" becomes "53", which is
                                        // 0x53 or 83.
                                        MainPage.Functions.SetFeature(new byte[5] { 0x00, 0xDE, 0x8C, Convert.ToByte("5" + Data[2], 16), 0x00 }, Device[0][Index], 0x09);
                                    }
                                }
                                else
                                    CurrentApp = Data[0];
                                break;
                            //VENTUS
                            case 4100:
                                Data = GetLinkProfileData("VENTUS", NowApp);
                                if (Data[1] == "TRUE")
                                {
                                    if (CurrentApp != NowApp)
                                    {
                                        SendProfileNumber(Convert.ToInt32(Data[2]));
                                        SendVENTUSProfileNumber(Convert.ToInt32(Data[2]));
                                        MainPage.Functions.SetFeature(new byte[8] { 0x00, 0xC4, 0x07, Convert.ToByte(Data[2], 16), 0x00, 0x00, 0x00, 0x00 }, Device[0][Index], 0x09);
                                        MainPage.Functions.SetFeature(new byte[5] { 0x00, 0xDE, 0x8C, Convert.ToByte("5" + Data[2], 16), 0x00 }, Device[0][Index], 0x09);
                                    }
                                }
                                else
                                    CurrentApp = Data[0];
                                break;
                        }
                        //在最後一次的時候將目前程式給予暫時儲存
                        if (Device[0].Count - 1 == Index)
                            CurrentApp = NowApp;
                    }
                }
            }
            catch (SystemException)
            {
            }
        }
        /// <summary>
        /// If the previous worker is still in the Running state, it is aborted and dropped. A new
        /// LinkFunction thread is always started, so at most one pass from this handler is meant to
        /// be active.
        /// </summary>
        private void LinkToProgram_Tick(object sender, EventArgs e)
        {
            if (Link != null)
            {
                if (Link.ThreadState == System.Threading.ThreadState.Running)
                {
                    Link.Abort();
                    Link = null;
                }
            }
            Link = new System.Threading.Thread(LinkFunction);
            Link.Start();
        }
    }
}
