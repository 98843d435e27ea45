/*
 * Remembers, in the private preferences file "ExibicaoIntro", whether the intro may be shown. Once
 * CancelaExibicaoIntro stores false, DeveExibirIntro returns false on every later check and run
 * until the app data is cleared.
 */
using Android.Content;

namespace BrilaRix.Droid.Controle
{
    public class ControleExibicaoIntro
    {
        private static readonly string PermitirIntro = "PermitirIntro";

        private ISharedPreferences _sharedPreferences;
        private ISharedPreferencesEditor _editor;

        public ControleExibicaoIntro(Context context)
        {
            _sharedPreferences = context.GetSharedPreferences("ExibicaoIntro", FileCreationMode.Private);
            _editor = _sharedPreferences.Edit();
        }

        public void CancelaExibicaoIntro()
        {
            _editor.PutBoolean(PermitirIntro, false);
            _editor.Commit();
        }

        public bool DeveExibirIntro()
        {
            // An absent key reads as true, so a fresh install shows the intro.
            return _sharedPreferences.GetBoolean(PermitirIntro, true);
        }
    }
}
