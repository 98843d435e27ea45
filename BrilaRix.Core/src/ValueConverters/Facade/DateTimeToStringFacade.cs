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

			// Read back in the same "dd/MM/yyyy" format that Converte writes, whatever order the
			// culture gives day and month.
			return DateTime.ParseExact(value, "dd/MM/yyyy", null);
        }
    }
}
