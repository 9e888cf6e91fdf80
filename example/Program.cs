using System;
using System.IO;
using MountainsWeather.Droid;
using StandIn;

// Launches the app on a stand-in device whose data folder is the first argument (else one under the
// temp folder), then reads inputs from standard input and prints the screen after each.
var folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "MountainsWeather.Device");
var device = new Device(folder);
Console.Write(device.Launch(typeof(MainApplication).Assembly));
Console.WriteLine("inputs: tap <view id or text>, menu <item id>, up, back, search <text>, dialog <button or item>, quit");
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length > 0)
        Console.Write(device.Input(line));
}
