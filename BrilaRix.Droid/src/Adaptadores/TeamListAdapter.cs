/*
 * No members of its own; MvxAdapter, given the context and binding context, makes and binds rows.
 */
using Android.Content;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;

namespace BrilaRix.Droid.Adaptadores
{
    public class TeamListAdapter : MvxAdapter
    {
        public TeamListAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }
    }
}
