/*
 * Plain holder for a schedule's variation and its value, baseline, actual and finish dates.
 */
using System;

namespace BrilaRix.Core.Modelo.ValueObjects
{
	public class Schedule
	{
		public int Variation { get; set; }

		public DateTime Value { get; set; }

		public DateTime Baseline { get; set; }

		public DateTime Actual { get; set; }

		public DateTime FinishDate { get; set; }

	}
}
