namespace BrilaRix.Droid.Enumeracao
{
    /// <summary>
    /// The tabs of the project details screen, in the order ProjectDetailsView adds them.
    /// </summary>
    public enum Aba
    {
        Information,
        Milestones,
        Team,
        MyTasks
    }
}
