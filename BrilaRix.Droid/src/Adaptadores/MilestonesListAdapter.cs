/*
 * Adds nothing to MvxAdapter; the base receives the context and binding context and builds and
 * binds each row.
 */
using Android.Content;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;

namespace BrilaRix.Droid.Adaptadores
{
    public class MilestonesListAdapter : MvxAdapter
    {
        public MilestonesListAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }
    }
}
