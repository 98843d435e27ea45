/*
 * Copies tasks field by field between the domain object and the database row. Project membership
 * is kept as a project Guid. The image is converted between an int array in the domain object and
 * a byte array in storage.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using System;
using System.Linq;

#endregion

namespace BrilaRix.Core.LocalRepository.Converter
{
    public class TaskConverter : IConverter<Task, TaskEntity>
    {

        #region IConverter<Task,TaskEntity> Members

        public Task EntityToPOCO(TaskEntity input)
        {
            // Each stored image byte is widened to an int, so values read back are always in 0 to
            // 255, and a null image stays null.
            Task task = new Task
            {
                Guid = input.Id,
                ActualFinishDate = input.ActualFinishDate,
                Baseline = input.Baseline,
                FinishDate = input.FinishDate,
                Forecast = input.Forecast,
                Image = (input.Image == null) ? null : input.Image.Select(b => (int)b).ToArray(),
                IsCompleted = input.IsCompleted,
                IsMilestone = input.IsMilestone,
                Name = input.Name,
                StartDate = input.StartDate,
                Variation = input.Variation,
                GuidProject = input.IdProject
            };

            return task;
        }

        public TaskEntity POCOToEntity(Task input)
        {
            // Each int is narrowed to a byte without an overflow check, so only 0 to 255 survive
            // unchanged, for example 300 is stored as 44 and -1 as 255.
            TaskEntity task = new TaskEntity
            {
                Id = input.Guid,
                ActualFinishDate = input.ActualFinishDate,
                Baseline = input.Baseline,
                FinishDate = input.FinishDate,
                Forecast = input.Forecast,
                Image = (input.Image == null) ? null : input.Image.Select(b => (byte)b).ToArray(),
                IsCompleted = input.IsCompleted,
                IsMilestone = input.IsMilestone,
                Name = input.Name,
                StartDate = input.StartDate,
                Variation = input.Variation,
                IdProject = input.GuidProject
            };

            return task;
        }

        #endregion
    }
}
