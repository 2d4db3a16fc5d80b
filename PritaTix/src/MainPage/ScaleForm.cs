using System.Windows.Interop;
using System.Windows.Media;

namespace MainPage
{
    static class ScaleForm
    {
        /// <summary>
        /// The screen's device transform: M11 and M22 are the horizontal and vertical DPI scale.
        /// </summary>
        internal static Matrix Scale()
        {
            using (HwndSource Source = new HwndSource(new HwndSourceParameters()))
            {
                return Source.CompositionTarget.TransformToDevice;
            }
        }
    }
}
