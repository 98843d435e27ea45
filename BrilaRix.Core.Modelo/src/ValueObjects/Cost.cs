/*
 * Holds a cost's value, KPI, variation, actual and baseline amounts, and renders each as a short
 * dollar string through one shared private formatter that picks a thousand, million or billion
 * suffix.
 */
namespace BrilaRix.Core.Modelo.ValueObjects
{
	public class Cost
	{
		#region CONST

		/// <summary>
		/// These are the symbols and thresholds for the formatter; each tier's threshold is a
		/// thousand times the previous one.
		/// </summary>
		private readonly string Cifrao = "$";
		private readonly string UnidadeMil = "k";
		private readonly string UnidadeMilhao = "M";
		private readonly string UnidadeBilhao = "B";
		private readonly int Mil = 1000;
		private readonly int Milhao = 1000000;
		private readonly int Bilhao = 1000000000;

		#endregion

		public double Value { get; set; }

		public double CostKPI { get; set; }

		public double Variation { get; set; }

		public double Actual { get; set; }

		public double Baseline { get; set; }

		public string ValueToString()
		{
			return this.ToString(this.Value);
		}

		public string CostKPIToString()
		{
			return this.ToString(this.CostKPI);
		}

		public string VariationToString()
		{
			return this.ToString(this.Variation);
		}

		public string BaselineToString()
		{
			return this.ToString(this.Baseline);
		}

		public string ActualToString()
		{
			return this.ToString(this.Actual);
		}

		/// <summary>
		/// Negatives are formatted on their absolute value and get the minus sign after the dollar
		/// sign, so -1500 gives "$-1.5k".
		/// </summary>
		private string ToString(double valor)
		{
			string retorno = string.Empty;
			bool numeroNegativo = false;

			if (valor < 0)
			{
				numeroNegativo = true;
				valor = System.Math.Abs(valor);
			}

			// Each tier divides by its threshold and rounds to one decimal; a value that rounds up
			// to a thousand of its unit moves to the next tier, so 999950 becomes "$1M".
			if (valor < this.Mil)
			{
				// Amounts under a thousand are not rounded, so 12.345 gives "$12.345".
				retorno = System.Convert.ToString(valor);
				retorno = (this.Cifrao + retorno);
			}
			else if (System.Math.Round(valor / this.Mil, 1) < this.Mil)
			{
				valor /= this.Mil;
				retorno = System.Convert.ToString(System.Math.Round(valor, 1));
				retorno = (this.Cifrao + retorno + this.UnidadeMil);
			}
			else if (System.Math.Round(valor / this.Milhao, 1) < this.Mil)
			{
				valor /= this.Milhao;
				retorno = System.Convert.ToString(System.Math.Round(valor, 1));
				retorno = (this.Cifrao + retorno + this.UnidadeMilhao);
			}
			else
			{
				// There is no tier above billions, so 2000000000000 gives "$2000B".
				valor /= this.Bilhao;
				retorno = System.Convert.ToString(System.Math.Round(valor, 1));
				retorno = (this.Cifrao + retorno + this.UnidadeBilhao);
			}

			// Convert.ToString follows the current culture, so a comma used as the decimal
			// separator is turned into a period.
			retorno = retorno.Replace(",", ".");

			if (numeroNegativo == true)
			{
				retorno = (this.Cifrao + retorno.Replace(this.Cifrao, "-"));
			}

			return retorno;
		}
	}
}
