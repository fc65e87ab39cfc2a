/*
 * Numbers the two absence kinds; DBInsert stores these values in tip_izostanka.
 */
namespace DataLogic.Model
{
    public enum AbsenceType
    {
        Justified = 1,
        Unjustified = 2
    }
}
