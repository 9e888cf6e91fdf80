using System;
using System.IO;
using MountainsWeather.Droid;
using StandIn;

namespace MountainsWeather.Tests
{
    /// <summary>Each test launches the app on its own stand-in device, with a new data folder.</summary>
    public abstract class DeviceTest : IDisposable
    {
        protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "mw-test-" + Guid.NewGuid().ToString("N"));

        protected Device Device { get; private set; }

        protected string Launch()
        {
            Device = new Device(DataFolder);
            return Device.Launch(typeof(MainApplication).Assembly);
        }

        /// <summary>Runs the inputs in order and returns the screen after the last.</summary>
        protected string Do(params string[] inputs)
        {
            var screen = Device.Screen();
            foreach (var input in inputs)
                screen = Device.Input(input);
            return screen;
        }

        protected string LaunchOnMenu()
        {
            Launch();
            return Do("tap privacy_checkbox", "tap continue_button");
        }

        public void Dispose()
        {
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
        }
    }
}
