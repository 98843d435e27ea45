/*
 * Information tab for a project. It lets the view model fill the page, colours two side bars by
 * the cost and schedule variation, and then looks the project owner up in the device contacts. The
 * lookup runs only when contacts access is granted. It matches the owner name against contact
 * display names, then takes the photo, the first phone number and the first email of the first
 * match. It sets ManagerPhone and ManagerEmail on the view model and shows the phone and mail
 * icons.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Content.PM;
using System;
using Android.Database;
using Android.Content;
using Android.Net;
using Android.Provider;
using BrilaRix.Core.Service;
using Android.Support.V4.Content;
using BrilaRix.Core.ViewModel;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "Project Information", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectInformationView : MvvmCross.Droid.Views.MvxActivity
    {
        public new ProjectInformationViewModel ViewModel
        {
            get { return (ProjectInformationViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TabProjectInformation);

            // AtualizaLateralBar and CarregaDadosManager both read ViewModel.Objeto after this
            // call.
            ViewModel.PreenchePagina();
            AtualizaLateralBar();

            // Without contacts access the lookup is skipped, and the photo and icons stay as the
            // layout defines them.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadContacts) == Permission.Granted)
                CarregaDadosManager();
        }

        private void AtualizaLateralBar()
        {
            View colorCost = FindViewById<View>(Resource.Id.cost_color);
            // Only a variation above zero gets the progress colour. Zero or below gets the alert
            // colour; for example, 0 or -3 both show the alert colour.
            if (ViewModel.Objeto.Cost.Variation > 0)
            {
                colorCost.SetBackgroundColor(Resources.GetColor(Resource.Color.cor_progress_bar));
            }
            else
            {
                colorCost.SetBackgroundColor(Resources.GetColor(Resource.Color.cor_alerta_project));
            }

            View colorSchedule = FindViewById<View>(Resource.Id.schedule_color);
            if (ViewModel.Objeto.Schedule.Variation > 0)
            {
                colorSchedule.SetBackgroundColor(Resources.GetColor(Resource.Color.cor_progress_bar));
            }
            else
            {
                colorSchedule.SetBackgroundColor(Resources.GetColor(Resource.Color.cor_alerta_project));
            }
        }


   
        private void CarregaDadosManager()
        {
            ImageView managerPhoto = FindViewById<ImageView>(Resource.Id.information_manager_photo);
            ImageView managerPhoneIcon = FindViewById<ImageView>(Resource.Id.information_manager_phone_icon);
            ImageView managerEmailIcon = FindViewById<ImageView>(Resource.Id.information_manager_email_icon);
            // The indexes 0 (id), 1 (display name) and 2 (photo id) of this array are reused below
            // as column names.
            string[] projection = new string[] { ContactsContract.Contacts.InterfaceConsts.Id, ContactsContract.Contacts.InterfaceConsts.DisplayName, ContactsContract.Contacts.InterfaceConsts.PhotoId };
            string[] selectionArgs = new string[] { ViewModel.Objeto.Owner.Name };
            // The selection becomes "display_name = ?" with the owner's name as the argument, so
            // only an exact display-name match counts.
            CursorLoader cursorLoader = new CursorLoader(BaseContext, ContactsContract.Contacts.ContentUri, projection, projection[1] + " = ?", selectionArgs, null);
            // LoadInBackground runs the query at once on the calling thread, here during OnCreate.
            ICursor cursor = (ICursor)cursorLoader.LoadInBackground();

            // When several contacts share the name, only the first row is used.
            if (cursor.MoveToFirst())
            {
                string contactId = cursor.GetString(cursor.GetColumnIndex(projection[0]));
                // A null photo id means the contact has no photo, so the layout image stays.
                if (cursor.GetString(cursor.GetColumnIndex(projection[2])) != null)
                {
                    // For contact 42, for example, this gives the Contacts content URI plus
                    // "/42/photo".
                    Android.Net.Uri image_uri = Android.Net.Uri.WithAppendedPath(ContentUris.WithAppendedId(ContactsContract.Contacts.ContentUri, long.Parse(contactId)), ContactsContract.Contacts.Photo.ContentDirectory);
                    managerPhoto.SetImageURI(image_uri);
                }
                cursor.Close();
                // In the Phone table, data1 holds the number. Only the first number found for the
                // contact is used.
                cursorLoader = new CursorLoader(BaseContext, ContactsContract.CommonDataKinds.Phone.ContentUri, null, "contact_id = ?", new string[] { contactId }, null);
                cursor = (ICursor)cursorLoader.LoadInBackground();

                if (cursor.MoveToFirst())
                {
                    ViewModel.ManagerPhone = cursor.GetString(cursor.GetColumnIndex("data1"));
                    managerPhoneIcon.SetImageDrawable(GetDrawable(Resource.Drawable.ic_phone));
                }

                cursor.Close();
                // In the Email table, data1 holds the address. Only the first one found is used.
                cursorLoader = new CursorLoader(BaseContext, ContactsContract.CommonDataKinds.Email.ContentUri, null, "contact_id = ?", new string[] { contactId }, null);
                cursor = (ICursor)cursorLoader.LoadInBackground();
                
                if (cursor.MoveToFirst())
                {
                    ViewModel.ManagerEmail = cursor.GetString(cursor.GetColumnIndex("data1"));
                    managerEmailIcon.SetImageDrawable(GetDrawable(Resource.Drawable.ic_mail));
                }
                cursor.Close();
            }
            else
            {
                // No contact matched, so the loader is cancelled and the empty cursor closed.
                cursorLoader.CancelLoad();
                cursor.Close();
            }
        }
    }
}
