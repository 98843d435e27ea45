/*
 * Maps projects between the domain object and a flat database row. Cost and schedule are stored as
 * groups of nullable columns, and the owner is stored only as an id. When a row is read back, the
 * owner is reloaded through the user repository.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using System;

#endregion

namespace BrilaRix.Core.LocalRepository.Converter
{
    public class ProjectConverter : IConverter<Project, ProjectEntity>
    {
        #region IConverter<Project,ProjectEntity> Members

        public Project EntityToPOCO(ProjectEntity input)
        {
            
            Project project = new Project
            {
                Guid = input.Id,
                Name = input.Name,
                PercentCompleted = input.PercentCompleted
            };

            // Cost
            if (input.Cost_Value != null)
            {
                // Cost_Value being set is the only test for the whole group, so the other Cost_
                // columns must be filled too, or their casts from double? throw.
                project.Cost.Actual = (double)input.Cost_Actual;
                project.Cost.Baseline = (double)input.Cost_Baseline;
                project.Cost.CostKPI = (double)input.Cost_KPI;
                project.Cost.Value = (double)input.Cost_Value;
                project.Cost.Variation = (double)input.Cost_Variation;
            }
            else
            {
                // A null Cost_Value means no cost was saved, so the domain object ends up with no
                // cost at all.
                project.Cost = null;
            }

            // Same rule as cost: a non-null Schedule_Value means all five schedule columns are
            // expected to hold values, including Schedule_Variation cast to int.
            if (input.Schedule_Value != null)
            {
                // Schedule
                project.Schedule = new Schedule();
                project.Schedule.Actual = (DateTime)input.Schedule_Actual;
                project.Schedule.Baseline = (DateTime)input.Schedule_Baseline;
                project.Schedule.FinishDate = (DateTime)input.Schedule_FinishDate;
                project.Schedule.Value = (DateTime)input.Schedule_Value;
                project.Schedule.Variation = (int)input.Schedule_Variation;
            }
            else
            {
                project.Schedule = null;
            }

            // Guid.Empty in IdOwner means the project has no owner, because POCOToEntity leaves
            // the column at its default when there is no owner.
            if (!input.IdOwner.Equals(Guid.Empty))
            {
                User user = new User { Guid = input.IdOwner };
                UserLocalRepository repository = new UserLocalRepository();
                // Each conversion opens a new user repository and runs one lookup by id, so
                // converting many rows means one user query per project.
                project.Owner = repository.BuscaPorId(user);
            }

            return project;
        }

        public ProjectEntity POCOToEntity(Project input)
        {
            // The nullable cost and schedule columns are left null unless the matching group is
            // present, which is what EntityToPOCO checks when reading back.
            ProjectEntity project = new ProjectEntity
            {
                Id = input.Guid,
                Name = input.Name,
                PercentCompleted = input.PercentCompleted
            };

            // Custo
            if (input.Cost != null)
            {
                // The five cost values are copied together, which keeps the rule that Cost_Value
                // and its sibling columns are either all set or all null.
                project.Cost_Actual = input.Cost.Actual;
                project.Cost_Baseline = input.Cost.Baseline;
                project.Cost_KPI = input.Cost.CostKPI;
                project.Cost_Value = input.Cost.Value;
                project.Cost_Variation = input.Cost.Variation;
            }

            // Prazo
            if (input.Schedule != null)
            {
                project.Schedule_Actual = input.Schedule.Actual;
                project.Schedule_Baseline = input.Schedule.Baseline;
                project.Schedule_FinishDate = input.Schedule.FinishDate;
                project.Schedule_Value = input.Schedule.Value;
                project.Schedule_Variation = input.Schedule.Variation;
            }

            // Responsavel
            if (input.Owner != null)
            {
                // An owner whose Guid is still empty is treated like no owner, and IdOwner keeps
                // Guid.Empty. ProjectLocalRepository.Insere therefore gives the owner a new Guid
                // before saving the project.
                if (!input.Owner.Guid.Equals(Guid.Empty))
                {
                    project.IdOwner = input.Owner.Guid;
                }
            }

            return project;
        }

        #endregion
    }
}
