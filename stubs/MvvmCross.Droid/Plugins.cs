// Stand-in for the Android side of the MvvmCross plugins: phone call and e-mail start the device's dial and send intents
// (which the device prints); the picture chooser hands back the device's picture (DEVICE_PICTURE).
using System;
using System.IO;
using Android.App;
using Android.Content;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.PhoneCall.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.RegisterSingleton<IMvxPhoneCallTask>(new MvxPhoneCallTask());
    }

    public class MvxPhoneCallTask : IMvxPhoneCallTask
    {
        public void MakePhoneCall(string name, string number) =>
            Device.Application.StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number)));
    }
}

namespace MvvmCross.Plugins.Email.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.RegisterSingleton<IMvxComposeEmailTask>(new MvxComposeEmailTask());
    }

    public class MvxComposeEmailTask : IMvxComposeEmailTask
    {
        public void ComposeEmail(string to, string cc = null, string subject = null, string body = null, bool isHtml = false, string dialogTitle = null) =>
            Device.Application.StartActivity(new Intent(Intent.ActionSend, Android.Net.Uri.Parse("mailto:" + to)));
    }
}

namespace MvvmCross.Plugins.PictureChooser.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.RegisterSingleton<IMvxPictureChooserTask>(new MvxPictureChooserTask());
    }

    public class MvxPictureChooserTask : IMvxPictureChooserTask
    {
        public void ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled) =>
            Choose("gallery", pictureAvailable, assumeCancelled);

        public void TakePicture(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled) =>
            Choose("camera", pictureAvailable, assumeCancelled);

        /// <summary>After the current message: the picture file as a stream, or the cancel callback when there is none.</summary>
        static void Choose(string from, Action<Stream> pictureAvailable, Action assumeCancelled) => Device.Post(() =>
        {
            var path = Device.PicturePath;
            if (path == null || !File.Exists(path)) { Device.Print("[" + from + "] no picture"); assumeCancelled?.Invoke(); return; }
            Device.Print("[" + from + "] " + Path.GetFileName(path));
            using var stream = File.OpenRead(path);
            pictureAvailable(stream);
        });
    }
}
