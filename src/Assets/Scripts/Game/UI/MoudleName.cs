/*
 * Module identifiers for the UI, with None as the zero default.
 */
namespace Assets.Scripts.Game.UI
{
    public enum MoudleName
    {
        None = 0,
        system = 1,
        common = 2,
        login = 3,
        refine = 4,
        battle = 5,
    }
}
