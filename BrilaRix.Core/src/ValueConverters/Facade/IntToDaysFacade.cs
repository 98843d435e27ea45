namespace BrilaRix.Core.ValueConverters.Facade
{
    /// <summary>
    /// Converte entre "y" e "y days".
    /// </summary>
    /// <exemple> (Converte) 5 == "5 days"</exemple>
    /// <exemple> (ConverteVolta) "5 days" == 5</exemple>
    public class IntToDaysFacade
    {
        public string Converte(int valor)
        {
            // 5 becomes "5 days".
            return valor + " days";
        }

        public int ConverteVolta(string valor)
        {
            valor = valor.Replace(" days", string.Empty);
            return System.Convert.ToInt32(valor);
        }
    }
}
