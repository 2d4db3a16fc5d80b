/*
 * A dialog that asks for a repeat count, shows its labels in the current language from
 * MainPage.Language, and can be dragged by its background. The text box takes only digit keys and
 * is clamped as it changes. OK converts the text to a byte and stores it in
 * MainPage.Define.RepeatCount before closing with a true result, while Cancel closes with false.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PritaTix.WindowControl.VENTUS
{
    /// <summary>
    /// MacroCount.xaml 的交互逻辑
    /// </summary>
    public partial class MacroCount : Window
    {
        private void PathUIString()
        {
            EPC.Content = MainPage.Language.Text163;
            CancelB.Content = MainPage.Language.Text161;
            CancelB.ToolTip = MainPage.Language.Text161;
            OKB.Content = MainPage.Language.Text067;
            OKB.ToolTip = MainPage.Language.Text067;
        }
        /// <summary>
        /// Updated on every mouse move over the window, relative to its top-left corner.
        /// </summary>
        private Point WindowMouseXY = new Point(0, 0);
        /// <summary>
        /// White brush passed with each hover image to LabelSet.BackGround.
        /// </summary>
        private SolidColorBrush Color1 = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
        public MacroCount()
        {
            InitializeComponent();
            PathUIString();
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException if the left button is no longer pressed,
            // so that case is ignored.
            try
            {
                DragMove();
            }
            catch (System.InvalidOperationException) { }
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }

        private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
        {   //Mouse enter ApplyB effect
            MainPage.LabelSet.BackGround((System.Windows.Controls.Label)sender, new System.Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", System.UriKind.Absolute), Color1);
        }

        private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
        {   //Mouse leave ApplyB effect
            MainPage.LabelSet.BackGround((System.Windows.Controls.Label)sender, new System.Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", System.UriKind.Absolute), Color1);
        }

        private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
        {   //Cover MainWindow Click fram affect
            // Marking the press handled keeps handlers higher in the tree that skip handled events
            // from reacting to it.
            e.Handled = true;
        }
        
        private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }

        private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // TextChanged keeps the text within 0–254, which fits a byte, so "254" stores 254.
            MainPage.Define.RepeatCount = System.Convert.ToByte(MacTextBox.Text); ;
            DialogResult = true;
        }

        private void MacTextBox_KeyDown(object sender, KeyEventArgs e)
        {   //Limit the input of Allow numeric characters
            // Both top-row digits and numpad digits pass through; any other key is swallowed.
            if (e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2 && e.Key != Key.D3 && e.Key != Key.D4 &&
                e.Key != Key.D5 && e.Key != Key.D6 && e.Key != Key.D7 && e.Key != Key.D8 && e.Key != Key.D9 &&
                e.Key != Key.NumPad0 && e.Key != Key.NumPad1 && e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 &&
                e.Key != Key.NumPad5 && e.Key != Key.NumPad6 && e.Key != Key.NumPad7 && e.Key != Key.NumPad8 && e.Key != Key.NumPad9)
            {
                e.Handled = true;//Handling the KeyDown event will prevent KeyDown from being sent to controls in the visual tree that are listening for this key.
            }
        }

        private void MacTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Pasted or longer text is cut to three characters first, so "1234" becomes "123".
            if (MacTextBox.Text.Length > 3)
            {
                MacTextBox.Text = MacTextBox.Text.Remove(3);
            }
            try
            {
                // Assigning Text here raises TextChanged again, but "254" passes both checks, so
                // it stops after one more call. For example "999" becomes "254".
                if (System.Convert.ToInt16(MacTextBox.Text) > 254)
                {
                    MacTextBox.Text = "254";
                }
            }
            catch (System.SystemException) { MacTextBox.Text = "1"; }
        }
    }
}
