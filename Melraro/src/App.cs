using Fabulous.XamarinForms;
using Xamarin.Forms;

namespace Melraro
{
    /// <summary>
    /// The Xamarin.Forms application: runs the Fabulous program, which sets MainPage.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            XamarinFormsProgramModule.run(this, Bootstrap.Startup.AppProgram);
        }
    }
}
