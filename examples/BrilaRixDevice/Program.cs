// The host's part: starts the device stand-in with the app's assembly, which runs the MainLauncher
// activity (or the one named by --activity), then hands it the commands typed on standard input.
using System;

return Android.App.Device.Run(typeof(BrilaRix.Droid.Setup).Assembly, args, Console.In, Console.Out);
