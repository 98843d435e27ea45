/*
 * Holds one task's dates, completion, milestone flag, cost and settings, and links to its project
 * by Guid; the constructor creates Settings but leaves Cost null.
 */
using BrilaRix.Core.Modelo.ValueObjects;
using System;

namespace BrilaRix.Core.Modelo.POCO
{
    public class Task : BaseGuidPOCO, ISettings
    {
        public string Name { get; set; }

        public int[] Image { get; set; }

        public bool IsCompleted { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        public DateTime ActualFinishDate { get; set; }

        public Settings Settings { get; set; }

        public int Variation { get; set; }

        public DateTime Baseline { get; set; }

        public bool IsMilestone { get; set; }

        public DateTime Forecast { get; set; }

        /// <summary>
        /// Refers to the owning project by its Guid value, not by a Project reference.
        /// </summary>
        public Guid GuidProject { get; set; }

        public Cost Cost { get; set; }

		public Task()
		{
			this.Settings = new Settings();
		}

    }
}
