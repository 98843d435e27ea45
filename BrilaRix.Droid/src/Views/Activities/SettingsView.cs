/*
 * Settings screen. It limits the update interval picker to 1 through 60 and writes each change
 * into the view model's Settings, then asks for the app's storage and contacts permissions.
 * NoHistory keeps it off the back stack once the user leaves it.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using BrilaRix.Core.ViewModel;
using BrilaRix.Droid.Util.Permissions;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "Settings", NoHistory = true, ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsView : MvvmCross.Droid.Views.MvxActivity
    {
        public new SettingsViewModel ViewModel
        {
            get { return (SettingsViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ActivitySettings);
            ConfiguraNumberPicker();

            // This Activity is the Context, which GerenciaPermissoesAndroid casts to Activity when
            // it sends a request.
            GerenciaPermissoesAndroid gerenciamento = new GerenciaPermissoesAndroid(this);
            gerenciamento.PedirPermissoesAplicativo();
        }

        private void ConfiguraNumberPicker()
        {
            var numberPicker = FindViewById<NumberPicker>(Resource.Id.numberPicker);
            // The picker allows 1 through 60. Only changes are written, so the starting value
            // never reaches the view model unless the user moves the picker.
            numberPicker.MinValue = 1;
            numberPicker.MaxValue = 60;
            numberPicker.ValueChanged += (sender, e) =>
            {
                ViewModel.Objeto.Settings.TimeToUpdate = e.NewVal;
            };
        }
    }
}
