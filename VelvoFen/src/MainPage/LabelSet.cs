using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MainPage
{
    /// <summary>
    /// Swaps the pictures that the windows use as buttons and indicators.
    /// </summary>
    static class LabelSet
    {
        /// <summary>
        /// Paints the image as the control's background and the brush as its text colour.
        /// </summary>
        internal static void BackGround(Control Item, Uri Image, Brush Color)
        {
            Item.Background = new ImageBrush(new BitmapImage(Image));
            Item.Foreground = Color;
        }

        internal static void BackGround(RadioButton Item, Uri Image)
        {
            Item.Background = new ImageBrush(new BitmapImage(Image));
        }

        internal static void BackGround(Image Item, Uri Image)
        {
            Item.Source = new BitmapImage(Image);
        }
    }
}
