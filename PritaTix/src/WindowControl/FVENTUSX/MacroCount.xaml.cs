/*
 * Runs a small dialog that asks for a repeat count as a number from 0 to 254 and stores it in
 * MainPage.Define.RepeatCount when OK is released. MacTextBox_KeyDown lets only digit keys
 * through. MacTextBox_TextChanged then trims the text to three characters, caps it at 254 and
 * resets anything it cannot parse to "1", so OK converts only text that fits in a byte.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PritaTix.WindowControl.FVENTUSX
{
    /// <summary>
    /// MacroCount.xaml 的互動邏輯
    /// </summary>
    public partial class MacroCount : Window
    {
        private void PathUIString()
        {
            this.EPC.Content = MainPage.Language.Text163;
            this.CancelB.Content = MainPage.Language.Text161;
            this.CancelB.ToolTip = MainPage.Language.Text161;
            this.OKB.Content = MainPage.Language.Text067;
            this.OKB.ToolTip = MainPage.Language.Text067;
        }
        //MousePosition
        Point WindowMouseXY = new Point(0, 0);
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        public MacroCount()
        {
            InitializeComponent();
            PathUIString();
        }
        /// <summary>
        /// Any left press that reaches the window starts a drag; the exception DragMove throws when
        /// the button is already up is swallowed.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (System.InvalidOperationException)
            {

            }
        }
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = System.Windows.Input.Mouse.GetPosition(this);
        }
        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png"), Color1);
        }
        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png"), Color1);
        }
        /// <summary>
        /// Handling the press keeps it from reaching the window's drag handler.
        /// </summary>
        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
        }
        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Text has already been limited by MacTextBox_TextChanged to at most 254, so the byte
            // conversion fits.
            MainPage.Define.RepeatCount = Convert.ToByte(MacTextBox.Text);
            this.DialogResult = true;
        }
        private void MacTextBox_KeyDown(object sender, KeyEventArgs e)
        {

            // Only top-row and keypad digits pass; every other key is marked handled so the box
            // ignores it.
            if (e.Key == Key.D0 ||
                e.Key == Key.D1 ||
                e.Key == Key.D2 ||
                e.Key == Key.D3 ||
                e.Key == Key.D4 ||
                e.Key == Key.D5 ||
                e.Key == Key.D6 ||
                e.Key == Key.D7 ||
                e.Key == Key.D8 ||
                e.Key == Key.D9 ||
                e.Key == Key.NumPad0 ||
                e.Key == Key.NumPad1 ||
                e.Key == Key.NumPad2 ||
                e.Key == Key.NumPad3 ||
                e.Key == Key.NumPad4 ||
                e.Key == Key.NumPad5 ||
                e.Key == Key.NumPad6 ||
                e.Key == Key.NumPad7 ||
                e.Key == Key.NumPad8 ||
                e.Key == Key.NumPad9)
            {
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Assigning Text here raises TextChanged again, but the new value passes both checks, so
        /// the second call makes no further change.
        /// </summary>
        private void MacTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // With four or more characters the text is cut to its first three, for example "1234"
            // becomes "123".
            if (MacTextBox.Text.Length > 3)
            {
                MacTextBox.Text = MacTextBox.Text.Remove(3); 
            }
            try
            {
                // "300" becomes "254". Empty or non-numeric text, such as after deleting every
                // digit or pasting letters, makes Convert.ToInt16 throw, and the box falls back to
                // "1".
                if (Convert.ToInt16(MacTextBox.Text) > 254)
                {
                    MacTextBox.Text = "254"; 
                }
            }
            catch (SystemException)
            {
                MacTextBox.Text = "1";
            }
        }
    }
}
