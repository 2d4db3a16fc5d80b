using System.Windows;

namespace PritaTix
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The command-line arguments: [0] is -s when started with Windows, [1] the language.
        /// </summary>
        public static string[] Args = new string[0];

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Args = e.Args;
        }
    }
}
