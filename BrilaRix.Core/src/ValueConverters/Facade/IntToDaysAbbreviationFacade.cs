namespace BrilaRix.Core.ValueConverters.Facade
{
    /// <summary>
    /// Converte etre o valor de entrada e o valor de saída para String: "#d". Usado para dias de trabalhos.
    /// </summary>
    /// <exemple> (IntToDaysAbbreviationConverter) 5 == "5d"</exemple>
    public class IntToDaysAbbreviationFacade
    {
        public string Converte(int valor)
        {
            return valor + "d";
        }

        public int ConverteVolta(string valor)
        {
            // Removes every "d", not only the trailing one.
            valor = valor.Replace("d", string.Empty);
            return System.Convert.ToInt32(valor);
        }
    }
}
