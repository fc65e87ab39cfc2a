namespace Statistika.Classes
{
    /// <summary>
    /// Which grades a statistic is made of: current (ongoing) grades, concluded grades, or the
    /// concluded grades of the quarter.
    /// </summary>
    enum GradeType
    {
        MomentGrade,
        ConcludedGrade,
        TrimesterGrade
    }
}
