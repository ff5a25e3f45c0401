using System.Globalization;
using System.Linq;
using Melraro.Models;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melraro.Tests
{
    /// <summary>Starts the app on the stand-in device, as Android would, and drives it with commands.</summary>
    static class TestDevice
    {
        internal static void Init()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Forms.Init(null, null);
        }

        /// <summary>Starts the app afresh (the start model's glider array outlives an app) and runs the commands.</summary>
        internal static string Start(params string[] commands)
        {
            Init();
            Model.Glider[] gliders = AppModule.initModel.GlidersToChoose;
            (gliders[0], gliders[1], gliders[2], gliders[3]) = (Junior.junior, DiscusCS.discus_cs, DG1000.Dg1000TwentyMeter, DG505.Dg505TwentyMeter);
            global::Android.App.Phone.Start();
            return Phone(commands);
        }

        /// <summary>Runs the commands on the running app; gives the screen after the last.</summary>
        internal static string Phone(params string[] commands)
        {
            return commands.Aggregate(global::Android.App.Phone.Screen(), (_, command) => global::Android.App.Phone.Run(command)).Replace("\r\n", "\n");
        }
    }
}
