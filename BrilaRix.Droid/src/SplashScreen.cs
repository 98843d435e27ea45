/*
 * Splash activity shown while MvvmCross starts. If the intro is still due, it opens IntroView and
 * finishes itself, and NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

using MvvmCross.Droid.Views;
using BrilaRix.Droid.Views.Intro;
using BrilaRix.Droid.Controle;
using Android.Content;
using BrilaRix.Core.Util.Session;

namespace BrilaRix.Droid
{
    [Activity(Label = "PPMFast Mobile", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen()
            : base(Resource.Layout.SplashPage)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ControleExibicaoIntro controleExibicaoIntro = new ControleExibicaoIntro(this);
            if (controleExibicaoIntro.DeveExibirIntro())
            {
                Intent introIntent = new Intent(this, typeof(IntroView));
                // Zero resources turn off the enter and exit animations.
                OverridePendingTransition(0, 0);
                StartActivity(introIntent);
                Finish();
            }
        }
    }
}
