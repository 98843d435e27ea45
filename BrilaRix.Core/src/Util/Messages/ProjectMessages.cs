/*
 * Holds fixed English texts for project screens: fields starting with ERRO_ are error messages and
 * fields starting with TITULO_ are screen titles.
 */
using System;

namespace BrilaRix.Core.Util.Messages
{
    public class ProjectMessages
    {
        /// <summary>
        /// These are static readonly rather than const, so they are set at type initialization and
        /// cannot be used where a compile-time constant is required.
        /// </summary>
        public static readonly string ERRO_FailedSaveFavoritesProject = "Failed to save favorites projects. Please try again.";
        public static readonly string ERRO_SynchronizeFailure = "Failure to synchronize data.";
        public static readonly String ERRO_SelectProjects = "No project has been selected. Please select a project.";
        public static readonly String ERRO_FailedLoadProjects = "Failed to load project data. If the error persists, check the user permissions with your Project administrator.";
        public static readonly string TITULO_MyProjects = "My Projects";
        public static readonly string TITULO_FavoriteProjects = "Favorite Projects";
    }
}
