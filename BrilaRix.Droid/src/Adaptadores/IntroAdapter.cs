/*
 * Builds the intro pager's pages from CoresFundo, so the page count is that array's length;
 * GetItem passes the colour at the requested position and the position itself to
 * IntroFragment.newInstance, and a position outside 0 to 2 throws IndexOutOfRangeException.
 */
using Android.Support.V4.App;
using BrilaRix.Droid.Views.Intro;

namespace BrilaRix.Droid.Adaptadores
{
    /// <summary>
    /// Gives the three intro pages, each with its own background colour.
    /// </summary>
    public class IntroAdapter : FragmentPagerAdapter
    {
        private static readonly int[] CoresFundo = { unchecked((int)0xFF1565C0), unchecked((int)0xFF00897B), unchecked((int)0xFF6A1B9A) };

        public IntroAdapter(FragmentManager fm)
            : base(fm)
        {
        }

        public override int Count
        {
            get { return CoresFundo.Length; }
        }

        public override Fragment GetItem(int position)
        {
            return IntroFragment.newInstance(CoresFundo[position], position);
        }
    }
}
