/*
 * Edits mouse macros stored as .mac files in a folder under the user's documents, inside a WPF
 * window that records raw input. Picking a file in MacroList loads its bytes into MacroData and
 * decodes them into the shared MainPage.Macro.MacroList, which MacroListView displays. Recording
 * hooks WndProc to the window handle: each captured input becomes a list entry, and every edit
 * (record, insert, move, delete, delay change) is followed by CalMacroLength, which re-encodes the
 * list into MacroData. Apply, OK and pressing Return in the name box write MacroData back to disk.
 * The UI and the byte buffer are kept in step only through these calls, so any new edit path must
 * end with CalMacroLength.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Microsoft.Win32;
using PritaTix.Properties;
using PritaTix.Warning;


// ReSharper disable InconsistentNaming
namespace PritaTix.WindowControl.FBLACKV2
// ReSharper restore InconsistentNaming
{
    /// <summary>
    /// MacroPage.xaml 的互動邏輯
    /// </summary>
    public partial class MacroPage
    {
        /// <summary>
        /// Last pointer position inside the window, updated on every mouse move and read when the
        /// left button goes down to decide whether the press should drag the window.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White foreground passed with every hover image swap.
        /// </summary>
        private readonly SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// True while the pointer is over STOP, so that WndProc ignores the input used to click
        /// STOP and that click is not recorded as a macro step.
        /// </summary>
        private bool mouseinSTOP;
        /// <summary>
        /// Folder that every file operation on this page builds paths from; file names in MacroList
        /// are stored relative to it, without the ".mac" extension.
        /// </summary>
        private readonly string MacroFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\BLACK V2\\Macro\\";
        /// <summary>
        /// Entry most recently produced by MainPage.Macro.RecordMacro; WndProc adjusts its delay
        /// before adding it to the list.
        /// </summary>
        private MainPage.Macro.Macrox KeyData;
        /// <summary>
        /// Two-digit suffix counter used by NewFile when the plain name is taken; it returns to 1
        /// whenever a "01" file is created successfully.
        /// </summary>
        private int filecount = 1;
        /// <summary>
        /// In-memory image of the selected .mac file. Byte 3 holds three times the step count, byte
        /// 5 the name's byte length with the UTF-16 name from byte 6, and each step takes three
        /// bytes from offset 40. Loading a file replaces the whole array with that file's bytes.
        /// </summary>
        private byte[] MacroData = new byte[292];
        /// <summary>
        /// The warning dialog currently open, kept so it can be brought forward or closed along
        /// with this window.
        /// </summary>
        private Window PopWindow = null;
        public MacroPage()
        {
            InitializeComponent();
            // Captions are set in code rather than XAML so they follow the language chosen in
            // MainPage.Language.
            PathUIString();
        }

        private void PathUIString()
        {
            KeyL.Content = MainPage.Language.Text159;
            KeyLTime.Content = MainPage.Language.Text160;
            IN.Content = MainPage.Language.Text205;
            MS.Content = MainPage.Language.Text165;
            MN1.Content = MainPage.Language.Text164;
            NEW.ToolTip = MainPage.Language.Text036;            
            NEW.Content = MainPage.Language.Text036;
            DELETE.ToolTip = MainPage.Language.Text080;
            DELETE.Content = MainPage.Language.Text080;
            COPY.ToolTip = MainPage.Language.Text081;
            COPY.Content = MainPage.Language.Text081;
            IMPORT.ToolTip = MainPage.Language.Text082;
            IMPORT.Content = MainPage.Language.Text082;
            EXPORT.ToolTip = MainPage.Language.Text083;
            EXPORT.Content = MainPage.Language.Text083;
            ApplyB.Content = MainPage.Language.Text068;
            ApplyB.ToolTip = MainPage.Language.Text068;
            CancelB.Content = MainPage.Language.Text161;
            CancelB.ToolTip = MainPage.Language.Text161;
            OKB.Content = MainPage.Language.Text067;
            OKB.ToolTip = MainPage.Language.Text067;
            RECORD.Content = MainPage.Language.Text084;
            RECORD.ToolTip = MainPage.Language.Text084;
            STOP.Content = MainPage.Language.Text085;
            STOP.ToolTip = MainPage.Language.Text085;
            DELETECMD.Content = MainPage.Language.Text201;
            DELETECMD.ToolTip = MainPage.Language.Text201;
            INSERT.Content = MainPage.Language.Text205;
            INSERT.ToolTip = MainPage.Language.Text205;
            MoveUp.ToolTip = MainPage.Language.Text087;
            MoveDown.ToolTip = MainPage.Language.Text088;
            AuDTT.Content = MainPage.Language.Text086;
            IAuDTT.Content = MainPage.Language.Text086;
            DDT.Content = MainPage.Language.Text136;
            IDDT.Content = MainPage.Language.Text136;
            IgnoreDTT.Content = MainPage.Language.Text158;
            IIgnoreDTT.Content = MainPage.Language.Text158;
            ms.Content = MainPage.Language.Text026;
            Ims.Content = MainPage.Language.Text026;
            IRECORD.Content = MainPage.Language.Text084;
            IRECORD.ToolTip = MainPage.Language.Text084;
            ISTOP.Content = MainPage.Language.Text085;
            ISTOP.ToolTip = MainPage.Language.Text085;
            IINSERT.Content = MainPage.Language.Text205;
            IINSERT.ToolTip = MainPage.Language.Text205;
            ICANCEL.Content = MainPage.Language.Text161;
            ICANCEL.ToolTip = MainPage.Language.Text161;

            S1.Content = MainPage.Language.Text032;
            S1.ToolTip = MainPage.Language.Text032;
            S2.Content = MainPage.Language.Text033;
            S2.ToolTip = MainPage.Language.Text033;
            S3.Content = MainPage.Language.Text034;
            S3.ToolTip = MainPage.Language.Text034;
            S4.Content = MainPage.Language.Text035;
            S4.ToolTip = MainPage.Language.Text035;
        }
        /// <summary>
        /// Rebuilds the file drop-down from every .mac file under MacroFolder, subfolders included.
        /// When none exist, it first creates a default "NewMacro.mac" from the embedded template,
        /// so the list is never empty afterwards.
        /// </summary>
        private void ListMacro()
        {
            MacroList.Items.Clear();
            var FileName = Directory.GetFiles(MacroFolder, "*.mac", SearchOption.AllDirectories);

            if (FileName.Length == 0)
            {
                NewFile(".mac", Properties.Resources.Macro, MacroFolder, "NewMacro", "");
            }

            // Read again so the file NewFile may just have created is included.
            FileName = Directory.GetFiles(MacroFolder, "*.mac", SearchOption.AllDirectories);

            for (var i = 0; FileName.Length > i; i++)
            {
                // ToolTip keeps the full relative name, which later code joins with MacroFolder
                // and ".mac" to find the file; Content is the same name shortened by SmallerString
                // to 28 for display.
                var MCI = new ComboBoxItem
                {
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Width = 193,
                    Height = 25,
                    MaxWidth = 193,
                    MinHeight = 25,
                    Style = (Style)TryFindResource("TtComboBoxItemII"),
                    FontSize = 14,
                    Content = MainPage.Functions.SmallerString(FileName[i].Replace("\\\\", "\\").Replace(MacroFolder, "").Replace(".mac", ""), 28),
                    ToolTip = FileName[i].Replace("\\\\", "\\").Replace(MacroFolder, "").Replace(".mac", "")
                };
                MacroList.Items.Add(MCI);
            }
        }

        /// <summary>
        /// Encodes MainPage.Macro.MacroList into MacroData: three bytes per step from offset 40
        /// (scan code, a constant 1, delay divided by 20), then byte 3 set to three times the
        /// count. Example: a 100ms step is stored as 5, and 5000ms as 250, which still fits a byte.
        /// </summary>
        private void CalMacroLength()
        {
            try
            {
                for (var i = 0; MainPage.Macro.MacroList.Count > i; i++)
                {
                    MacroData[40 + i * 3] = MainPage.Macro.GetKeyScanCode(MainPage.Macro.MacroList[i].Button, MainPage.Macro.MacroList[i].Action);
                    MacroData[41 + i * 3] = 1;
                    // The delay text is stored with an "ms" suffix, so the suffix is stripped
                    // before parsing.
                    MacroData[42 + i * 3] = (byte)(Convert.ToInt32(MainPage.Macro.MacroList[i].Delay.Replace("ms", "")) / 20);
                }

                MacroData[2] = 2;
                // Bytes left over from a previously longer list are not cleared; byte 3 alone
                // tells readers how many steps are valid.
                MacroData[3] = (byte)(MainPage.Macro.MacroList.Count * 3 % 256);
            }
            catch (SystemException)
            {
                // Reached when a delay cannot be parsed or a step no longer fits the buffer: step
                // 85 would need offset 40 + 84 * 3 = 292, one past the end of a 292-byte array.
                // The last step is dropped, recording stops and the view reselects the new last
                // row before the user is warned.
                MainPage.Macro.MacroList.RemoveAt(MainPage.Macro.MacroList.Count -1);
                MacroData[2] = 2;
                MacroData[3] = (byte)(MainPage.Macro.MacroList.Count * 3 % 256);

                StopRecord();
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1;
                MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);
                ShowPopWindow(MainPage.Language.Text101, MainPage.Language.Text102);
            }
        }
        /// <summary>
        /// Creates a .mac file from a template and returns the name used (base name plus suffix).
        /// CreateNew throws IOException when the file exists: an empty suffix then retries with the
        /// current filecount formatted as two digits, and a numbered suffix retries with filecount
        /// raised by one, up to 99. Example: with NewMacro01 and NewMacro02 present and filecount
        /// at 1, a call with "01" tries 02, then creates NewMacro03.
        /// </summary>
        private string NewFile(string FileExtension, byte[] File, string FileFolder, string FileName, string FileCount)
        {
            try
            {
                var FS = new FileStream(FileFolder + "\\" + FileName + FileCount + FileExtension, FileMode.CreateNew);
                // Only reached after the file was created, so the counter resets only on a
                // successful "01" create.
                if (FileCount == "01")
                {
                    filecount = 1;
                }
                using (var BW = new BinaryWriter(FS))
                {
                    // The file's display name is written into the template's header starting at
                    // offset 5: a length byte followed by the UTF-16 bytes of the name.
                    var Temp = Encoding.Unicode.GetBytes(FileName + FileCount);
                    var FNby = new byte[47];
                    FNby[0] = (byte)(Temp.Length * 2);

                    for (var i = 1; Temp.Length + 1 > i; i++)
                    {
                        FNby[i] = Temp[i - 1];
                    }

                    for (var i = 0; 46 > i; i++)
                    {
                        File[i + 5] = FNby[i];
                        File[i + 5] = FNby[i];
                    }

                    for (var i = 0; File.Length > i; i++)
                    {
                        BW.BaseStream.WriteByte(File[i]);
                    }
                    BW.Close();
                }
                FS.Dispose();
            }
            catch (IOException)
            {
                if (FileCount == "")
                {
                    // An empty suffix means the plain name was taken, so numbering starts from the
                    // counter's current value instead of incrementing it.
                    return NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                }
                else
                {
                    filecount++;
                    if (filecount < 100)
                    {
                        return NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                    }
                }
                // When every suffix up to 99 is taken, the last name tried is returned even though
                // no file was created.
                return FileName + FileCount;
            }
            return FileName + FileCount;
        }
        /// <summary>
        /// Window hook that turns raw input into macro steps. It only acts on message 0xff while a
        /// recording is running (both RECORD and IRECORD disabled), the pointer is not over STOP,
        /// and the record group is enabled. It always returns IntPtr.Zero without setting handled,
        /// so normal processing of the message continues.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 0xff && RECORD.IsEnabled == false && IRECORD.IsEnabled == false && mouseinSTOP == false && RecordG.IsEnabled)
            {
                MainPage.Functions.GetRawData(lParam);
                KeyData = MainPage.Macro.RecordMacro(hwnd, Msg, wParam, lParam);

                if (KeyData.No != null)
                {
                    // In the main panel, the Default option replaces the captured delay with
                    // DelayText and the Ignore option with 0; otherwise the delay RecordMacro
                    // produced is kept.
                    if (DefaultDT.IsChecked != null && (DefaultDT.IsChecked.Value && INSERTG.Visibility == Visibility.Hidden))
                    {
                        KeyData.Delay = DelayText.Text;
                    }
                    else if (IgnoreDT.IsChecked != null && (IgnoreDT.IsChecked.Value && INSERTG.Visibility == Visibility.Hidden))
                    {
                        KeyData.Delay = "0";
                    }

                    // The insert panel has its own copies of the delay options, used only while it
                    // is visible.
                    if (IDefaultDT.IsChecked != null && (IDefaultDT.IsChecked.Value && INSERTG.Visibility == Visibility.Visible))
                    {
                        KeyData.Delay = IDelayText.Text;
                    }
                    else if (IIgnoreDT.IsChecked != null && (IIgnoreDT.IsChecked.Value && INSERTG.Visibility == Visibility.Visible))
                    {
                        KeyData.Delay = "0";
                    }

                    if (Convert.ToInt32(KeyData.Delay) > 5000)
                    {
                        KeyData.Delay = "5000";
                    }

                    // A delay describes the pause after a step, so the new entry's delay is moved
                    // onto the step before it and the new entry starts at 0. The value is rounded
                    // down to a multiple of 20, the unit the file stores: 137 becomes 120.
                    if (MainPage.Macro.MacroList.Count > 0)
                    {
                        KeyData.Delay = (Convert.ToInt32(KeyData.Delay) / 20 * 20).ToString();
                        // Inserting before the selected row gives the delay to the row above the
                        // insertion point, or to the selected row itself when inserting at the
                        // top.
                        if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 0)
                        {
                            if (MacroListView.SelectedIndex != 0)
                            {
                                MainPage.Macro.MacroList[MacroListView.SelectedIndex - 1].Delay = KeyData.Delay + "ms";
                            }
                            else
                            {
                                MainPage.Macro.MacroList[MacroListView.SelectedIndex].Delay = KeyData.Delay + "ms";
                            }

                        }
                        else
                        {
                            MainPage.Macro.MacroList[MacroListView.SelectedIndex].Delay = KeyData.Delay + "ms";
                        }
                        KeyData.Delay = "0";
                    }
                    else
                    {
                        KeyData.Delay = "0";
                    }
                    
                    KeyData.Delay = KeyData.Delay + "ms";
                    // Insert mode 0 places the step before the selected row and mode 1 after it;
                    // both then move the selection down one so the next step lands after this one.
                    // Outside insert mode the step is appended and selected.
                    if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 0)
                    {
                        MainPage.Macro.MacroList.Insert(MacroListView.SelectedIndex, KeyData);
                        MacroListView.SelectedIndex = MacroListView.SelectedIndex + 1;
                    }
                    else if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 1)
                    {
                        MainPage.Macro.MacroList.Insert(MacroListView.SelectedIndex + 1, KeyData);
                        MacroListView.SelectedIndex = MacroListView.SelectedIndex + 1;
                    }
                    else
                    {
                        MainPage.Macro.MacroList.Add(KeyData);
                        MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1;
                    }

                    // Setting ItemsSource to null and back makes the view re-read the list after
                    // it was changed in place. Assigning the same instance again would not refresh
                    // it, and the rebuild clears the selection, so it is set again.
                    var Selected = MacroListView.SelectedIndex;
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                    MacroListView.SelectedIndex = Selected;
                    MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);

                    // Re-encodes so MacroData matches the list after every captured step.
                    CalMacroLength();
                }
            }

            return IntPtr.Zero;
        }
        /// <summary>
        /// Shows a modal warning, closing any one already open first, and returns its DialogResult
        /// with null treated as false.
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

                PopWindow = new WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            else
            {
                PopWindow = new WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }

            return PopWindow.DialogResult ?? false;
        }
        /// <summary>
        /// Brings an open warning forward whenever this window is activated, so it does not end up
        /// hidden behind it.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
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
        }
        /// <summary>
        /// Closes any open warning together with this window; errors from a warning that is already
        /// closed are ignored.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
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
        }
        /// <summary>
        /// Setup order matters: the hook and raw-input registration need the window handle, which
        /// exists by Loaded. The shared list is then cleared before the files are listed. Selecting
        /// the first file raises MacroList_SelectionChanged, which loads it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.Macro.initKeyDatax();
            var handle = new WindowInteropHelper(this).Handle;
            HwndSource.FromHwnd(handle).AddHook(WndProc);

            MainPage.Functions.RegRawInput2(handle);
            MainPage.Macro.MacroList.Clear();
            ListMacro();

            // The list view columns show each entry's Button and Delay properties.
            xb.DisplayMemberBinding = new Binding("Button");
            xd.DisplayMemberBinding = new Binding("Delay");

            ICOMBOBOX.SelectedIndex = 0;

            // ListMacro creates a file when the folder is empty, so this branch only runs if the
            // list still came back with no items.
            if (MacroList.Items.Count == 0)
            {
                NewFile(".mac", Properties.Resources.Macro, MacroFolder, "NewMacro", "01");
                ListMacro();
                MacroList.SelectedIndex = 0;
            }
            else
            {
                MacroList.SelectedIndex = 0;
            }

            // Apply stays disabled until an edit enables it.
            ApplyB.IsEnabled = false;
        }
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
        /// <summary>
        /// Only presses inside the top band (x below 1048, y below 45) move the window; DragMove
        /// throws InvalidOperationException when the button is no longer down, which is ignored.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < 1048 && WindowMouseXY.Y < 45)
                {
                    DragMove();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Hover images for the Apply button; the same handlers are reused by other buttons that
        /// share its look.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png"), Color1);
        }
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png"), Color1);
        }
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            DialogResult = false;
        }
        /// <summary>
        /// Saves the current name and MacroData to the selected file, then closes the window with a
        /// true result. The wait cursor covers the file write.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            if (MacroList.SelectedIndex > -1)
            {
                // Byte 5 takes the UTF-16 byte count; the name box allows at most 14 characters,
                // so at most 28 bytes fill offsets 6 to 33, below the step area at 40.
                var Temp = Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)Temp.Length;
                for (var i = 0; Temp.Length > i; i++)
                {
                    MacroData[6 + i] = Temp[i];
                }

                // The file is found by the item's ToolTip, its full relative name, so the write
                // goes to the file that was loaded even if the name box now shows a different
                // text.
                File.WriteAllBytes(MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac", MacroData);
            }
            Mouse.OverrideCursor = Cursors.Arrow;
            DialogResult = true;
        }

        /// <summary>
        /// Same save as OK without closing the window; Apply is disabled again until the next edit.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            if (MacroList.SelectedIndex > -1)
            {
                var Temp = Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)Temp.Length;
                for (var i = 0; Temp.Length > i; i++)
                {
                    MacroData[6 + i] = Temp[i];
                }

                File.WriteAllBytes(MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac", MacroData);
                ApplyB.IsEnabled = false;
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Runs only for the Return key: writes MacroData under the name typed in MacTextBox, then
        /// deletes the old file when the names differ. The comparison ignores case because Windows
        /// file names do, so a change of case alone leaves just the file that was rewritten.
        /// </summary>
        private void SaveMacroName(object sender, string e)
        {
            if (e == "Return")
            {
                Cursor = Cursors.Wait;
                var sss = MacTextBox.Text;
                var Temp = Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)Temp.Length;
                for (var i = 0; Temp.Length > i; i++)
                {
                    MacroData[6 + i] = Temp[i];
                }

                File.WriteAllBytes(MacroFolder + MacTextBox.Text + ".mac", MacroData);

                if (!string.Equals(((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).Content.ToString(), sss, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac");
                }
                // After re-listing, the renamed file is reselected by its displayed name; if no
                // item matches, the selection is left as ListMacro left it.
                ListMacro();
                for (var i = 0; MacroList.Items.Count > i; i++)
                {
                    if (((ComboBoxItem)MacroList.Items[i]).Content.ToString() == sss)
                    {
                        MacroList.SelectedIndex = i;
                        Cursor = Cursors.Arrow;
                        return;
                    }
                }
                Cursor = Cursors.Arrow;
            }
        }
        private void MacTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            SaveMacroName(sender, e.Key.ToString());
        }
        /// <summary>
        /// Strips characters Windows does not allow in file names. Only the first kind found is
        /// removed per call; assigning Text raises this handler again, so the next kind is removed
        /// on the following call.
        /// </summary>
        private void MacTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var TB = (TextBox)sender;


            if (TB.Text.Contains("\\"))
            {
                TB.Text = TB.Text.Replace("\\", "");
            }
            else if (TB.Text.Contains("/"))
            {
                TB.Text = TB.Text.Replace("/", "");
            }
            else if (TB.Text.Contains(":"))
            {
                TB.Text = TB.Text.Replace(":", "");
            }
            else if (TB.Text.Contains("*"))
            {
                TB.Text = TB.Text.Replace("*", "");
            }
            else if (TB.Text.Contains("?"))
            {
                TB.Text = TB.Text.Replace("?", "");
            }
            else if (TB.Text.Contains('"'))
            {
                TB.Text = TB.Text.Replace('"'.ToString(), "");
            }
            else if (TB.Text.Contains("<"))
            {
                TB.Text = TB.Text.Replace("<", "");
            }
            else if (TB.Text.Contains(">"))
            {
                TB.Text = TB.Text.Replace(">", "");
            }
            else if (TB.Text.Contains("|"))
            {
                TB.Text = TB.Text.Replace("|", "");
            }

            // Names are capped at 14 characters, which keeps the UTF-16 name within the header
            // space before offset 40.
            if (TB.Text.Length >= 15)
            {
                TB.Text = TB.Text.Substring(0, 14);
            }
            // Rewriting Text moves the caret, so it is put back at the end.
            TB.Select(TB.Text.Length, 0);
        }
        private void MRB_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Creates a new "NewMacro" file with a free two-digit suffix and selects it by the name
        /// NewFile returns.
        /// </summary>
        private void New_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var a = NewFile(".mac", Properties.Resources.Macro, MacroFolder, "NewMacro", "01");
            ListMacro();
            for (var i = 0; MacroList.Items.Count > i; i++)
            {
                if (((ComboBoxItem)MacroList.Items[i]).Content.ToString() == a)
                {
                    MacroList.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Copies the chosen file into MacroFolder, overwriting one with the same name; copy errors
        /// are ignored. The list is rebuilt even when the dialog was cancelled, which leaves
        /// FileName empty.
        /// </summary>
        private void IMPORT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var OFD = new OpenFileDialog
            {
                FileName = "",
                InitialDirectory = MacroFolder,
                Filter = "Macro File(*.mac)|*.mac"
            };
            OFD.ShowDialog();
            if (OFD.FileName != (string.Empty))
            {
                try
                {
                    File.Copy(OFD.FileName, MacroFolder + OFD.SafeFileName, true);

                }
                catch (SystemException)
                {
                }
            }
            ListMacro();
        }

        private void EXPORT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var SFD = new SaveFileDialog
            {

                FileName = "",
                InitialDirectory = MacroFolder,
                Filter = "Macro File(*.mac)|*.mac"
            };
            SFD.ShowDialog();
            var Combox = new ComboBoxItem();
            // Without a selected file nothing is exported.
            if (MacroList.Items.Count > 0 && MacroList.SelectedIndex > -1)
            {
                Combox = (ComboBoxItem)MacroList.Items[MacroList.SelectedIndex];
                try
                {
                    File.Copy(MacroFolder + Combox.ToolTip + ".mac", SFD.FileName, true);
                }
                catch (SystemException)
                {
                }
            }
            else
            {
                Combox = null;
                return;
            }

            // The copy only runs when a target file was chosen in the dialog.
            if (SFD.FileName != (string.Empty))
            {
                try
                {
                    File.Copy(MacroFolder + Combox.ToolTip + ".mac", SFD.FileName, true);

                }
                catch (SystemException)
                {

                }
            }

            Combox = null;
        }

        /// <summary>
        /// Copies FileExtension + SFileN to the first free FileExtension + "_" + n + SFileN,
        /// counting up from FileCount through recursion. Example: with base "...\\NewMacro" and
        /// NewMacro_1.mac already present, NewMacro.mac is copied to NewMacro_2.mac.
        /// </summary>
        private void CopyFile(string FileExtension, int FileCount, string SFileN)
        {
            if (File.Exists(FileExtension + "_" + FileCount + SFileN))
            {
                FileCount++;
                CopyFile(FileExtension, FileCount, SFileN);
            }
            else
            {
                File.Copy(FileExtension + SFileN, FileExtension + "_" + FileCount + SFileN);
            }
        }

        private void COPY_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroList.Items.Count > 0 && MacroList.SelectedIndex > -1)
            {
                var Combox = new ComboBoxItem();
                Combox = (ComboBoxItem)MacroList.Items[MacroList.SelectedIndex];
                try
                {
                    // Copying a copy such as "A_1" strips everything from the first "_", so the
                    // copy is taken from "A" and numbered "A_2". A name without "_" makes
                    // Remove(-1) throw, and so does a missing base file; the catch then copies the
                    // selected file under its full name.
                    CopyFile(MacroFolder + Combox.ToolTip.ToString().Remove(Combox.ToolTip.ToString().IndexOf("_")), 1, ".mac");
                }
                catch (SystemException)
                {
                    CopyFile(MacroFolder + Combox.ToolTip, 1, ".mac");
                }
                ListMacro();
                Combox = null;
            }
        }

        /// <summary>
        /// Loads the selected file: reads its bytes into MacroData, decodes MacroData[3] / 3 steps
        /// of three bytes from offset 40 through GetSonixMacroxData (numbered from 1, with 20 as
        /// the delay unit) and selects the last step. With nothing selected, recording is disabled
        /// and the name box is emptied. Any exception here is swallowed, leaving the shared list as
        /// it was cleared.
        /// </summary>
        private void MacroList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                MainPage.Macro.MacroList.Clear();
                var MCI = new ComboBoxItem();
                if (MacroList.Items.Count > 0 && MacroList.SelectedIndex > -1)
                {
                    RecordG.IsEnabled = true;
                    MCI = (ComboBoxItem)MacroList.Items[MacroList.SelectedIndex];
                    MacTextBox.Text = MCI.Content.ToString();
                    MacTextBox.ToolTip = MCI.Content.ToString();
                    MacroData = File.ReadAllBytes(MacroFolder + MCI.ToolTip + ".mac");

                    var MTemp = new MainPage.Macro.Macrox();
                    for (var i = 0; MacroData[3] / 3 > i; i++)
                    {
                        MTemp = MainPage.Macro.GetSonixMacroxData(MacroData[40 + i * 3], MacroData[41 + i * 3], MacroData[42 + i * 3], i + 1, 20);
                        MainPage.Macro.MacroList.Add(MTemp);
                    }

                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                    MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1;
                    try
                    {
                        MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);
                    }
                    catch (SystemException)
                    {

                    }
                }
                else
                {
                    RecordG.IsEnabled = false;
                    MacTextBox.Text = "";
                    MacTextBox.ToolTip = "";
                }
                MCI = null;
            }
            catch (SystemException)
            {
            }
        }

        /// <summary>
        /// Opens the insert panel and disables the main RECORD and STOP buttons; WndProc reads the
        /// panel's visibility and enabled state to choose how steps are placed.
        /// </summary>
        private void INSERT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RECORD.IsEnabled = false;
            STOP.IsEnabled = false;
            INSERTG.IsEnabled = true;
            INSERTG.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// A file is only deleted while more than one exists, so at least one always remains. The
        /// first file is selected afterwards in every case.
        /// </summary>
        private void DELETE_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroList.Items.Count > 1 && MacroList.SelectedIndex > -1)
            {
                var MCI = new ComboBoxItem();
                MCI = (ComboBoxItem)MacroList.Items[MacroList.SelectedIndex];
                File.Delete(MacroFolder + MCI.ToolTip + ".mac");
                ListMacro();
                MCI = null;
            }
            MacroList.SelectedIndex = 0;

        }
        /// <summary>
        /// Stops any insert recording and returns to the main panel's controls.
        /// </summary>
        private void ICANCEL_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IStopRecord();
            RECORD.IsEnabled = true;
            STOP.IsEnabled = true;
            INSERTG.IsEnabled = false;
            INSERTG.Visibility = Visibility.Hidden;
        }

        private void MoveUp_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveUp_ON.png"), Color1);
        }
        private void MoveUp_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveUp_OFF.png"), Color1);
        }

        /// <summary>
        /// Moves the selected step up by inserting a second reference one row higher and then
        /// removing the original, which has shifted down by one. Example: [A, B, C] with C
        /// selected: insert at 1 gives [A, C, B, C], remove at 3 gives [A, C, B]. Steps are then
        /// renumbered from 1.
        /// </summary>
        private void MoveUp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > 0)
            {
                var tTemp = MacroListView.SelectedIndex;
                MainPage.Macro.MacroList.Insert((tTemp - 1), MainPage.Macro.MacroList[tTemp]);
                MainPage.Macro.MacroList.RemoveAt(tTemp + 1);

                for (var i = 0; MainPage.Macro.MacroList.Count > i; i++)
                {
                    MainPage.Macro.MacroList[i].No = (i + 1).ToString();
                }

                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = tTemp - 1;

                if (tTemp - 2 > 0)
                {
                    MacroListView.ScrollIntoView(MainPage.Macro.MacroList[tTemp - 2]);
                }

                CalMacroLength();
            }
        }

        private void MoveDown_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveDown_ON.png"), Color1);
        }

        private void MoveDown_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveDown_OFF.png"), Color1);
        }

        /// <summary>
        /// Moves the selected step down by inserting it two rows further and removing the original.
        /// Example: [A, B, C] with A selected: insert at 2 gives [A, B, A, C], remove at 0 gives
        /// [B, A, C]. The last row cannot move down.
        /// </summary>
        private void MoveDown_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > -1 && MacroListView.SelectedIndex != MacroListView.Items.Count - 1)
            {
                var tTemp = MacroListView.SelectedIndex;

                MainPage.Macro.MacroList.Insert((tTemp + 2), MainPage.Macro.MacroList[tTemp]);
                MainPage.Macro.MacroList.RemoveAt(tTemp);

                for (var i = 0; MainPage.Macro.MacroList.Count > i; i++)
                {
                    MainPage.Macro.MacroList[i].No = (i + 1).ToString();
                }

                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = tTemp + 1;

                if (tTemp + 2 < MacroListView.Items.Count)
                {
                    MacroListView.ScrollIntoView(MainPage.Macro.MacroList[tTemp + 2]);
                }

                CalMacroLength();
            }
        }

        /// <summary>
        /// Starts recording appends: the last row is selected so WndProc gives each new step's
        /// delay to the current last step. List editing is locked until StopRecord, and recording
        /// numbers start after the current count.
        /// </summary>
        private void RECORD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MacroListView.SelectedIndex = MacroListView.Items.Count - 1;

            MN.IsEnabled = false;
            INSERT.IsEnabled = false;
            MoveUp.IsEnabled = false;
            MoveDown.IsEnabled = false;
            DELETECMD.IsEnabled = false;
            STOP.IsEnabled = true;
            RECORD.IsEnabled = false;
            MacroListView.IsEnabled = false;
            MainPage.Macro.StartRecord(MainPage.Macro.MacroList.Count + 1);
        }
        /// <summary>
        /// Re-enables the editing controls that RECORD locked and stops recording in
        /// MainPage.Macro. CalMacroLength also calls it when a step cannot be stored.
        /// </summary>
        private void StopRecord()
        {
            MN.IsEnabled = true;
            INSERT.IsEnabled = true;
            MoveUp.IsEnabled = true;
            MoveDown.IsEnabled = true;
            DELETECMD.IsEnabled = true;
            STOP.IsEnabled = false;
            RECORD.IsEnabled = true;
            MacroListView.IsEnabled = true;
            MainPage.Macro.StopRecord();
        }
        private void STOP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            StopRecord();
            ApplyB.IsEnabled = true;
        }

        /// <summary>
        /// Besides the hover image, marks the pointer as being over STOP so WndProc skips the input
        /// that clicks it.
        /// </summary>
        private void STOP_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png"), Color1);
            mouseinSTOP = true;
        }

        private void STOP_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png"), Color1);
            mouseinSTOP = false;
        }

        /// <summary>
        /// Deletes the step at index. With DLock checked, an S75 step is deleted together with the
        /// first later S76 step for the same Button, and an S76 step with the nearest earlier S75
        /// step for that Button; steps with any other Action are not deleted. If no partner is
        /// found, only the step at index is removed. Without DLock, the selected row is removed
        /// alone.
        /// </summary>
        private void DelCommand(int index)
        {
            var SelectIndex = index;
            var Ftemp = 0;
            var TempMa = new MainPage.Macro.Macrox();
            if (DLock.IsChecked == true)
            {
                if (index >= 0 && index < MacroListView.Items.Count)
                {
                    TempMa = MainPage.Macro.MacroList[index];
                    if (TempMa.Action == MainPage.Language.S75)
                    {
                        for (var I = index; MainPage.Macro.MacroList.Count > I; I++)
                        {
                            if (TempMa.Button == MainPage.Macro.MacroList[I].Button)
                            {
                                if (TempMa.Action == MainPage.Language.S75)
                                {
                                    if (MainPage.Macro.MacroList[I].Action == MainPage.Language.S76)
                                    {
                                        Ftemp = I;
                                        // Removing the step at index first shifts the partner up
                                        // one, hence Ftemp - 1. Example: S75 at 2 and S76 at 5:
                                        // remove 2, then remove 4, which now holds the S76 step.
                                        MainPage.Macro.MacroList.RemoveAt(index);
                                        MainPage.Macro.MacroList.RemoveAt(Ftemp - 1);
                                        break;
                                    }
                                }
                                else
                                {
                                    MainPage.Macro.MacroList.RemoveAt(index);
                                    break;
                                }
                            }
                            if (I == MainPage.Macro.MacroList.Count - 1)
                                MainPage.Macro.MacroList.RemoveAt(index);
                        }
                    }
                    else if (TempMa.Action == MainPage.Language.S76)
                    {
                        for (var I = index; I >= 0; I--)
                        {
                            if (TempMa.Button == MainPage.Macro.MacroList[I].Button)
                            {
                                if (TempMa.Action == MainPage.Language.S76)
                                {
                                    if (MainPage.Macro.MacroList[I].Action == MainPage.Language.S75)
                                    {
                                        Ftemp = I;
                                        // Here the partner lies before index, so removing it first
                                        // shifts the step at index to index - 1.
                                        MainPage.Macro.MacroList.RemoveAt(Ftemp);
                                        MainPage.Macro.MacroList.RemoveAt(index - 1);
                                        break;
                                    }
                                }
                                else
                                {
                                    MainPage.Macro.MacroList.RemoveAt(index);
                                    break;
                                }
                            }
                            if (I == 0)
                                MainPage.Macro.MacroList.RemoveAt(index);
                        }
                    }
                    else
                    {
                        return;
                    }

                    // Steps are renumbered from 1 so No matches the new positions.
                    for (var i = 0; MainPage.Macro.MacroList.Count > i; i++)
                    {
                        MainPage.Macro.MacroList[i].No = (i + 1).ToString();
                    }

                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                    // The previous index is kept; when it now lies past the end and rows remain,
                    // both branches select the last row.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (SelectIndex >= MacroListView.Items.Count && MacroListView.Items.Count != 0)
                        {
                            MacroListView.SelectedIndex = MacroListView.Items.Count - 1;
                        }
                        else
                            MacroListView.SelectedIndex = SelectIndex;
                    }
                    else
                    {
                        if (SelectIndex < MacroListView.Items.Count)
                            MacroListView.SelectedIndex = SelectIndex;
                        else
                            MacroListView.SelectedIndex = MacroListView.Items.Count - 1;
                    }

                }
            }
            else
            {
                if (MacroListView.SelectedIndex > -1 && MainPage.Macro.MacroList.Count > MacroListView.SelectedIndex)
                {
                    MainPage.Macro.MacroList.RemoveAt(MacroListView.SelectedIndex);
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                }
            }
        }

        /// <summary>
        /// Deletes the selected step, re-encodes the buffer and marks the macro as changed.
        /// </summary>
        private void DELETECMD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DelCommand(MacroListView.SelectedIndex);
            CalMacroLength();
            ApplyB.IsEnabled = true;
        }
        /// <summary>
        /// Keeps the default delay at up to three digits and no more than 250; any larger value, an
        /// empty box or anything that does not parse resets it to 20. Example: "300" becomes "20".
        /// </summary>
        private void DelayText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length > 3)
            {
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(3);
            }
            try
            {
                if (Convert.ToInt16(((TextBox)sender).Text) > 250)
                {
                    ((TextBox)sender).Text = "20";
                }
            }
            catch (SystemException)
            {
                ((TextBox)sender).Text = "20";
            }
        }

        /// <summary>
        /// Only the digit keys on the main row and keypad get through; every other key is marked
        /// handled so it is not typed.
        /// </summary>
        private void DelayText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2 && e.Key != Key.D3 && e.Key != Key.D4 && e.Key != Key.D5
                && e.Key != Key.D6 && e.Key != Key.D7 && e.Key != Key.D8 && e.Key != Key.D9 && e.Key != Key.NumPad0 && e.Key != Key.NumPad1
                && e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 && e.Key != Key.NumPad5 && e.Key != Key.NumPad6
                && e.Key != Key.NumPad7 && e.Key != Key.NumPad8 && e.Key != Key.NumPad9)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Modes 0 and 1 show the insert-recording controls; modes 2 and 3 hide them, show IINSERT
        /// and switch to the default delay, for setting a typed delay on one row. Nothing changes
        /// unless the window is active.
        /// </summary>
        private void ICOMBOBOX_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsActive)
            {
                switch (ICOMBOBOX.SelectedIndex)
                {
                    case 0:
                    case 1:
                        IAuDTT.Visibility = Visibility.Visible;
                        IAutoDT.Visibility = Visibility.Visible;
                        IAutoDT.IsEnabled = true;
                        IIgnoreDT.Visibility = Visibility.Visible;
                        IIgnoreDT.IsEnabled = true;
                        IIgnoreDTT.Visibility = Visibility.Visible;
                        IRECORD.Visibility = Visibility.Visible;
                        ISTOP.Visibility = Visibility.Visible;
                        IINSERT.Visibility = Visibility.Hidden;
                        ICANCEL.Visibility = Visibility.Visible;
                        break;
                    case 2:
                    case 3:
                        IAuDTT.Visibility = Visibility.Hidden;
                        IAutoDT.Visibility = Visibility.Hidden;
                        IAutoDT.IsEnabled = false;
                        IIgnoreDT.Visibility = Visibility.Hidden;
                        IIgnoreDT.IsEnabled = false;
                        IIgnoreDTT.Visibility = Visibility.Hidden;
                        IRECORD.Visibility = Visibility.Hidden;
                        ISTOP.Visibility = Visibility.Hidden;
                        IINSERT.Visibility = Visibility.Visible;
                        ICANCEL.Visibility = Visibility.Hidden;
                        IDefaultDT.IsChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Inserting needs a selected row to insert around, so INSERT is only enabled while one is
        /// selected.
        /// </summary>
        private void MacroListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MacroListView.SelectedIndex > -1)
            {
                INSERT.IsEnabled = true;
            }
            else
            {
                INSERT.IsEnabled = false;
            }
        }

        /// <summary>
        /// Mode 2 writes IDelayText onto the row above the selection and mode 3 onto the selected
        /// row. With the first row selected, mode 2 has no row above, and the resulting error is
        /// ignored. The view is refreshed, the buffer re-encoded and Apply enabled.
        /// </summary>
        private void IINSERT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > -1)
            {
                if (ICOMBOBOX.SelectedIndex == 2)
                {
                    try
                    {
                        MainPage.Macro.MacroList[MacroListView.SelectedIndex - 1].Delay = IDelayText.Text + "ms";
                    }
                    catch (SystemException)
                    {
                    }
                }
                else if (ICOMBOBOX.SelectedIndex == 3)
                {
                    try
                    {
                        MainPage.Macro.MacroList[MacroListView.SelectedIndex].Delay = IDelayText.Text + "ms";
                    }
                    catch (SystemException)
                    {
                    }
                }

                var Temp = MacroListView.SelectedIndex;
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = Temp;
                MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);

                CalMacroLength();
                ApplyB.IsEnabled = true;
            }
        }

        /// <summary>
        /// Same limits as DelayText but for the insert panel: up to four digits and no more than
        /// 5000, otherwise "20".
        /// </summary>
        private void IDelayText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length > 4)
            {
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(4);
            }
            try
            {
                if (Convert.ToInt16(((TextBox)sender).Text) > 5000)
                {
                    ((TextBox)sender).Text = "20";
                }
            }
            catch (SystemException)
            {
                ((TextBox)sender).Text = "20";
            }
        }

        /// <summary>
        /// Unlocks the insert panel and list controls that IRECORD locked and stops recording.
        /// </summary>
        private void IStopRecord()
        {
            ICOMBOBOX.IsEnabled = true;
            IAutoDT.IsEnabled = true;
            IDefaultDT.IsEnabled = true;
            IIgnoreDT.IsEnabled = true;
            IDelayText.IsEnabled = true;
            MN.IsEnabled = true;
            INSERT.IsEnabled = true;
            MoveUp.IsEnabled = true;
            MoveDown.IsEnabled = true;
            DELETECMD.IsEnabled = true;
            ISTOP.IsEnabled = false;
            IRECORD.IsEnabled = true;
            MacroListView.IsEnabled = true;
            MainPage.Macro.StopRecord();
        }

        private void ISTOP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IStopRecord();
        }

        /// <summary>
        /// Starts recording from the insert panel. A selection past the end is pulled back to the
        /// last row because WndProc indexes the list with it, and every control that could change
        /// the list or the delay mode is locked until IStopRecord.
        /// </summary>
        private void IRECORD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex >= MainPage.Macro.MacroList.Count)
            {
                MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1;
            }
            ICOMBOBOX.IsEnabled = false;
            IAutoDT.IsEnabled = false;
            IDefaultDT.IsEnabled = false;
            IIgnoreDT.IsEnabled = false;
            IDelayText.IsEnabled = false;
            MN.IsEnabled = false;
            INSERT.IsEnabled = false;
            MoveUp.IsEnabled = false;
            MoveDown.IsEnabled = false;
            DELETECMD.IsEnabled = false;
            ISTOP.IsEnabled = true;
            IRECORD.IsEnabled = false;
            MacroListView.IsEnabled = false;
            MainPage.Macro.StartRecord(MainPage.Macro.MacroList.Count + 1);
        }
    }
}
