using System;

namespace BrilaRix.Core.ValueConverters.Facade
{
    public class DateTimeToStringFacade
    {
        public String Converte(DateTime value)
        {
            // Any time on the MinValue day counts as "no date".
            if (value.Date.Equals(DateTime.MinValue.Date))
            {
                return "N/A";
            }

            return value.ToString("dd/MM/yyyy");
        }

        public DateTime ConverteVolta(string value)
        {
            if (value.Equals("N/A"))
            {
                return DateTime.MinValue;
            }

			// Parsed with the current culture, so "dd/MM/yyyy" reads back correctly only where the
			// culture orders the day first.
			return System.Convert.ToDateTime(value);
        }
    }
}
