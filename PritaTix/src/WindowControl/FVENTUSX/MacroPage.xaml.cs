/*
 * Edits keyboard macros kept as .mac files in a folder under the user's Documents directory.
 * Choosing a file reads its bytes into MacroData and decodes the steps into the shared list
 * MainPage.Macro.MacroList, which the list view shows. Recording runs through a window-message
 * hook that appends or inserts steps, and moving, deleting or retiming steps also changes that
 * list. Each change then calls CalMacroLength to encode the list back into MacroData. MacroData is
 * written to disk only by Apply, OK or Enter in the name box, so the list and MacroData must be
 * brought back in step before any save.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using PritaTix.Warning;


namespace PritaTix.WindowControl.FVENTUSX
{
    /// <summary>
    /// Interaction logic for Macro.xaml
    /// </summary>
    public partial class MacroPage : Window
    {
        /// <summary>
        /// True while the pointer is over STOP. WndProc records nothing in that state, so the input
        /// used to stop recording never becomes a step.
        /// </summary>
        private bool mouseinSTOP;
        /// <summary>
        /// Holds the step most recently built by MainPage.Macro.RecordMacro inside WndProc. Its
        /// Delay is rewritten there before the step is added to the list.
        /// </summary>
        private MainPage.Macro.Macrox KeyData;
        /// <summary>
        /// Holds the single warning dialog. ShowPopWindow replaces it, and the window activation
        /// and closing handlers reach it through this field.
        /// </summary>
        private Window PopWindow;
        /// <summary>
        /// Holds the pointer position inside the window and is refreshed on every move. The
        /// left-button handler uses it to allow dragging only from the top strip.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));

        /// <summary>
        /// Root of the macro library. Every file path is built as this string, plus a relative
        /// name, plus ".mac", and ListMacro strips this prefix to get those relative names.
        /// </summary>
        private string MacroFolder = (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\VENTUSX\\Macro\\");
        /// <summary>
        /// The next two-digit suffix that NewFile tries after a name collision. It carries over
        /// between calls and goes back to 1 whenever a "01" file is created.
        /// </summary>
        private int filecount = 1;
        /// <summary>
        /// Bytes of the selected macro. Selecting a macro replaces this with the file's own array.
        /// Layout as the code uses it: byte 2 is the type, bytes 3–4 are the step bytes (low byte
        /// first), byte 5 is the name length and the name starts at byte 6. Steps are four bytes
        /// each from offset 40, so this 240-byte array holds at most 50 steps.
        /// </summary>
        private byte[] MacroData = new byte[240];
        public MacroPage()
        {
            InitializeComponent();
            // The localized strings are applied after InitializeComponent because the named
            // controls exist only from that point on.
            PathUIString();
        }
        #region 語言檔
        /// <summary>
        /// Copies localized captions from MainPage.Language into labels, buttons and tooltips. The
        /// main panel and the insert panel reuse the same strings for matching controls.
        /// </summary>
        void PathUIString()
        {
            KeyL.Content = MainPage.Language.Text159; KeyLTime.Content = MainPage.Language.Text160; IN.Content = MainPage.Language.Text205;
            MS.Content = MainPage.Language.Text165;
            MN1.Content = MainPage.Language.Text164;
            NEW.ToolTip = MainPage.Language.Text036; NEW.Content = MainPage.Language.Text036;
            DELETE.ToolTip = MainPage.Language.Text080; DELETE.Content = MainPage.Language.Text080;
            COPY.ToolTip = MainPage.Language.Text081; COPY.Content = MainPage.Language.Text081;
            IMPORT.ToolTip = MainPage.Language.Text082; IMPORT.Content = MainPage.Language.Text082;
            EXPORT.ToolTip = MainPage.Language.Text083; EXPORT.Content = MainPage.Language.Text083;
            ApplyB.Content = MainPage.Language.Text068; ApplyB.ToolTip = MainPage.Language.Text068;
            CancelB.Content = MainPage.Language.Text161; CancelB.ToolTip = MainPage.Language.Text161;
            OKB.Content = MainPage.Language.Text067; OKB.ToolTip = MainPage.Language.Text067;
            RECORD.Content = MainPage.Language.Text084; RECORD.ToolTip = MainPage.Language.Text084;
            STOP.Content = MainPage.Language.Text085; STOP.ToolTip = MainPage.Language.Text085;
            DELETECMD.Content = MainPage.Language.Text201; DELETECMD.ToolTip = MainPage.Language.Text201;
            INSERT.Content = MainPage.Language.Text205; INSERT.ToolTip = MainPage.Language.Text205;
            MoveUp.ToolTip = MainPage.Language.Text087;
            MoveDown.ToolTip = MainPage.Language.Text088;
            AuDTT.Content = MainPage.Language.Text086; IAuDTT.Content = MainPage.Language.Text086;
            DDT.Content = MainPage.Language.Text136; IDDT.Content = MainPage.Language.Text136;
            IgnoreDTT.Content = MainPage.Language.Text158; IIgnoreDTT.Content = MainPage.Language.Text158;
            ms.Content = MainPage.Language.Text026; Ims.Content = MainPage.Language.Text026;

            IRECORD.Content = MainPage.Language.Text084; IRECORD.ToolTip = MainPage.Language.Text084;
            ISTOP.Content = MainPage.Language.Text085; ISTOP.ToolTip = MainPage.Language.Text085;
            IINSERT.Content = MainPage.Language.Text205; IINSERT.ToolTip = MainPage.Language.Text205;
            ICANCEL.Content = MainPage.Language.Text161; ICANCEL.ToolTip = MainPage.Language.Text161;
            S1.Content = MainPage.Language.Text032; S1.ToolTip = MainPage.Language.Text032;
            S2.Content = MainPage.Language.Text033; S2.ToolTip = MainPage.Language.Text033;
            S3.Content = MainPage.Language.Text034; S3.ToolTip = MainPage.Language.Text034;
            S4.Content = MainPage.Language.Text035; S4.ToolTip = MainPage.Language.Text035;
        }
        #endregion
        #region 巨集列表
        /// <summary>
        /// Rebuilds the macro dropdown from every .mac file under MacroFolder, subfolders included.
        /// When the folder has no macro, a default file is created first.
        /// </summary>
        private void ListMacro()
        {
            MacroList.Items.Clear();
            string[] fileNames = System.IO.Directory.GetFiles(MacroFolder, "*.mac", System.IO.SearchOption.AllDirectories);
            if (fileNames.Length == 0)
            {
                // An empty count suffix makes NewFile try the plain name first; it adds a
                // two-digit suffix only when that name is taken.
                NewFile(".mac", PritaTix.Properties.Resources.Macro, MacroFolder, "NewMacro", "");
            }
            // The folder is listed again so that a file created just above is included.
            fileNames = System.IO.Directory.GetFiles(MacroFolder, "*.mac", System.IO.SearchOption.AllDirectories);
            for (int i = 0; fileNames.Length > i; i++)
            {
                ComboBoxItem MacroItem = new ComboBoxItem();
                MacroItem.VerticalAlignment = VerticalAlignment.Stretch;
                MacroItem.HorizontalAlignment = HorizontalAlignment.Stretch;
                MacroItem.Width = 193;
                MacroItem.Height = 25;
                MacroItem.MaxWidth = 193;
                MacroItem.MinHeight = 25;
                MacroItem.MaxWidth = 193;
                MacroItem.MinHeight = 25;
                MacroItem.Style = (Style)TryFindResource("TtComboBoxItemII");
                MacroItem.FontSize = 14;
                // The shown text goes through SmallerString with a limit of 28, while the ToolTip
                // keeps the full relative name. Later code rebuilds file paths from the ToolTip.
                // Example: "…\Macro\Game\Jump.mac" becomes "Game\Jump".
                MacroItem.Content = MainPage.Functions.SmallerString(fileNames[i].Replace("\\\\", "\\").Replace(MacroFolder, "").Replace(".mac", ""), 28);
                MacroItem.ToolTip = fileNames[i].Replace("\\\\", "\\").Replace(MacroFolder, "").Replace(".mac", "");
                MacroList.Items.Add(MacroItem);
                MacroItem = null;
            }

        }
        #endregion
        #region 巨集指令與長度換算
        /// <summary>
        /// Encodes the shared step list into MacroData. Each step takes four bytes from offset 40:
        /// the key code from GetKeyScanCode, the constant 1, and the delay in 10 ms units as a low
        /// and a high byte. Bytes 3–4 then get the step count times 4. Examples: "1230ms" → 123 →
        /// bytes 123, 0; "5000ms" → 500 → bytes 244, 1; 25 steps → 100, 0.
        /// </summary>
        private void CalMacroLength()
        {
            try
            {
                for (int i = 0; MainPage.Macro.MacroList.Count > i; i++)
                {
                    MacroData[40 + (i * 4)] = MainPage.Macro.GetKeyScanCode(MainPage.Macro.MacroList[i].Button, MainPage.Macro.MacroList[i].Action);
                    MacroData[40 + (i * 4) + 1] = 1;//鍵盤
                    MacroData[40 + (i * 4) + 2] = (byte)((Convert.ToInt32(MainPage.Macro.MacroList[i].Delay.Replace("ms", "")) / 10) % 256);
                    MacroData[40 + (i * 4) + 3] = (byte)((Convert.ToInt32(MainPage.Macro.MacroList[i].Delay.Replace("ms", "")) / 10) / 256);
                }
                // The header is written only after every step has been encoded. If the loop
                // throws, the catch writes the header instead.
                MacroData[2] = 10;//巨集類型
                MacroData[3] = (byte)((MainPage.Macro.MacroList.Count * 4) % 256);
                MacroData[4] = (byte)((MainPage.Macro.MacroList.Count * 4) / 256);
            }
            catch (System.SystemException)
            {
                // Encoding throws for the 51st step in a 240-byte array, whose first byte would be
                // index 240, and for a delay that is not a number. In that case the last step is
                // removed, the header is rewritten for the shorter list, recording stops and a
                // warning is shown.
                MainPage.Macro.MacroList.RemoveAt(MainPage.Macro.MacroList.Count - 1);
                MacroData[2] = 10;//巨集類型
                MacroData[3] = (byte)((MainPage.Macro.MacroList.Count * 4) % 256);
                MacroData[4] = (byte)((MainPage.Macro.MacroList.Count * 4) / 256);
                StopRecord();
                // Setting ItemsSource to null and back makes the view show the list's current
                // contents. The rest of the file uses the same pattern after each change.
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1;
                MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);
                ShowPopWindow(MainPage.Language.Text101, MainPage.Language.Text102);
            }
        }
        #endregion
        #region 新增檔案
        /// <summary>
        /// Creates a file from a template byte array, writes the name into the template, and
        /// returns the name it used. FileMode.CreateNew throws an IOException when the file already
        /// exists, and that exception drives the numbering in the catch.
        /// </summary>
        private string NewFile(string FileExtension, byte[] File, string FileFolder, string FileName, string FileCount)
        {
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(FileFolder + "\\" + FileName + FileCount + FileExtension, System.IO.FileMode.CreateNew);
                // A successful create with suffix "01" restarts the counter, so the next collision
                // search begins again from 02.
                if (FileCount == "01") { filecount = 1; }//IO成功，重設計數器
                using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs))
                {
                    // Builds the name area. Byte 5 holds twice the UTF-16 byte count, followed by
                    // the name bytes, and the 46 bytes from offset 5 to 50 of the template are
                    // overwritten, zero-filled after the name. Example: "NewMacro01" is 20 bytes,
                    // so byte 5 becomes 40.
                    byte[] MacroNameBytes = System.Text.Encoding.Unicode.GetBytes(FileName + FileCount);
                    byte[] MacroNameLength = new byte[47];
                    MacroNameLength[0] = (byte)(MacroNameBytes.Length * 2);
                    for (int j = 1; (MacroNameBytes.Length + 1) > j; j++)
                    { MacroNameLength[j] = MacroNameBytes[j - 1]; }
                    for (int i = 0; 46 > i; i++)
                    {
                        File[5 + i] = MacroNameLength[i];
                    }
                    for (int i = 0; File.Length > i; i++) { bw.BaseStream.WriteByte(File[i]); }
                    bw.Close();
                }
                fs.Dispose();
                fs = null;
            }
            catch (System.IO.IOException)
            {
                // When the plain name fails, the method retries with filecount as two digits. When
                // a numbered name fails, it increments and retries up to 99. Example: NewMacro01
                // and NewMacro02 exist, so it returns "NewMacro03". At 100 it returns the last
                // name tried, and no file is created.
                if (FileCount == "")
                {
                    return NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount));
                }
                else
                {
                    filecount++;
                    if (filecount < 100) { return NewFile(FileExtension, File, FileFolder, FileName, string.Format("{0:00}", filecount)); }
                }
                return (FileName + FileCount);//IO異常先作罷
            }
            return (FileName + FileCount);
        }
        #endregion

        #region 錄製設定
        /// <summary>
        /// Hook installed in Window_Loaded. It acts on message 0xFF only while recording (both
        /// record buttons disabled), the pointer is off STOP and a macro is selected. handled is
        /// never set, so every message continues to normal processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //勾掛程式並攔截至0
            if (Msg == 0xFF && !RECORD.IsEnabled && !IRECORD.IsEnabled && !mouseinSTOP && RecordG.IsEnabled)//攔截停止錄製用
            {
                // GetRawData and RecordMacro both receive the same lParam. An entry whose No is
                // null is ignored.
                MainPage.Functions.GetRawData(lParam);//鍵盤轉鍵位編碼
                KeyData = MainPage.Macro.RecordMacro(hwnd, Msg, wParam, lParam);//綑綁到List
                if (KeyData.No != null)
                {
                    // Picks the delay. With the insert panel hidden, a checked default option uses
                    // DelayText and a checked ignore option uses 0. With the insert panel visible,
                    // the I-prefixed controls do the same. Otherwise the value from RecordMacro
                    // stays. The result is then capped at 5000.
                    if (DefaultDT.IsChecked.Value && INSERTG.Visibility == Visibility.Hidden)
                    { KeyData.Delay = DelayText.Text; } else if (IgnoreDT.IsChecked.Value && INSERTG.Visibility == Visibility.Hidden) { KeyData.Delay = "0"; }//預設時間或略過延時
                    if (IDefaultDT.IsChecked.Value && INSERTG.Visibility == Visibility.Visible)
                    { KeyData.Delay = IDelayText.Text; } else if (IIgnoreDT.IsChecked.Value && INSERTG.Visibility == Visibility.Visible) { KeyData.Delay = "0"; }//預設時間或略過延時
                    if (Convert.ToInt32(KeyData.Delay) > 5000) { KeyData.Delay = "5000"; }
                    // The measured delay is the wait before this key. It is rounded down to 10 ms
                    // and stored on the selected step, the one this key follows, and the new step
                    // starts at 0. Example: 1234 → "1230ms" on the previous step. The first step
                    // of an empty list gets 0.
                    if (MainPage.Macro.MacroList.Count > 0)
                    {
                        KeyData.Delay = (Convert.ToInt32(KeyData.Delay) / 10 * 10).ToString();
                        // When inserting before the selection, the step this key follows is the
                        // one above the selection, or the selection itself when it is the top row.
                        if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 0)
                        {
                            if (MacroListView.SelectedIndex != 0)
                            {
                                MainPage.Macro.MacroList[MacroListView.SelectedIndex - 1].Delay = KeyData.Delay + "ms";//記錄延遲時間
                            }
                            else
                            {
                                MainPage.Macro.MacroList[MacroListView.SelectedIndex].Delay = KeyData.Delay + "ms";//記錄延遲時間
                            }
                        }
                        else
                        {
                            MainPage.Macro.MacroList[MacroListView.SelectedIndex].Delay = KeyData.Delay + "ms";//記錄延遲時間
                        }

                        KeyData.Delay = "0";
                    }
                    else { KeyData.Delay = "0"; }//每處理第一筆資料時歸0
                    KeyData.Delay = KeyData.Delay + "ms";
                    int idx;

                    // Decides where the step goes and which row is selected next. Before mode
                    // inserts at the selection and reselects the old item, now one row lower, so
                    // the next key lands between them again. After mode inserts below the
                    // selection and selects the new step. Otherwise the step is appended and the
                    // last row selected. Example: selection 3 in before mode puts the new step at
                    // 3 and selects 4.
                    if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 0)
                    {
                        MainPage.Macro.MacroList.Insert(MacroListView.SelectedIndex, KeyData);
                        idx = MacroListView.SelectedIndex + 1;
                    }
                    else if (INSERTG.IsEnabled && ICOMBOBOX.SelectedIndex == 1)
                    {
                        MainPage.Macro.MacroList.Insert((MacroListView.SelectedIndex + 1), KeyData);
                        idx = MacroListView.SelectedIndex + 1;
                    }
                    else
                    {
                        MainPage.Macro.MacroList.Add(KeyData);
                        idx = MainPage.Macro.MacroList.Count - 1;
                    }
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                    MacroListView.SelectedIndex = idx;
                    MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);
                    // Encoding after every recorded step is where a 51st step in a 240-byte array
                    // is refused and rolled back.
                    CalMacroLength();
                }
            }
            return IntPtr.Zero;
        }

        #endregion
        #region 顯示警示視窗
        /// <summary>
        /// Closes any open warning and shows a new WarningOneB as a modal dialog. The call blocks
        /// until the user closes it, then returns its DialogResult.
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
                catch (System.SystemException)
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
            return PopWindow.DialogResult.Value;
        }
        #endregion

        #region 模組設置
        //主介面啟用
        #region 視窗啟動與關閉
        private void Window_Activated(object sender, EventArgs e)
        {
            try
            {
                // Brings an open warning forward whenever this window is activated. Any failure is
                // ignored.
                if (PopWindow != null) { (PopWindow as WarningOneB).Activate(); }
            }
            catch (System.SystemException) { }
        }
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // An open warning is closed together with this window. Errors from closing it are
                // ignored.
                if (PopWindow != null) { PopWindow.Close(); }
            }
            catch (System.SystemException) { }
        }
        #endregion
        #region 系統調用
        /// <summary>
        /// Order matters here. The hook and raw-input registration need the window handle, which is
        /// available once the window has loaded. The shared list is cleared before ListMacro runs.
        /// Setting MacroList.SelectedIndex raises MacroList_SelectionChanged, which loads the first
        /// file.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.Macro.initKeyDatax();
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            HwndSource source = HwndSource.FromHwnd(hwnd);
            source.AddHook(new HwndSourceHook(WndProc));
            MainPage.Functions.RegRawInput2(hwnd);//開啟鍵盤攔截
            MainPage.Macro.MacroList.Clear();
            ListMacro();
            // The two columns display each step's Button and Delay properties.
            xb.DisplayMemberBinding = new System.Windows.Data.Binding("Button");
            xd.DisplayMemberBinding = new System.Windows.Data.Binding("Delay");
            ICOMBOBOX.SelectedIndex = 0;
            if (MacroList.Items.Count == 0)
            {
                //新增檔
                NewFile(".mac", PritaTix.Properties.Resources.Macro, MacroFolder, "NewMacro", "01");
                ListMacro();
                MacroList.SelectedIndex = 0;
            }
            else
            {
                MacroList.SelectedIndex = 0;
            }
            // Apply starts disabled. Stopping a recording, deleting a step or changing a delay
            // enables it again.
            ApplyB.IsEnabled = false;
        }
        #endregion
        #region 視窗移動
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Dragging starts only within 1048 px of the left edge and 45 px of the top. DragMove
            // throws InvalidOperationException when the button is no longer down, and that is
            // ignored.
            try
            { if (WindowMouseXY.X < 1048 && WindowMouseXY.Y < 45) { DragMove(); } }
            catch (System.InvalidOperationException) { }
        }
        #endregion
        //按鈕
        #region 按鈕一般設置
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            // The hover handlers work on whichever Label raised them, swapping its background
            // image. Color1, which is white, is passed along.
            Label Sx = (Label)sender;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }

        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }
        #endregion
        #region 左鍵按下激活短暫按鈕
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press as handled so it does not continue up the element tree as an
            // unhandled event.
            e.Handled = true;
        }
        #endregion
        #region 退出、確定
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Setting DialogResult closes the window and reports false to the ShowDialog caller.
            DialogResult = false;
        }
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Saves before closing. The name from MacTextBox goes into byte 5 (its byte count) and
            // from byte 6 onward, and MacroData then replaces the file named by the selected
            // item's ToolTip. A 14-character name is 28 bytes and ends at byte 33, before the
            // steps at 40.
            if (MacroList.SelectedIndex > -1)
            {
                byte[] MacroNameBytes = System.Text.Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)MacroNameBytes.Length;
                for (int i = 0; MacroNameBytes.Length > i; i++)
                { MacroData[6 + i] = MacroNameBytes[i]; }
                System.IO.File.WriteAllBytes((MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac"), MacroData);
            }
            DialogResult = true;
        }
        #endregion
        #region 套用
        private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Performs the same save as OK but keeps the window open. Apply stays disabled until
            // the next change.
            if (MacroList.SelectedIndex > -1)
            {
                byte[] MacroNameBytes = System.Text.Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)MacroNameBytes.Length;
                for (int i = 0; MacroNameBytes.Length > i; i++)
                { MacroData[6 + i] = MacroNameBytes[i]; }
                System.IO.File.WriteAllBytes((MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac"), MacroData);
                ApplyB.IsEnabled = false;
            }
        }
        #endregion
        #region 保存巨集名稱
        /// <summary>
        /// MacTextBox_KeyDown calls this with the pressed key's name, and only "Return" triggers
        /// any work.
        /// </summary>
        private void SaveMacroName(object sender, string e)
        {
            // Enter renames: the data is written under the new name, the old file is deleted unless
            // it is the same file, and the list is rebuilt with the new name selected.
            if (e == "Return")
            {
                // The wait cursor covers the file work and the list rebuild. Both exit paths
                // restore the arrow cursor.
                Cursor = Cursors.Wait;
                string setMacName;
                setMacName = MacTextBox.Text;
                byte[] MacroNameBytes = System.Text.Encoding.Unicode.GetBytes(MacTextBox.Text);
                MacroData[5] = (byte)MacroNameBytes.Length;
                for (int i = 0; MacroNameBytes.Length > i; i++)
                { MacroData[6 + i] = MacroNameBytes[i]; }
                // The renamed file is written directly under MacroFolder, whatever subfolder the
                // old file was in.
                System.IO.File.WriteAllBytes(MacroFolder + MacTextBox.Text + ".mac", MacroData);
                // A name unchanged or changed only in case is the file just written: keep it.
                if (!string.Equals(((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).Content.ToString(), setMacName, StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.File.Delete((MacroFolder + ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]).ToolTip + ".mac"));
                }
                // ListMacro drops the selection. It is found again by comparing each item's shown
                // text with the new name, and selecting it reloads the file through
                // MacroList_SelectionChanged.
                ListMacro();
                for (int i = 0; MacroList.Items.Count > i; i++)
                {

                    if (((ComboBoxItem)MacroList.Items[i]).Content.ToString() == setMacName)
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
            // Key.ToString yields names such as "Return", which SaveMacroName tests for.
            SaveMacroName(sender, e.Key.ToString());
        }
        #endregion
        #region 錄製時間單位設定
        /// <summary>
        /// Each change removes only one kind of forbidden character. Assigning Text raises
        /// TextChanged again, so the check repeats until none are left. Example: "a:b*c" → "ab*c" →
        /// "abc".
        /// </summary>
        private void MacTextBox_TextChanged(object sender, TextChangedEventArgs e)
        { //\/:*?"<>|不得用於檔名
            TextBox tb = (TextBox)sender;
            if (tb.Text.Contains(@"\")) { tb.Text = tb.Text.Replace(@"\", ""); }
            else if (tb.Text.Contains("/")) { tb.Text = tb.Text.Replace("/", ""); }
            else if (tb.Text.Contains(":")) { tb.Text = tb.Text.Replace(":", ""); }
            else if (tb.Text.Contains("*")) { tb.Text = tb.Text.Replace("*", ""); }
            else if (tb.Text.Contains("?")) { tb.Text = tb.Text.Replace("?", ""); }
            else if (tb.Text.Contains(@"""")) { tb.Text = tb.Text.Replace(@"""", ""); }
            else if (tb.Text.Contains("<")) { tb.Text = tb.Text.Replace("<", ""); }
            else if (tb.Text.Contains(">")) { tb.Text = tb.Text.Replace(">", ""); }
            else if (tb.Text.Contains("|")) { tb.Text = tb.Text.Replace("|", ""); }
            // Limits names to 14 characters, so a typed 15th character is cut off. The caret is
            // moved back to the end because assigning Text moves it.
            if (tb.Text.Length >= 15) { tb.Text = tb.Text.Substring(0, 14); }
            tb.Select(tb.Text.Length, 0);
        }

        private void MRB_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        //檔案區
        #region 新增、導入、刪除、導出、複製
        private void New_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //建立
            string NewMacro;
            // NewFile starts at suffix "01" and returns the name it actually created, such as
            // "NewMacro03". After the rebuild that entry is selected, which loads it.
            NewMacro = NewFile(".mac", PritaTix.Properties.Resources.Macro, MacroFolder, "NewMacro", "01");
            ListMacro();
            for (int i = 0; MacroList.Items.Count > i; i++)
            {

                if (((ComboBoxItem)MacroList.Items[i]).Content.ToString() == NewMacro)
                {
                    MacroList.SelectedIndex = i;
                    return;
                }
            }

        }
        private void IMPORT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //匯入
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.InitialDirectory = MacroFolder;
            ofd.Filter = "Macro File(*.mac)|*.mac";
            ofd.ShowDialog();
            // An empty FileName after ShowDialog means the dialog was cancelled.
            if (ofd.FileName != string.Empty)
            {
                try
                { System.IO.File.Copy(ofd.FileName, (MacroFolder + ofd.SafeFileName), true); }
                catch (System.SystemException)
                { }
            }
            ListMacro();
        }

        /// <summary>
        /// Copies the selected macro's file to the chosen path, overwriting it. Nothing is copied
        /// when no macro is selected, and copy errors are ignored.
        /// </summary>
        private void EXPORT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //導出
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "";
            sfd.InitialDirectory = MacroFolder;
            sfd.Filter = "Macro File(*.mac)|*.mac";
            sfd.ShowDialog();
            ComboBoxItem combobox = new ComboBoxItem();
            if (MacroList.Items.Count > 0 && MacroList.SelectedIndex > -1)
            {
                combobox = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                try
                { System.IO.File.Copy((MacroFolder + combobox.ToolTip.ToString() + ".mac"), sfd.FileName, true); }
                catch (System.SystemException)
                { }
            }
            else { combobox = null; return; }
            if (sfd.FileName != string.Empty)
            {
                try
                { System.IO.File.Copy((MacroFolder + combobox.ToolTip.ToString() + ".mac"), sfd.FileName, true); }
                catch (System.SystemException)
                { }
            }
            combobox = null;
        }
        /// <summary>
        /// Counts up from FileCount to the first free "_N" name and copies the base file to it. As
        /// the callers pass it, the first argument is the path without the extension and the third
        /// is the extension. Example: if Jump.mac and Jump_1.mac exist, the copy becomes
        /// Jump_2.mac.
        /// </summary>
        private void CopyFile(string FileExtension, int FileCount, string SFileN)
        {
            if (System.IO.File.Exists(FileExtension + "_" + FileCount + SFileN))
            {
                FileCount++;
                CopyFile(FileExtension, FileCount, SFileN);
            }
            else { System.IO.File.Copy(FileExtension + SFileN, FileExtension + "_" + FileCount + SFileN); }
        }
        private void COPY_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroList.Items.Count > 0 && MacroList.SelectedIndex > -1)
            {
                ComboBoxItem combobox = new ComboBoxItem();
                combobox = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                try
                { CopyFile(MacroFolder + combobox.ToolTip.ToString().Remove(combobox.ToolTip.ToString().IndexOf("_")), 1, ".mac"); }
                catch (System.SystemException) { CopyFile(MacroFolder + combobox.ToolTip, 1, ".mac"); }
                ListMacro();
                combobox = null;
            }
        }
        #endregion
        #region 選擇沙盤
        /// <summary>
        /// Loads the selected file. The step count is bytes 3–4 divided by 4, and each four-byte
        /// group from offset 40 is turned back into a step by GetMacroxData with its 1-based
        /// number. Example: bytes 100, 0 give 25 steps. Any failure is ignored, and the list keeps
        /// the steps read so far.
        /// </summary>
        private void MacroList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                MainPage.Macro.MacroList.Clear();
                MainPage.Macro.Macrox data = new MainPage.Macro.Macrox();
                ComboBoxItem combobox = new ComboBoxItem();
                if (MacroList.Items.Count > 0 && MacroList.SelectedIndex > -1)
                {
                    RecordG.IsEnabled = true;
                    combobox = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                    MacTextBox.Text = combobox.Content.ToString();
                    MacTextBox.ToolTip = combobox.Content.ToString();
                    // MacroData becomes the file's own array. From here on, that array's length,
                    // not 240, limits how many steps CalMacroLength can store.
                    MacroData = System.IO.File.ReadAllBytes(MacroFolder + combobox.ToolTip + ".mac");
                    for (int i = 0; ((MacroData[3] + (MacroData[4] * 256)) / 4) > i; i++)//最大中斷點65535個靜動(看Macro長度魔術表)
                    {
                        data = MainPage.Macro.GetMacroxData(MacroData[40 + (i * 4)], MacroData[40 + (i * 4) + 1], MacroData[40 + (i * 4) + 2], MacroData[40 + (i * 4) + 3], (i + 1), 10);
                        MainPage.Macro.MacroList.Add(data);
                    }
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                    // Selecting the last step lets a new recording continue after it.
                    MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1;
                    try { MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]); } catch (System.SystemException) { }
                }
                else
                {
                    // With no macro selected, RecordG is disabled, which also stops WndProc from
                    // adding steps.
                    RecordG.IsEnabled = false;
                    MacTextBox.Text = "";
                    MacTextBox.ToolTip = "";
                }
                combobox = null;
            }
            catch (System.SystemException) { }
        }
        #endregion
        //巨集錄製
        #region 開始、停止、插入、刪除命令、上移命令、下移命令、禁止更多操作與錄製
        private void INSERT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Disabling RECORD and STOP opens the insert panel. WndProc also needs IRECORD
            // disabled before it records anything.
            RECORD.IsEnabled = false;
            STOP.IsEnabled = false;
            INSERTG.IsEnabled = true;
            INSERTG.Visibility = Visibility.Visible;
        }
        private void DELETE_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A macro is deleted only when at least two exist, so this button never removes the
            // last one. Selecting index 0 afterwards loads the first macro.
            if (MacroList.Items.Count > 1 && MacroList.SelectedIndex > -1)
            {
                ComboBoxItem combobox = new ComboBoxItem();
                combobox = ((ComboBoxItem)MacroList.Items[MacroList.SelectedIndex]);
                System.IO.File.Delete(MacroFolder + combobox.ToolTip + ".mac");
                ListMacro();
                combobox = null;
            }
            MacroList.SelectedIndex = 0;
        }
        private void ICANCEL_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Ends any insert recording before hiding the panel and re-enabling the main record
            // buttons.
            IStopRecord();
            RECORD.IsEnabled = true;
            STOP.IsEnabled = true;
            INSERTG.IsEnabled = false;
            INSERTG.Visibility = Visibility.Hidden;
        }
        private void MoveUp_MouseEnter(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/MoveUp_ON.png", UriKind.Absolute), Color1);
        }

        private void MoveUp_MouseLeave(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/MoveUp_OFF.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Moves the selected step up. A second reference is inserted one row above, which pushes
        /// the original down by one, and the original is then removed. Example: idx 3 → insert at
        /// 2, the original is now at 4, remove 4. Steps are then renumbered from 1 and re-encoded.
        /// </summary>
        private void MoveUp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > 0)
            {
                int idx = MacroListView.SelectedIndex;
                MainPage.Macro.MacroList.Insert((idx - 1), MainPage.Macro.MacroList[idx]);
                MainPage.Macro.MacroList.RemoveAt(idx + 1);
                for (int i = 0; MainPage.Macro.MacroList.Count > i; i++) { MainPage.Macro.MacroList[i].No = (i + 1).ToString(); }
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = idx - 1;
                // Scrolls to the row above the new position. A result of 0 or less is not scrolled
                // to.
                if ((idx - 2) > 0)
                {
                    MacroListView.ScrollIntoView(MainPage.Macro.MacroList[idx - 2]);
                }
                CalMacroLength();
            }
        }
        private void MoveDown_MouseEnter(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/MoveDown_ON.png", UriKind.Absolute), Color1);
        }

        private void MoveDown_MouseLeave(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/MoveDown_OFF.png", UriKind.Absolute), Color1);
        }

        private void MoveDown_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > -1 && MacroListView.SelectedIndex != (MacroListView.Items.Count - 1))
            {
                int idx = MacroListView.SelectedIndex;
                // Example: with A,B,C and B selected (index 1), inserting B at 3 gives A,B,C,B.
                // Removing index 1 gives A,C,B, and index 2 is selected.
                MainPage.Macro.MacroList.Insert((idx + 2), MainPage.Macro.MacroList[idx]);
                MainPage.Macro.MacroList.RemoveAt(idx);
                for (int i = 0; MainPage.Macro.MacroList.Count > i; i++) { MainPage.Macro.MacroList[i].No = (i + 1).ToString(); }
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = idx + 1;
                if ((idx + 2) < MacroListView.Items.Count)
                {
                    MacroListView.ScrollIntoView(MainPage.Macro.MacroList[idx + 2]);
                }
                CalMacroLength();
            }
        }
        private void RECORD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Selecting the last row makes WndProc store the next measured delay on the final
            // step.
            MacroListView.SelectedIndex = MacroListView.Items.Count - 1;
            // Editing and the step list stay locked until StopRecord. StartRecord gets the number
            // the next step will have.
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
        /// Reverses the locks set by RECORD and ends recording in MainPage.Macro.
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
        private void STOP_MouseEnter(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            mouseinSTOP = true;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
        }

        private void STOP_MouseLeave(object sender, MouseEventArgs e)
        {
            Label Sx = (Label)sender;
            mouseinSTOP = false;
            MainPage.LabelSet.BackGround(Sx, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
        }

        /// <summary>
        /// Deletes the step at index. With DLock checked, deleting an S75 step also removes the
        /// first later step with the same Button and action S76. Deleting an S76 step also removes
        /// the nearest earlier S75 step with the same Button. Without such a partner only the one
        /// step is removed, and a step with any other action is left alone. With DLock unchecked,
        /// only the selected row is removed.
        /// </summary>
        private void DelCommand(int index)
        {
            int selectindex = index, newindex = 0;
            MainPage.Macro.Macrox newdata = new MainPage.Macro.Macrox();
            if (DLock.IsChecked == true)
            {
                if (index >= 0 && index < MacroListView.Items.Count)
                {
                    newdata = MainPage.Macro.MacroList[index];
                    if (newdata.Action == MainPage.Language.S75)//更成按下
                    {
                        // The scan starts at index itself, whose action is S75 and not S76, so the
                        // step never matches itself. Index is removed first, so the partner moves
                        // from i to i-1. Example: index 2, partner 5 → remove 2, then 4.
                        for (int i = index; i < MainPage.Macro.MacroList.Count; i++)
                        {
                            if (newdata.Button == MainPage.Macro.MacroList[i].Button)
                            {
                                if (newdata.Action == MainPage.Language.S75)
                                {
                                    if (MainPage.Macro.MacroList[i].Action == MainPage.Language.S76)
                                    {
                                        newindex = i;
                                        MainPage.Macro.MacroList.RemoveAt(index);
                                        MainPage.Macro.MacroList.RemoveAt(newindex - 1); break;
                                    }
                                }
                                else { MainPage.Macro.MacroList.RemoveAt(index); break; }
                            }
                            // Reaching the last entry without a partner removes only index. The
                            // list then shrinks, which ends the loop.
                            if (i == MainPage.Macro.MacroList.Count - 1) { MainPage.Macro.MacroList.RemoveAt(index); }
                        }
                    }
                    else if (newdata.Action == MainPage.Language.S76)//更成鬆開
                    {
                        // Scans backward from index. The earlier partner is removed first, which
                        // shifts index to index-1. Example: index 5, partner 2 → remove 2, then 4.
                        for (int i = index; i >= 0; i--)
                        {
                            if (newdata.Button == MainPage.Macro.MacroList[i].Button)
                            {
                                if (newdata.Action == MainPage.Language.S76)
                                {
                                    if (MainPage.Macro.MacroList[i].Action == MainPage.Language.S75)
                                    {
                                        newindex = i;
                                        MainPage.Macro.MacroList.RemoveAt(newindex);
                                        MainPage.Macro.MacroList.RemoveAt(index - 1); break;
                                    }
                                }
                                else { MainPage.Macro.MacroList.RemoveAt(index); break; }
                            }
                            // Reaching the top without a partner removes only index.
                            if (i == 0) { MainPage.Macro.MacroList.RemoveAt(index); break; }
                        }
                    }
                    else { return; }
                    for (int i = 0; MainPage.Macro.MacroList.Count > i; i++) { MainPage.Macro.MacroList[i].No = (i + 1).ToString(); }
                    MacroListView.ItemsSource = null;
                    MacroListView.ItemsSource = MainPage.Macro.MacroList;
                    // The selection stays at the same position, or moves to the last row when the
                    // list is now shorter than that position.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (selectindex >= MacroListView.Items.Count && MacroListView.Items.Count != 0)
                        { MacroListView.SelectedIndex = MacroListView.Items.Count - 1; }
                        else { MacroListView.SelectedIndex = selectindex; }
                    }
                    else
                    {
                        if (selectindex < MacroListView.Items.Count)
                        { MacroListView.SelectedIndex = selectindex; }
                        else { MacroListView.SelectedIndex = MacroListView.Items.Count - 1; }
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
        private void DELETECMD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Encoding after the removal lowers the length in bytes 3–4. Bytes of removed steps
            // that remain past the new length are no longer counted.
            DelCommand(MacroListView.SelectedIndex);
            CalMacroLength();
            ApplyB.IsEnabled = true;
        }
        private void DelayText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Limits the default delay box to three characters. A value over 250, or text that is
            // not a number (including empty text), becomes "20". Example: "300" → "20".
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
            catch (System.SystemException)
            {
                ((TextBox)sender).Text = "20";
            }
        }
        private void DelayText_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key except the top-row and keypad digit keys is marked as handled.
            if (
            e.Key != Key.D0 &&
            e.Key != Key.D1 &&
            e.Key != Key.D2 &&
            e.Key != Key.D3 &&
            e.Key != Key.D4 &&
            e.Key != Key.D5 &&
            e.Key != Key.D6 &&
            e.Key != Key.D7 &&
            e.Key != Key.D8 &&
            e.Key != Key.D9 &&
            e.Key != Key.NumPad0 &&
            e.Key != Key.NumPad1 &&
            e.Key != Key.NumPad2 &&
            e.Key != Key.NumPad3 &&
            e.Key != Key.NumPad4 &&
            e.Key != Key.NumPad5 &&
            e.Key != Key.NumPad6 &&
            e.Key != Key.NumPad7 &&
            e.Key != Key.NumPad8 &&
            e.Key != Key.NumPad9)
            {
                e.Handled = true;
            }
        }

        private void ICOMBOBOX_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised while the window is not active change nothing.
            if (IsActive)
            {
                switch (ICOMBOBOX.SelectedIndex)
                {
                    // Modes 0 and 1 show the recording controls for inserting before or after the
                    // selection. Modes 2 and 3 show only IINSERT, for editing a single delay, and
                    // check IDefaultDT.
                    case 0://插入至選定物前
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
                    case 1://插入選定物後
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
                    case 2://修改選定資料原始按下時間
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
                    case 3://修改選定資料鬆開時間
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
                    default:
                        break;
                }
            }
        }

        private void MacroListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Insert is available only while a step row is selected.
            if (MacroListView.SelectedIndex > -1) { INSERT.IsEnabled = true; } else { INSERT.IsEnabled = false; }
        }
        /// <summary>
        /// Writes IDelayText into one stored delay. Mode 2 sets the step above the selection, which
        /// is the wait before the selected step; on the top row index -1 throws and nothing
        /// changes. Mode 3 sets the selected step, which is the wait after it. The list is then
        /// rebound, reselected and encoded.
        /// </summary>
        private void IINSERT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MacroListView.SelectedIndex > -1)
            {
                if (ICOMBOBOX.SelectedIndex == 2)
                {
                    try { MainPage.Macro.MacroList[MacroListView.SelectedIndex - 1].Delay = IDelayText.Text + "ms"; }
                    catch (System.SystemException) { }
                }
                else if (ICOMBOBOX.SelectedIndex == 3)
                {
                    try { MainPage.Macro.MacroList[MacroListView.SelectedIndex].Delay = IDelayText.Text + "ms"; }
                    catch (System.SystemException) { }
                }
                int idx = MacroListView.SelectedIndex;
                MacroListView.ItemsSource = null;
                MacroListView.ItemsSource = MainPage.Macro.MacroList;
                MacroListView.SelectedIndex = idx;
                MacroListView.ScrollIntoView(MainPage.Macro.MacroList[MacroListView.SelectedIndex]);
                CalMacroLength();
                ApplyB.IsEnabled = true;
            }
        }
        private void IDelayText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Limits the insert-panel delay to four characters, so any digits fit Int16. A value
            // over 5000, or text that is not a number, becomes "20". Example: "6000" → "20".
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
            catch (System.SystemException)
            {
                ((TextBox)sender).Text = "20";
            }
        }
        /// <summary>
        /// Reverses the locks set by IRECORD and stops recording, while the insert panel stays
        /// open.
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
        private void IRECORD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Keeps the selection inside the list so WndProc has a row to attach delays to and
            // insert around.
            if (MacroListView.SelectedIndex >= MainPage.Macro.MacroList.Count) { MacroListView.SelectedIndex = MainPage.Macro.MacroList.Count - 1; }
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
            // Locks the insert options and the step list, then starts recording with the number
            // the next step will get.
            MainPage.Macro.StartRecord(MainPage.Macro.MacroList.Count + 1);
        }
        #endregion
        #endregion
    }
}
