/*
 * Builds the three-page onboarding shown at launch. IntroView is the launcher activity: it runs
 * the MvvmCross setup and goes straight to the app start when the intro is not due. Otherwise it
 * fills a ViewPager with IntroFragment pages from IntroAdapter. IntroIndicator updates the dots
 * and buttons when a page is selected, and IntroPageTransformer fades and shifts each page's views
 * during a swipe. Skipping or finishing calls CancelaExibicaoIntro and then starts the app's first
 * view model.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using BrilaRix.Droid;

using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.View;

using MvvmCross.Droid.Views;
using BrilaRix.Core.ViewModel;
using MvvmCross.Droid.FullFragging.Fragments;
using MvvmCross.Droid.Support.V4;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using MvxFragmentActivity = MvvmCross.Droid.Support.V4.MvxFragmentActivity;
using Java.Lang;
using BrilaRix.Droid.Adaptadores;
using BrilaRix.Droid.Controle;

namespace BrilaRix.Droid.Views.Intro
{
    public class IntroFragment : Android.Support.V4.App.Fragment
    {
        private int _page;
        private int _backgroundColor;

        private static string BACKGROUND_COLOR = "backgroundColor";
        private static string PAGE = "page";

        /// <summary>
        /// Page index and color travel in the arguments Bundle, so Android can recreate the
        /// fragment with them after a restart.
        /// </summary>
        public static IntroFragment newInstance(int backgroundColor, int page)
        {
            IntroFragment fragment = new IntroFragment();

            Bundle arguments = new Bundle();
            arguments.PutInt(BACKGROUND_COLOR, backgroundColor);
            arguments.PutInt(PAGE, page);
            fragment.Arguments = arguments;

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Both arguments are required; a fragment created without newInstance fails here with
            // a RuntimeException.
            if (!Arguments.ContainsKey(BACKGROUND_COLOR))
            {
                throw new RuntimeException("Fragment must contain a \"" + BACKGROUND_COLOR + "\" argument!");
            }

            _backgroundColor = Arguments.GetInt(BACKGROUND_COLOR);

            if (!Arguments.ContainsKey(PAGE))
            {
                throw new RuntimeException("Fragment must contain a \"" + PAGE + "\" argument!");
            }

            _page = Arguments.GetInt(PAGE);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            int layout;
            // Pages 0 to 2 each have a layout; any other index falls back to the first page's
            // layout.
            switch (_page)
            {
                case 0:
                    layout = Resource.Layout.IntroPage1;
                    break;
                case 1:
                    layout = Resource.Layout.IntroPage2;
                    break;
                case 2:
                    layout = Resource.Layout.IntroPage3;
                    break;
                default:
                    layout = Resource.Layout.IntroPage1;
                    break;
            }

            View rootView = Activity.LayoutInflater.Inflate(layout, container, false);
            // The page index is stored as the view's tag for IntroPageTransformer, which reads it
            // back with an int cast.
            rootView.Tag = _page;

            return rootView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            var background = view.FindViewById(Resource.Id.background);
            // Every intro layout must contain a view with the id background, or this call fails on
            // null.
            background.SetBackgroundColor(new Color(_backgroundColor));
        }
    }

    public class IntroIndicator : Java.Lang.Object, ViewPager.IOnPageChangeListener
    {
        ImageView _dot1;
        ImageView _dot2;
        ImageView _dot3;
        Button _skip;
        Button _next;
        Button _done;
        Window _window;

        /// <summary>
        /// Looks up the dots and buttons in the activity window, so it must be created after
        /// SetContentView.
        /// </summary>
        public IntroIndicator(Window window)
        {
            _window = window;

            _dot1 = _window.FindViewById<ImageView>(Resource.Id.dot1);
            _dot2 = _window.FindViewById<ImageView>(Resource.Id.dot2);
            _dot3 = _window.FindViewById<ImageView>(Resource.Id.dot3);

            _next = _window.FindViewById<Button>(Resource.Id.next);
            _skip = _window.FindViewById<Button>(Resource.Id.skip);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// Only positions 0 to 2 are handled, and any other position leaves the indicator
        /// unchanged. On the last page Skip is hidden and the next button reads DONE.
        /// </summary>
        public void OnPageSelected(int position)
        {
            switch (position)
            {
                case 0:
                    _dot1.SetImageResource(Resource.Drawable.dot_selected);
                    _dot2.SetImageResource(Resource.Drawable.white_dot);
                    _dot3.SetImageResource(Resource.Drawable.white_dot);
                    _skip.Visibility = ViewStates.Visible;
                    _next.Text = "NEXT";
                    break;
                case 1:
                    _dot1.SetImageResource(Resource.Drawable.white_dot);
                    _dot2.SetImageResource(Resource.Drawable.dot_selected);
                    _dot3.SetImageResource(Resource.Drawable.white_dot);
                    _skip.Visibility = ViewStates.Visible;
                    _next.Text = "NEXT";
                    break;
                case 2:
                    _dot1.SetImageResource(Resource.Drawable.white_dot);
                    _dot2.SetImageResource(Resource.Drawable.white_dot);
                    _dot3.SetImageResource(Resource.Drawable.dot_selected);
                    _skip.Visibility = ViewStates.Invisible;
                    _next.Text = "DONE";
                    break;
            }
        }
    }

    public class IntroPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        public void TransformPage(View page, float position)
        {
            int pagePosition = (int)page.Tag;
            float width = page.Width;

            float pageWidthTimesPosition = width * position;
            float absPosition = System.Math.Abs(position);

            // Only pages partly on screen are changed. Position 0 is centered, -1 is fully off to
            // the left and 1 fully off to the right.
            if (position > -1.0f && position < 1.0f)
            {
                var container = page.FindViewById(Resource.Id.container);

                // Example: at position 0.5 on a 1080-pixel page, the container, text and cloud
                // fade to alpha 0.5. The text moves up 270 pixels and the cloud moves left 810.
                container.Alpha = 1 - absPosition;

                View mainText = page.FindViewById(Resource.Id.description);
                mainText.TranslationY = -(pageWidthTimesPosition / 2);
                mainText.Alpha = 1 - absPosition;

                View cloud = page.FindViewById(Resource.Id.cloud);
                // The cloud view is optional; pages without one skip this step.
                if (pagePosition >= 0 && cloud != null)
                {
                    cloud.Alpha = 1 - absPosition;
                    cloud.TranslationX = -(pageWidthTimesPosition * 1.5f);
                }
            }
        }
    }

    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class IntroView : MvxFragmentActivity
    {
        private ViewPager _viewPager;
        private ControleExibicaoIntro _controleExibicaoIntro;

        protected override void OnCreate(Bundle bundle)
        {
            // Execute the MvvmCross setup, and resolve any dependency the main view could have
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();

            base.OnCreate(bundle);

            _controleExibicaoIntro = new ControleExibicaoIntro(this);
            // The check runs before SetContentView, so when the intro is not due no layout is
            // inflated and the app start runs at once.
            if (!_controleExibicaoIntro.DeveExibirIntro())
            {
                FechaApresentacao();
                return;
            }

            SetContentView(Resource.Layout.MainIntro);

            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);

            // The pages live in the support fragment manager, which matches IntroFragment's
            // support base class.
            _viewPager.Adapter = new IntroAdapter(this.SupportFragmentManager);

            //view pager dots indicator
            _viewPager.AddOnPageChangeListener(new IntroIndicator(this.Window));
            // False keeps the normal drawing order of pages.
            _viewPager.SetPageTransformer(false, new IntroPageTransformer());

            //next button functionality
            FindViewById<Button>(Resource.Id.next).Click += BtnNext_Click;

            //skip button functionality
            FindViewById<Button>(Resource.Id.skip).Click += (object sender, System.EventArgs args) =>
            {
                FechaApresentacao();
            };
        }

        void BtnNext_Click(object sender, System.EventArgs e)
        {
            // On the last page the button closes the intro; otherwise it advances one page.
            if (_viewPager.CurrentItem == _viewPager.Adapter.Count - 1)
            {
                FechaApresentacao();
            }
            else
            {
                _viewPager.CurrentItem++;
            }
        }

        private void FechaApresentacao()
        {
            // The intro is cancelled before the app start runs. IMvxAppStart.Start then shows the
            // first view model, and NoHistory keeps this activity off the back stack.
            _controleExibicaoIntro.CancelaExibicaoIntro();
            var startup = Mvx.Resolve<IMvxAppStart>();
            startup.Start(null);
        }
    }
}
