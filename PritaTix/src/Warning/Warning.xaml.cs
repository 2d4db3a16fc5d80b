/*
 * Shows a modal message with a caption and body, closing with false from the label named CANCEL
 * and true from any other label using the click handler. Hovered labels swap background images,
 * and pressing within a top-left strip drags the window, using the pointer position stored on each
 * mouse move.
 */
namespace PritaTix.Warning
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    public partial class Warning : Window
    {
        /// <summary>
        /// Starts at (0, 0), so a press before any mouse move counts as inside the drag strip.
        /// </summary>
        private Point WindowMouseXY = new Point(0.0, 0.0);
        private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(0xff, 0xff, 0xff));

        public Warning(string Title, string message)
        {
            this.InitializeComponent();
            this.WarningL.Content = Title;
            this.MessageT.Text = message;
            // Cancel text comes from the shared language table; the other label's tooltip repeats
            // its own content.
            this.CANCEL.Content = MainPage.Language.Text161;
            this.CANCEL.ToolTip = MainPage.Language.Text161;
            this.LightOptionB.ToolTip = this.LightOptionB.Content.ToString();
        }

        private void LightOptionB_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void LightOptionB_MouseEnter(object sender, MouseEventArgs e)
        {
            Label name = (Label)sender;
            MainPage.LabelSet.BackGround(name, new Uri("pack://application:,,,/Resources/VENTUSX/BattleON.png", UriKind.Absolute), this.Color1);
        }

        private void LightOptionB_MouseLeave(object sender, MouseEventArgs e)
        {
            Label name = (Label)sender;
            MainPage.LabelSet.BackGround(name, new Uri("pack://application:,,,/Resources/VENTUSX/BattleOFF.png", UriKind.Absolute), this.Color1);
        }

        private void LightOptionB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (((Label)sender).Name == "CANCEL")
            {
                base.DialogResult = false;
            }
            else
            {
                base.DialogResult = true;
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A last position of (100, 20) drags, (100, 40) does not; DragMove's
                // InvalidOperationException when the button is already up is swallowed.
                if ((this.WindowMouseXY.X < 545.0) && (this.WindowMouseXY.Y < 33.0))
                {
                    base.DragMove();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            this.WindowMouseXY = Mouse.GetPosition(this);
        }
    }
}
