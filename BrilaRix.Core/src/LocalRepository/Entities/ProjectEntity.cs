/*
 * Database row for a project, with cost and schedule held as nullable columns so that a missing
 * group can be stored.
 */
#region Namespaces

using System;

#endregion

namespace BrilaRix.Core.LocalRepository.Entities
{
    public class ProjectEntity:BaseEntity
    {
        public string Name
        {
            get;
            set;
        }

        public int PercentCompleted
        {
            get;
            set;
        }

        /// <summary>
        /// Holds only the owner's id. Guid.Empty stands for no owner, and the full user is loaded
        /// separately by ProjectConverter.
        /// </summary>
        public Guid IdOwner
        {
            get;
            set;
        }


        // Cost
        public double? Cost_Value
        {
            get;
            set;
        }

        /// <summary>
        /// All the Cost_ columns are written and read as a group, and ProjectConverter treats
        /// Cost_Value as the marker for whether the group exists.
        /// </summary>
        public double? Cost_KPI
        {
            get;
            set;
        }

        public double? Cost_Actual
        {
            get;
            set;
        }

        public double? Cost_Variation
        {
            get;
            set;
        }

        public double? Cost_Baseline
        {
            get;
            set;
        }


        // Schedule
        public int? Schedule_Variation 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Schedule_Value marks whether the schedule group exists. The other Schedule_ columns are
        /// cast to non-nullable types only when it is set.
        /// </summary>
        public DateTime? Schedule_Value 
        { 
            get; 
            set; 
        }

        public DateTime? Schedule_Baseline 
        { 
            get; 
            set; 
        }

        public DateTime? Schedule_Actual 
        { 
            get; 
            set; 
        }

        public DateTime? Schedule_FinishDate 
        { 
            get; 
            set; 
        }
    }
}
