/*
 * Wait dialog fragment for the project list. NewInstance hands out one shared instance, kept in a
 * static property and created on the first call. OnCreateView inflates its layout and styles the
 * dialog window.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using BrilaRix.Droid;
using BrilaRix.Core.ViewModel;
using MvvmCross.Droid.FullFragging.Fragments;
using BrilaRix.Droid.Adaptadores;
using MvvmCross.Droid.Platform;

namespace BrilaRix.Droid.Views.Dialogs
{
    public class MyProjectsWaitDialog : DialogFragment
    {
        private View _view;

        private static MyProjectsWaitDialog fragment
        {
            get;
            set;
        }

        /// <summary>
        /// Private, so instances come only through NewInstance.
        /// </summary>
        private MyProjectsWaitDialog()
        {

        }

        public static MyProjectsWaitDialog NewInstance()
        {
            if (fragment == null)
            {
                fragment = new MyProjectsWaitDialog();
            }
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.view_my_projects_waiting_dialog, container, false);

            Dialog.SetTitle("Aguarde");
            Dialog.Window.SetBackgroundDrawableResource(Resource.Color.branco);
            Dialog.Window.SetTitleColor(Resources.GetColor(Resource.Color.cinza_escuro));
            // Touches outside do not close the dialog. Title and colors can be set here because a
            // DialogFragment's Dialog already exists when OnCreateView runs.
            Dialog.SetCanceledOnTouchOutside(false);

            return _view;
        }
    }
}
