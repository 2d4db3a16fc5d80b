/*
 * Edits mouse macros stored as .mac files in a folder under the user's Documents. A combo box
 * lists the files, and picking one loads its bytes into MacroData and decodes the command groups
 * into the shared Macro.MacroList, which the list view shows. While recording is on, raw input
 * messages reaching WndProc become new entries, either appended or inserted around the selected
 * row. The handlers that change the list then call CalMacroLength, which writes the list back into
 * MacroData. Apply, OK and Enter in the name box write MacroData to disk, while New, Copy, Delete,
 * Import and Export work on the files themselves.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using System.Windows.Data;
using System.Windows.Interop;
using Microsoft.Win32;
using PritaTix;
using MainPage;



namespace PritaTix.WindowControl.VENTUS
{
    public partial class MacroPage : Window
    {
        #region  MacroXUIText
        /// <summary>
        /// Copies localized strings from MainPage.Language into the labels' Content and the
        /// buttons' Content and ToolTip. The constructor calls it right after InitializeComponent,
        /// since the named controls exist only from then on. Several texts are shared; for example
        /// Text205 is used by IN, INSERT and IINSERT.
        /// </summary>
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
        #endregion

        #region general
        /// <summary>
        /// Pointer position relative to the window, refreshed on every mouse move and read by
        /// Window_MouseLeftButtonDown to decide whether a press starts a window drag.
        /// </summary>
        Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// True while the pointer is over the STOP label. WndProc ignores raw input then, so the
        /// click that ends recording is not itself recorded.
        /// </summary>
        bool mouseinSTOP;
        /// <summary>
        /// White brush passed to LabelSet.BackGround whenever a hover image is swapped.
        /// </summary>
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        /// <summary>
        /// Folder of the .mac files under the user's Personal folder. It ends in a backslash, so
        /// file paths are built by appending the relative name and ".mac".
        /// </summary>
        string MacroFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\VENTUS\\Macro\\";
        /// <summary>
        /// Suffix counter shared by the recursive calls of NewFile. It persists between calls and
        /// is set back to 1 only when a file with suffix "01" is created.
        /// </summary>
        int filecount = 1;
        /// <summary>
        /// Entry most recently built from raw input by Macro.RecordMacro.
        /// </summary>
        Macro.Macrox KeyData;
        /// <summary>
        /// Warning dialog from ShowPopWindow, kept so that activating and closing this window can
        /// be passed on to it.
        /// </summary>
        Window PopWindow;
        /// <summary>
        /// Bytes of the selected macro as the code uses them: byte 3 holds three times the command
        /// count, the save handlers put the name's byte length at byte 5 and the UTF-16 name from
        /// byte 6, and each command takes three bytes from byte 40 on. Loading a file replaces this
        /// array with the file's bytes.
        /// </summary>
        byte[] MacroData = new byte[292];
        /// <summary>
        /// Only localizes texts here; hooking, listing the files and the first load wait for
        /// Window_Loaded.
        /// </summary>
        public MacroPage()
        {
            InitializeComponent();
            PathUIString();
        }
        /// <summary>
        /// Rebuilds the macro combo box from every .mac file in MacroFolder and its subfolders,
        /// first creating a "NewMacro" file from the template when none exists. Each item's ToolTip
        /// keeps the name relative to MacroFolder without the extension, and the other handlers
        /// rebuild file paths from it. Content holds the form returned by Functions.SmallerString
        /// with 28. Clearing the items clears the selection, so MacroList_SelectionChanged runs
        /// with nothing selected.
        /// </summary>
        void ListMacro()
        {
            MacroList.Items.Clear();
            string[] PM1 = System.IO.Directory.GetFiles(MacroFolder, "*.mac", System.IO.SearchOption.AllDirectories);
            if (PM1.Length == 0)
            {
                // With an empty suffix, NewFile first tries the bare "NewMacro.mac" and falls back
                // to numbered names only if that file exists.
                NewFile(".mac", Properties.Resources.Macro, MacroFolder, "NewMacro", "");
            }
            // Listed again so the file just created is included.
            PM1 = System.IO.Directory.GetFiles(MacroFolder, "*.mac", System.IO.SearchOption.AllDirectories);
            for (int i = 0; i < PM1.Length; i++)
            {
                ComboBoxItem mlist = new ComboBoxItem();
                mlist.VerticalAlignment = VerticalAlignment.Stretch;
                mlist.HorizontalAlignment = HorizontalAlignment.Stretch;
                mlist.Width = 193;
                mlist.Height = 25;
                mlist.MaxWidth = 193;
                mlist.MinHeight = 25;
                mlist.MaxWidth = 193;
                mlist.MinHeight = 25;
                mlist.Style = (Style)this.TryFindResource("TtComboBoxItemII");
                mlist.FontSize = 14;
                // Example: with MacroFolder ending in "\Macro\", the path "...\Macro\Sub\Fast.mac"
                // becomes "Sub\Fast" before shortening.
                mlist.Content = Functions.SmallerString(PM1[i].Replace(@"\\", @"\").Replace(MacroFolder, "").Replace(".mac", ""), 28);
                mlist.ToolTip = PM1[i].Replace(@"\\", @"\").Replace(MacroFolder, "").Replace(".mac", "");
                MacroList.Items.Add(mlist);
                mlist = null;
            }
        }
        /// <summary>
        /// Writes Macro.MacroList into MacroData. Entry i goes to bytes 40+3i (scan code from
        /// Macro.GetKeyScanCode), 41+3i (set to 1) and 42+3i (delay in 20 ms steps), and then byte
        /// 3 gets three times the count. Bytes past the last entry are left as they were; readers
        /// use byte 3 to know how many groups are valid. Every handler that changes the list calls
        /// this, so the buffer matches what Apply or OK will save.
        /// </summary>
        void CalMacroLength()
        {
            try
            {
               
                for (int i = 0; i < Macro.MacroList.Count; i++)
                {
                    MacroData[40 + i * 3] = Macro.GetKeyScanCode(Macro.MacroList[i].Button, Macro.MacroList[i].Action);
                    MacroData[41 + i * 3] = 1;
                    // The delay text must be a number followed by "ms". Integer division drops any
                    // remainder, so "100ms" is stored as 5 and "50ms" as 2.
                    MacroData[42 + i * 3] = (byte)(Convert.ToInt32(Macro.MacroList[i].Delay.Replace("ms", "")) / 20);

                }
                MacroData[2] = 0x02;
                // The % 256 keeps the cast in range. A 292-byte buffer holds at most 84 groups,
                // the last one at bytes 289-291, which makes this value 252.
                MacroData[3] = (byte)((Macro.MacroList.Count * 3) % 256);

            }
            catch (SystemException)
            {
                // Reached when an entry falls outside the buffer (the 85th entry, whose first byte
                // would be 292) or when a delay does not parse. The newest entry is dropped and
                // recording stops. The count byte is rewritten for the shorter list, and the view
                // is rebound with its last row selected before the warning is shown.
                Macro.MacroList.RemoveAt(Macro.MacroList.Count-1);
                MacroData[2] = 0x02;
                MacroData[3] = (byte)((Macro.MacroList.Count * 3) % 256);
                StopRecord();
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = Macro.MacroList;
                MacroListView.SelectedIndex = Macro.MacroList.Count - 1;
                MacroListView.ScrollIntoView(Macro.MacroList[MacroListView.SelectedIndex]);
                ShowPopWindow(MainPage.Language.Text101, MainPage.Language.Text102);
            }
        }

        #region SaveFile
        /// <summary>
        /// Creates FileFolder\FileName+FileCount+FileExtension from the template bytes in File and
        /// returns the name without its extension. The name is UTF-16 encoded into a 47-byte block
        /// whose first byte is derived from the encoded length. Bytes 0-45 of that block overwrite
        /// positions 5-50 of File, so the array passed in is changed before it is written. When the
        /// name is taken, the catch retries with the next two-digit suffix.
        /// </summary>
        string NewFile(string FileExtension, byte[] File, string FileFolder, string FileName, string FileCount)
        {
            try
            {

                // CreateNew never overwrites. An existing name throws IOException, which leads to
                // the retry in the catch.
                FileStream fs = new FileStream(FileFolder + "\\" + FileName + FileCount + FileExtension, FileMode.CreateNew);
                // Only a successful "01" attempt resets the shared counter to 1.
                if (FileCount == "01")
                {
                    filecount = 1;
                }
                using (BinaryWriter binWriter = new BinaryWriter(fs))
                {

                    byte[] sname = System.Text.Encoding.Unicode.GetBytes(FileName + FileCount);
                    byte[] name = new byte[47];
                    // Twice the encoded byte count: "NewMacro" encodes to 16 bytes, so this byte
                    // becomes 32.
                    name[0] = (byte)(sname.Length * 2);
                    for (int i = 1; i < sname.Length + 1; i++)
                    {
                        name[i] = sname[i - 1];
                    }
                    // Only the first 46 bytes of the block are copied, landing at positions 5 to
                    // 50 of the template.
                    for (int i = 0; i < 46; i++)
                    {
                        File[i + 5] = name[i];
                        File[i + 5] = name[i];
                    }
                    for (int i = 0; i < File.Length; i++)
                    {
                        binWriter.BaseStream.WriteByte(File[i]);
                    }
                    binWriter.Close();
                }
                fs.Dispose();

            }
            catch (IOException)
            {
                // First collision on a name without a suffix: retry with the counter's current
                // value as two digits, such as "NewMacro01".
                if (FileCount == "")
                {
                    return NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                }
                else
                {
                    // Trace: NewMacro01 and NewMacro02 exist and the counter is 1. The "01"
                    // attempt fails, so the counter becomes 2, and "02" fails too. The counter
                    // then becomes 3, NewMacro03 is created and "NewMacro03" is returned.
                    filecount += 1;
                    // Past 99 no further name is tried, and the last attempted name is returned
                    // without a file being written for it.
                    if (filecount < 100)
                    {
                        return NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                    }
                }
                return FileName + FileCount;
            }
            return FileName + FileCount;
        }
        #endregion
        #endregion
        #region Main
        /// <summary>
        /// Message hook added in Window_Loaded, which sees every message sent to this window. It
        /// acts only on WM_INPUT (0xFF) raw input, and only while both record buttons are disabled,
        /// the pointer is not over STOP and the record group is enabled. It never marks a message
        /// handled and always returns zero, so normal processing continues.
        /// </summary>
        private  IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref  bool handled)
        {
            //十六進位的FF=十進位255
            if (Msg == 0xFF && RECORD.IsEnabled == false && IRECORD.IsEnabled == false && mouseinSTOP == false && RecordG.IsEnabled)
            {
                // lParam goes to Functions.GetRawData before Macro.RecordMacro builds an entry
                // from the same message. An entry whose No is null is skipped.
                Functions.GetRawData(lParam);
                KeyData = Macro.RecordMacro(hwnd, Msg, wParam, lParam);
                if (KeyData.No != null)
                {
                    // In the main panel (insert group hidden), the default box text or zero
                    // replaces the recorded delay. When the insert group is visible, the insert
                    // panel's own options decide instead. If no option is checked, the delay from
                    // Macro.RecordMacro is kept.
                    if (DefaultDT.IsChecked.Value && INSERTG.Visibility == Visibility.Hidden)
                    {
                        KeyData.Delay = DelayText.Text;

                    }
                    else if (IgnoreDT.IsChecked.Value && INSERTG.Visibility == Visibility.Hidden)
                    {
                        KeyData.Delay = "0";
                    }
                    if (IDefaultDT.IsChecked.Value && INSERTG.Visibility == Visibility.Visible)
                    {
                        KeyData.Delay = IDelayText.Text;
                    }
                    else if (IIgnoreDT.IsChecked.Value && INSERTG.Visibility == Visibility.Visible)
                    {
                        KeyData.Delay = "0";
                    }
                  
                    // Capped at 5000, the same upper limit that IDelayText accepts.
                    if (Convert.ToInt32(KeyData.Delay) > 5000)
                    {
                        KeyData.Delay = "5000";
                    }
                    // The delay is written to an existing entry and the new entry starts at 0.
                    // Rounding down to a multiple of 20 matches the 20 ms units that
                    // CalMacroLength stores; for example 57 becomes 40, shown as "40ms". With an
                    // empty list there is no existing entry, so the delay is dropped.
                    if (Macro.MacroList.Count > 0)
                    {
                        //去尾數
                        KeyData.Delay = ((Convert.ToInt32(KeyData.Delay) / 20) * 20).ToString();
                        // Insert-before mode: the new entry takes the selected row's place, so the
                        // entry above it gets the delay. At row 0 there is no entry above, so the
                        // selected row gets it; that row will follow the new entry.
                        if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 0)
                        {
                            if (MacroListView.SelectedIndex != 0)
                            {
                                Macro.MacroList[MacroListView.SelectedIndex - 1].Delay = KeyData.Delay + "ms";
                            }
                            else
                            {
                                Macro.MacroList[MacroListView.SelectedIndex].Delay = KeyData.Delay + "ms";
                            }
                        }
                        else
                        {
                            // Append or insert-after: the selected row is the one the new entry
                            // will follow.
                            Macro.MacroList[MacroListView.SelectedIndex].Delay = KeyData.Delay + "ms";
                        }
                        KeyData.Delay = "0";

                    }
                    else
                    {
                        KeyData.Delay = "0";
                    }
                    KeyData.Delay = KeyData.Delay + "ms";
                    // Mode 0 inserts at the selected row and mode 1 inserts after it. In both, the
                    // selection moves down by one so the next recorded event lands after this one.
                    // Otherwise the entry is appended and the last row is selected.
                    if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 0)
                    {

                        Macro.MacroList.Insert(MacroListView.SelectedIndex, KeyData);
                        MacroListView.SelectedIndex = MacroListView.SelectedIndex + 1;
                    }
                    else if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 1)
                    {
                        Macro.MacroList.Insert(MacroListView.SelectedIndex + 1, KeyData);
                        MacroListView.SelectedIndex = MacroListView.SelectedIndex + 1;
                    }
                    else
                    {
                        Macro.MacroList.Add(KeyData);
                        MacroListView.SelectedIndex = Macro.MacroList.Count - 1;
                    }
                    // Setting null first makes WPF rebuild the rows. Assigning the same list again
                    // on its own would not refresh them. The rebuild clears the selection, so it is
                    // set again.
                    int Selected = MacroListView.SelectedIndex;
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = Macro.MacroList;
                    MacroListView.SelectedIndex = Selected;
                    MacroListView.ScrollIntoView(Macro.MacroList[MacroListView.SelectedIndex]);
                    // Rewrites MacroData for the new list. An 85th entry is removed again there
                    // and recording stops.
                    CalMacroLength();

                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Shows a modal WarningOneB with the given texts, closing any earlier one first, and
        /// returns its DialogResult once it is dismissed. Errors while closing the old dialog are
        /// ignored.
        /// </summary>
        bool ShowPopWindow(string Title, string Message)
        {
            if (PopWindow != null)
            {
                try
                {
                    PopWindow.Close();
                    PopWindow = null;
                }
                catch (SystemException)
                { } 
                PopWindow = new Warning.WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            else
            {
                PopWindow = new Warning.WarningOneB(Title, Message);
                PopWindow.ShowDialog();
            }
            return PopWindow.DialogResult.Value;
        }
        /// <summary>
        /// Brings an open warning dialog forward whenever this window is activated, so it does not
        /// end up behind it.
        /// </summary>
        void Window_Activated(object sender, EventArgs e)
        {
            try
            {
                if (PopWindow != null)PopWindow.Activate();
            }
            catch (SystemException)
            { } 
        }
        /// <summary>
        /// Closes a warning dialog that is still open so it does not outlive this window; errors
        /// are ignored.
        /// </summary>
        void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (PopWindow != null) PopWindow.Close();
            }
            catch (SystemException)
            {}
        }
        /// <summary>
        /// Start-up order: Macro.initKeyDatax runs first, then the WndProc hook and
        /// Functions.RegRawInput2 are set up on this window's handle. Next the shared list is
        /// cleared, the files are listed and the two columns are bound to each entry's Button and
        /// Delay. Insert mode 0 is then chosen and the first macro selected, which loads it through
        /// MacroList_SelectionChanged. Apply is disabled last, so it starts off until an edit
        /// enables it.
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Macro.initKeyDatax();
            IntPtr hwnd;
            WindowInteropHelper helper = new WindowInteropHelper(this);
            hwnd = helper.Handle;
            HwndSource source = HwndSource.FromHwnd(hwnd);
            source.AddHook(new HwndSourceHook(WndProc));
            Functions.RegRawInput2(hwnd);
            Macro.MacroList.Clear();
            ListMacro();
            xb.DisplayMemberBinding = new Binding("Button");
            xd.DisplayMemberBinding = new Binding("Delay");
            ICOMBOBOX.SelectedIndex = 0;

            // ListMacro normally creates a file when the folder is empty; this branch creates
            // "NewMacro01" if the list is still empty.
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
            ApplyB.IsEnabled = false;
        }
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a press in the top band (x below 1048, y below 45) drags the window.
                // DragMove throws InvalidOperationException when the left button is no longer
                // down, and that is ignored.
                if (WindowMouseXY.X < 1048 && WindowMouseXY.Y < 45)
                {
                    this.DragMove();
                }
            }
            catch (InvalidOperationException)
            { }
        }
        /// <summary>
        /// Entering swaps in the ON background image; MouseLeave puts the OFF image back.
        /// </summary>
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }
        /// <summary>
        /// Marks the press as handled so parent elements do not react to it.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Closes the dialog with a false result; changes held only in MacroData are not written by
        /// this handler.
        /// </summary>
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }
        /// <summary>
        /// Saves and closes. The name from MacTextBox is written as UTF-16 from byte 6 with its
        /// byte length at byte 5, and the whole buffer goes to the selected file found through its
        /// ToolTip. The name box keeps at most 14 characters, so the name fills at most bytes 6-33,
        /// ahead of the command groups at 40.
        /// </summary>
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            if (MacroList.SelectedIndex > -1)
            {
                byte[] Name = System.Text.Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)Name.Length;
                for (int i = 0; i < Name.Length; i++)
                {
                    MacroData[i + 6] = Name[i];
                }
                File.WriteAllBytes(MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac", MacroData);
            }
            Mouse.OverrideCursor = Cursors.Arrow;
            DialogResult = true;
        }
        /// <summary>
        /// Same save as OK, but the window stays open and Apply is disabled again until the next
        /// edit.
        /// </summary>
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            if (MacroList.SelectedIndex > -1)
            {
                byte[] Name = System.Text.Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)Name.Length;
                for (int i = 0; i < Name.Length; i++)
                {
                    MacroData[i + 6] = Name[i];
                }
                File.WriteAllBytes(MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac", MacroData);
                ApplyB.IsEnabled = false;
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        #endregion
        #region  MacroName
        #region  SaveMacNmae
        /// <summary>
        /// Called on each key press in the name box but acts only for Enter, whose key name is
        /// "Return". It writes MacroData under the typed name and deletes the previously selected
        /// file unless that is the same file. It then rebuilds the list and selects the item whose
        /// Content equals the new name.
        /// </summary>
        void SaveMacroName(object sender, string e)
        {
            if (e == "Return")
            {
                this.Cursor = Cursors.Wait;
                string FileName = MacTextBox.Text;
                byte[] Name = System.Text.Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)Name.Length;

                for (int i = 0; i < Name.Length; i++)
                {
                    MacroData[i + 6] = Name[i];
                }
                // Written before the old file is deleted, so the macro exists on disk at every
                // step.
                File.WriteAllBytes(MacroFolder + MacTextBox.Text + ".mac", MacroData);
                // A name unchanged or changed only in case is the file just written: keep it.
                if (!string.Equals(((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).Content.ToString(), FileName, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac");
                }
                // If no item's Content matches the typed name, the loop ends with nothing
                // selected, since ListMacro cleared the selection.
                ListMacro();
                for (int i = 0; i < MacroList.Items.Count; i++)
                {
                    if (((ComboBoxItem)MacroList.Items[i]).Content.ToString() == FileName)
                    {
                        MacroList.SelectedIndex = i;
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
                this.Cursor = Cursors.Arrow;
            }
        }
        private void MacTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes every key's name on; SaveMacroName picks out Return.
            SaveMacroName(sender, e.Key.ToString());
        }
        //文字長度檢查
        private void MacTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Removes the characters Windows reserves in file names, since SaveMacroName uses this
            // text as one. Each pass removes only one kind, but assigning Text raises TextChanged
            // again, so the nested passes clear the rest; "a:b*" loses ':' and then '*'. Text of
            // 15 or more characters is cut to 14, and the caret is put at the end.
            TextBox T = (TextBox)sender;
            if (T.Text.Contains(@"\"))
            {
                T.Text = T.Text.Replace(@"\", "");
            }
            else if (T.Text.Contains("/"))
            {
                T.Text = T.Text.Replace("/", "");
            }
            else if (T.Text.Contains(":"))
            {
                T.Text = T.Text.Replace(":", "");
            }
            else if (T.Text.Contains("*"))
            {
                T.Text = T.Text.Replace("*", "");
            }
            else if (T.Text.Contains("?"))
            {
                T.Text = T.Text.Replace("?", "");
            }
            else if (T.Text.Contains('\"'))
            {
                char z = '\"';
                T.Text = T.Text.Replace(z.ToString(), "");
            }
            else if (T.Text.Contains("<"))
            {
                T.Text = T.Text.Replace("<", "");
            }
            else if (T.Text.Contains(">"))
            {
                T.Text = T.Text.Replace(">", "");
            }
            else if (T.Text.Contains("|"))
            {
                T.Text = T.Text.Replace("|", "");
            }
            if (T.Text.Length >= 15)
            {
                String s = T.Text.Substring(0, 14);
                T.Text = s;
            }
            T.Select(T.Text.Length, 0);
        }
        #endregion
        #endregion
        #region MacroSetting
        //宏設定
        private void MRB_Checked(object sender, RoutedEventArgs e)
        {
        }
        //宏新增
        private void New_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Creates the next free NewMacroNN from the template, starting at "01". It then
            // relists and selects the item whose Content equals the returned name, which loads it.
            string fileN = NewFile(".mac", Properties.Resources.Macro, MacroFolder, "NewMacro", "01");
            ListMacro();
            for (int i = 0; i < MacroList.Items.Count; i++)
            {
                if (((ComboBoxItem)MacroList.Items[i]).Content.ToString() == fileN)
                {
                    MacroList.SelectedIndex = i;
                    return;
                }
            }
        }
        //宏匯入
        private void IMPORT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Copies the chosen .mac into MacroFolder under its own file name, replacing a file
            // with that name. A cancelled dialog leaves FileName empty, so nothing is copied; copy
            // failures are ignored and the list is rebuilt either way.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.InitialDirectory = MacroFolder;
            ofd.Filter = "Macro File(*.mac)|*.mac";
            ofd.ShowDialog();
            if (ofd.FileName != string.Empty)
            {
                try
                {
                    File.Copy(ofd.FileName, MacroFolder + ofd.SafeFileName, true);
                }
                catch (SystemException)
                { }
            }
            ListMacro();
        }
        //宏輸出
        private void EXPORT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Copies the selected macro's file to the path chosen in the save dialog, overwriting
            // it. With no selection nothing is copied. A cancelled dialog leaves an empty path,
            // and the exception from copying to it is ignored.
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.FileName = "";
            savefile.InitialDirectory = MacroFolder;
            savefile.Filter = "Macro File(*.mac)|*.mac";
            savefile.ShowDialog();

            ComboBoxItem MacroListItem = new ComboBoxItem();
            if (MacroList.Items.Count != 0 && MacroList.SelectedIndex > -1)
            {
                MacroListItem = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                try
                {
                    File.Copy(MacroFolder + MacroListItem.ToolTip.ToString() + ".mac", savefile.FileName, true);
                }
                catch (SystemException)
                { }
            }
            else
            {
                MacroListItem = null;
                return;
            }
            //目錄控制
            if (savefile.FileName != string.Empty)
            {
                try
                {
                    File.Copy(MacroFolder + MacroListItem.ToolTip.ToString() + ".mac", savefile.FileName, true);
                }
                catch (SystemException)
                { }
            }
            MacroListItem = null;
        }
        //宏副本
        void CopyFile(String FileExtension, int FileCount, String SFileN)
        {

            // Recursively finds the lowest free suffix from FileCount up. FileExtension holds the
            // path without its extension and SFileN holds the extension. Example: with Macro_1.mac
            // present, the call repeats with 2 and copies Macro.mac to Macro_2.mac. File.Copy
            // throws when the source FileExtension+SFileN is missing.
            if (File.Exists(FileExtension + "_" + FileCount + SFileN) == true)
            {
                FileCount += 1;
                CopyFile(FileExtension, FileCount, SFileN);
            }
            else
            {
                File.Copy(FileExtension + SFileN, FileExtension + "_" + FileCount + SFileN);
                return;
            }
        }
        private void COPY_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A name containing "_" is cut at its first "_", and the copy is made from that base
            // file; selecting "Macro_1" copies Macro.mac to the first free Macro_N.mac. With no
            // "_", IndexOf returns -1 and Remove throws, so the catch copies the selected file
            // itself. The catch also runs when the base file is missing.
            if (MacroList.Items.Count != 0 && MacroList.SelectedIndex > -1)
            {
                ComboBoxItem MacroListItem = new ComboBoxItem();
                MacroListItem = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                //目錄控制
                try
                {
                    CopyFile(MacroFolder + MacroListItem.ToolTip.ToString().Remove(MacroListItem.ToolTip.ToString().IndexOf("_")), 1, ".mac");
                }
                catch (SystemException)
                {
                    CopyFile(MacroFolder + MacroListItem.ToolTip, 1, ".mac");
                }
                ListMacro();
                MacroListItem = null;
            }
        }
        #endregion
        #region Macro Function


        /// <summary>
        /// Loads the selected file into MacroData and rebuilds the shared Macro.MacroList. Each
        /// three-byte group from offset 40 becomes one entry, decoded together with its 1-based
        /// number and 20. The view is then rebound with its last row selected. With nothing
        /// selected, the record group is disabled and the name is cleared. Any exception, such as a
        /// missing or short file, is ignored and keeps whatever entries were added before it.
        /// </summary>
        private void MacroList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Macro.MacroList.Clear();
                ComboBoxItem MacroListItem = new ComboBoxItem();
                if (MacroList.Items.Count != 0 && MacroList.SelectedIndex > -1)
                {
                    RecordG.IsEnabled = true;
                    MacroListItem = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                    MacTextBox.Text = MacroListItem.Content.ToString();
                    MacTextBox.ToolTip = MacroListItem.Content.ToString();

                    MacroData = System.IO.File.ReadAllBytes(MacroFolder + MacroListItem.ToolTip + ".mac");
                    Macro.Macrox pk = new Macro.Macrox();

                    // Byte 3 divided by 3 gives the group count; a value of 12 gives four entries
                    // read from bytes 40-51.
                    for (int i = 0; i < MacroData[3] / 3; i++)
                    {
                        pk = Macro.GetSonixMacroxData(MacroData[40 + i * 3], MacroData[41 + i * 3], MacroData[42 + i * 3], i + 1, 20);
                      
                        Macro.MacroList.Add(pk);
                    }
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = Macro.MacroList;
                    MacroListView.SelectedIndex = Macro.MacroList.Count - 1;
                    // On an empty list the selected index is -1 and indexing the list throws; that
                    // is ignored.
                    try
                    {
                        MacroListView.ScrollIntoView(Macro.MacroList[MacroListView.SelectedIndex]);
                    }
                    catch (SystemException)
                    {  }
                }
                else
                {
                    RecordG.IsEnabled = false;
                    MacTextBox.Text = "";
                    MacTextBox.ToolTip = "";
                    return;
                }
                MacroListItem = null;
            }
            catch (SystemException)
            {
            }
        }

        /// <summary>
        /// Opens the insert panel and disables recording from the main panel while it is shown.
        /// WndProc tells the two modes apart by INSERTG's visibility and enabled state.
        /// </summary>
        private void INSERT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RECORD.IsEnabled = false;
            STOP.IsEnabled = false;
            INSERTG.IsEnabled = true;
            INSERTG.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Deletes the selected macro's file only when more than one file is listed, so the last
        /// listed file is never deleted here. The first item is selected again either way.
        /// </summary>
        private void DELETE_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroList.Items.Count > 1 && MacroList.SelectedIndex > -1)
            {
                ComboBoxItem MacroListItem = new ComboBoxItem();
                MacroListItem = (ComboBoxItem)MacroList.Items[MacroList.SelectedIndex];
                File.Delete(MacroFolder + MacroListItem.ToolTip + ".mac");
                ListMacro();
                MacroListItem = null;
            }
            MacroList.SelectedIndex = 0;
        }
        //撤銷新增巨集指令
        private void ICANCEL_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Leaves insert mode: stops any insert recording, re-enables the main Record and Stop
            // buttons and hides the panel. With INSERTG disabled, WndProc goes back to appending.
            IStopRecord();
            RECORD.IsEnabled = true;
            STOP.IsEnabled = true;
            INSERTG.IsEnabled = false;
            INSERTG.Visibility = Visibility.Hidden;
        }
        private void MoveUp_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveUp_ON.png", UriKind.Absolute), Color1);
        }
        private void MoveUp_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveUp_OFF.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Swaps the selected entry with the one above it. Trace for index 3: entry 3 is inserted
        /// at 2, which moves the original to 4, and it is removed there. All No values are
        /// renumbered from 1, the list is rebound and the moved entry is selected at its new index.
        /// CalMacroLength then rewrites MacroData.
        /// </summary>
        private void MoveUp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > 0)
            {
                int selectedindex = MacroListView.SelectedIndex;
                Macro.MacroList.Insert(selectedindex - 1, Macro.MacroList[selectedindex]);

                Macro.MacroList.RemoveAt(selectedindex + 1);
                for (int i = 0; i < Macro.MacroList.Count; i++)
                {
                    Macro.MacroList[i].No = (i + 1).ToString();
                }
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = Macro.MacroList;
                MacroListView.SelectedIndex = selectedindex - 1;
                // Scrolls to the entry two rows above the new position when that index is above 0.
                if (selectedindex - 2 > 0)
                {
                    MacroListView.ScrollIntoView(Macro.MacroList[selectedindex - 2]);
                }
                CalMacroLength();
            }
        }
        private void MoveDown_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveDown_ON.png", UriKind.Absolute), Color1);
        }
        private void MoveDown_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/MoveDown_OFF.png", UriKind.Absolute), Color1);
        }
        private void MoveDown_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Swaps the selected entry with the one below it; the last row cannot move. Trace for
            // [A,B,C] with B selected: B is inserted at 3, giving [A,B,C,B], then index 1 is
            // removed, giving [A,C,B], and index 2 is selected.
            if (MacroListView.SelectedIndex > -1 && MacroListView.SelectedIndex != MacroListView.Items.Count - 1)
            {
                int selectedindex = MacroListView.SelectedIndex;
                Macro.MacroList.Insert(selectedindex + 2, Macro.MacroList[selectedindex]);

                Macro.MacroList.RemoveAt(selectedindex);
                for (int i = 0; i < Macro.MacroList.Count; i++)
                {
                    Macro.MacroList[i].No = (i + 1).ToString();
                }
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = Macro.MacroList;
                MacroListView.SelectedIndex = selectedindex + 1;
                // Scrolls to the entry just below the moved one when it exists.
                if (selectedindex + 2 < MacroListView.Items.Count)
                {
                    MacroListView.ScrollIntoView(Macro.MacroList[selectedindex + 2]);
                }
                 CalMacroLength();
            }
        }
        //開始錄製巨集指令
        private void RECORD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //把頁面選擇到最一行
            MacroListView.SelectedIndex = MacroListView.Items.Count - 1;
            // Disables list editing for the recording. Macro.StartRecord gets the number the next
            // entry will have, such as 6 for a five-entry list.
            MN.IsEnabled = false;
            INSERT.IsEnabled = false;
            MoveUp.IsEnabled = false;
            MoveDown.IsEnabled = false;
            DELETECMD.IsEnabled = false;
            STOP.IsEnabled = true;
            RECORD.IsEnabled = false;
            MacroListView.IsEnabled = false;
            Macro.StartRecord(Macro.MacroList.Count + 1);
           
        }
        /// <summary>
        /// Undoes RECORD's locks and stops Macro's recording. CalMacroLength also calls it when the
        /// buffer is full.
        /// </summary>
        void StopRecord()
        {
            MN.IsEnabled = true;
            INSERT.IsEnabled = true;
            MoveUp.IsEnabled = true;
            MoveDown.IsEnabled = true;
            DELETECMD.IsEnabled = true;
            STOP.IsEnabled = false;
            RECORD.IsEnabled = true;
            MacroListView.IsEnabled = true;
            Macro.StopRecord();
        }
        private void STOP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Apply is enabled after stopping because the recording may have changed the list.
            StopRecord();
            ApplyB.IsEnabled = true;
        }
        private void STOP_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
            // Set on entering so WndProc skips the click that ends recording; STOP_MouseLeave
            // clears it.
            mouseinSTOP = true;
        }
        private void STOP_MouseLeave(object sender, MouseEventArgs e)
        {
            LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
            mouseinSTOP = false;
        }
        #region DELETECOMMAND

        /// <summary>
        /// Deletes one command. With DLock checked, only entries whose Action equals
        /// MainPage.Language.S75 or S76 are deleted, together with the nearest entry of the other
        /// action for the same Button. The search runs forward from an S75 entry and backward from
        /// an S76 entry. If no partner is found, only the entry itself goes, and an entry with any
        /// other action deletes nothing. Without DLock, the selected row is removed on its own.
        /// </summary>
        void DelCommand(int index)
        {
            int I = index;
            int M = 0;
            Macro.Macrox KeyDataTemp= new Macro.Macrox();
            if (DLock.IsChecked == true)
            {
                    if (index >= 0 && index < MacroListView.Items.Count)
                    {
                        KeyDataTemp = Macro.MacroList[index];
                        if (KeyDataTemp.Action == MainPage.Language.S75)
                        {
                            for (int i = index; i < Macro.MacroList.Count; i++)
                            {
                                if (KeyDataTemp.Button == Macro.MacroList[i].Button)
                                {
                                    if (KeyDataTemp.Action == MainPage.Language.S75)
                                    {
                                        if (Macro.MacroList[i].Action== MainPage.Language.S76)
                                        {
                                            M = i;
                                            // Removing the earlier index first shifts the partner
                                            // down by one, hence M - 1. Trace: S75 at 2 with its
                                            // S76 at 5; removing 2 moves the S76 to 4, which is
                                            // removed next.
                                            Macro.MacroList.RemoveAt(index);
                                            Macro.MacroList.RemoveAt(M - 1);
                                            break;
                                        }

                                    }
                                    else
                                    {
                                        Macro.MacroList.RemoveAt(index);
                                        break;
                                    }
                                }
                                // The end of the list was reached without a partner, so only the
                                // selected entry is removed.
                                if (i == Macro.MacroList.Count - 1)
                                {
                                    Macro.MacroList.RemoveAt(index);
                                }

                            }
                        }
                        else if (KeyDataTemp.Action == MainPage.Language.S76)
                        {
                            for (int i = index; i >= 0; i--)
                            {
                                if (KeyDataTemp.Button == Macro.MacroList[i].Button)
                                {
                                    if (KeyDataTemp.Action == MainPage.Language.S76)
                                    {
                                        if (Macro.MacroList[i].Action == MainPage.Language.S75)
                                        {
                                            M = i;
                                            // The partner lies before index, so removing it first
                                            // moves the selected S76 entry to index - 1.
                                            Macro.MacroList.RemoveAt(M);
                                            Macro.MacroList.RemoveAt(index - 1);
                                            break;
                                        }

                                    }
                                    else
                                    {
                                        Macro.MacroList.RemoveAt(index);
                                        break;
                                    }
                                }
                                // The start of the list was reached without a partner, so only the
                                // selected entry is removed.
                                if (i == 0)
                                {
                                    Macro.MacroList.RemoveAt(index);
                                }

                            }
                        }
                        else
                        { return; }
                        // Renumbers No from 1 and rebinds before selecting a row again.
                        for (int i = 0; i < Macro.MacroList.Count; i++)
                        {
                            Macro.MacroList[i].No = (i + 1).ToString();
                        }
                        MacroListView.ItemsSource = null;
                        MacroListView.ItemsSource = Macro.MacroList;
                        // Both branches keep the old index, or move to the last row when the old
                        // index now lies past the end; they differ only when the list has become
                        // empty.
                        if (Environment.Is64BitOperatingSystem)
                        {
                            if (I >= MacroListView.Items.Count && MacroListView.Items.Count!=0)
                            {
                                MacroListView.SelectedIndex = MacroListView.Items.Count - 1;
                            }
                            else
                            {
                                MacroListView.SelectedIndex = I;
                            }
                        }
                        else
                        {
                            if (I < MacroListView.Items.Count)
                            {
                                MacroListView.SelectedIndex = I;
                            }
                            else
                            {
                                MacroListView.SelectedIndex = MacroListView.Items.Count - 1;
                            }
                        }
                    }
            }
            else
            {
                // Removes just the selected row, provided it lies within the list.
                if (MacroListView.SelectedIndex > -1 && Macro.MacroList.Count > MacroListView.SelectedIndex)
                {
                    Macro.MacroList.RemoveAt(MacroListView.SelectedIndex);
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = Macro.MacroList;
                }
            }
               
            
        }
        private void DELETECMD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // CalMacroLength rewrites the count byte after the deletion. Bytes of removed groups
            // stay in the buffer but lie past the count.
            DelCommand(MacroListView.SelectedIndex);
            CalMacroLength();
            ApplyB.IsEnabled = true;
        }
        #endregion
        #region  AddCommand
        private void DelayText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the main default delay to at most three digits and at most 250. A larger
            // value, an empty box or text that is not a number becomes "20", so "300" becomes
            // "20". Setting Text raises TextChanged again, and that nested pass finds a valid
            // value.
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
        private void DelayText_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks as handled every key except the digit keys of both the main row and the number
            // pad. Text that arrives another way, such as by pasting, is still checked by
            // DelayText_TextChanged.
            if (e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2 && e.Key != Key.D3 && e.Key != Key.D4 && e.Key != Key.D5 && e.Key != Key.D6 &&
               e.Key != Key.D7 && e.Key != Key.D8 && e.Key != Key.D9 && e.Key != Key.NumPad0 && e.Key != Key.NumPad1 && e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 && e.Key != Key.NumPad5 && e.Key != Key.NumPad6 && e.Key != Key.NumPad7 && e.Key != Key.NumPad8 && e.Key != Key.NumPad9)
            {
                e.Handled = true;
            }
        }
        //巨集指令新增
        //AddPage
        private void ICOMBOBOX_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Does nothing while the window is not active. Modes 0 and 1 show the record controls
            // for inserting before or after the selected row. Modes 2 and 3 hide them, show
            // IINSERT, which sets a delay directly, and check IDefaultDT.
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
        private void MacroListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Insert is available only with a row selected, since every insert mode places itself
            // relative to that row.
            if (MacroListView.SelectedIndex > -1)
            {
                INSERT.IsEnabled = true;
            }
            else
            {
                INSERT.IsEnabled = false;
            }
        }
        //插入指令
        private void IINSERT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Sets a delay without recording. Mode 2 writes IDelayText to the entry above the
            // selected row and mode 3 to the selected row. At row 0, mode 2 has no entry above,
            // and the exception is ignored. The value is not rounded here, so CalMacroLength
            // stores 50 as 2, the same as 40.
            if (MacroListView.SelectedIndex > -1)
            {


                if (ICOMBOBOX.SelectedIndex == 2)
                {
                    try
                    {
                        Macro.MacroList[MacroListView.SelectedIndex - 1].Delay = IDelayText.Text + "ms";
                    }
                    catch (SystemException)
                    { }
                }
                else if (ICOMBOBOX.SelectedIndex == 3)
                {
                    try
                    {
                        Macro.MacroList[MacroListView.SelectedIndex].Delay = IDelayText.Text + "ms";
                    }
                    catch (SystemException)
                    { }
                }
                // Rebinding refreshes the shown Delay text, and the selection is restored after
                // it.
                int D = MacroListView.SelectedIndex;
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = Macro.MacroList;
                MacroListView.SelectedIndex = D;
                MacroListView.ScrollIntoView(Macro.MacroList[MacroListView.SelectedIndex]);
            

            CalMacroLength();
            ApplyB.IsEnabled = true;
            }
        }
        /// <summary>
        /// Same check as DelayText_TextChanged, but with four digits and an upper limit of 5000,
        /// which matches WndProc's cap. Int16 holds any four-digit value.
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
        /// Undoes IRECORD's locks and stops Macro's recording.
        /// </summary>
        void IStopRecord()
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
            Macro.StopRecord();
        }
        private void ISTOP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IStopRecord();
        }
        private void IRECORD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clamps the selected row into the list before recording, since WndProc indexes
            // Macro.MacroList with it. Then it locks the controls and starts Macro's recording
            // with the next entry number.
            if (MacroListView.SelectedIndex >= Macro.MacroList.Count)
            {
                MacroListView.SelectedIndex = Macro.MacroList.Count - 1;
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
           
                Macro.StartRecord(Macro.MacroList.Count + 1);
           
        }
        #endregion
        #endregion
    }
}
