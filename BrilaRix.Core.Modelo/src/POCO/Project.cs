/*
 * Models a project with its owner, team, tasks, cost, schedule and settings; the constructor gives
 * each an empty instance, so a new project has no null references. Tasks are split into milestones
 * and non-milestones on their IsMilestone flag.
 */
using BrilaRix.Core.Modelo.ValueObjects;
using System.Collections.Generic;
using System.Linq;

namespace BrilaRix.Core.Modelo.POCO
{
    public class Project : BaseGuidPOCO, ISettings
    {
        public string Name { get; set; }

        public int PercentCompleted { get; set; }

        public User Owner { get; set; }

        public Cost Cost { get; set; }

        public Schedule Schedule { get; set; }

        public IList<User> Team { get; set; }

        public IList<Task> Tasks { get; set; }

        public bool IsFavorite { get; set; }
		public Settings Settings { get; set; }

		public Project()
        {
            this.Owner = new User();
            this.Cost = new Cost();
            this.Schedule = new Schedule();
			this.Settings = new Settings();
            this.Team = new List<User>();
            this.Tasks = new List<Task>();
        }

        public IList<Task> GetMilestones()
        {
            // Returns null, not an empty list, when Tasks is null or empty; a non-empty list with
            // no milestones gives an empty list.
            return this.Tasks != null && this.Tasks.Count > 0 ? this.Tasks.Where(task => task.IsMilestone == true).ToList() : null;
        }

        public IList<Task> GetTasksSemMilestones()
        {
            return (this.Tasks != null && this.Tasks.Count > 0) ? this.Tasks.Where(x => x.IsMilestone == false).ToList() : null;
        }
	}
}
