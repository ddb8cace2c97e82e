/*
 * The menu's sections; MenuItemTypeConverter maps each to an icon file.
 */
namespace ObviDor.Models
{
    public enum MenuItemType
    {
        Home,
        LatestTips,
        LiteracyByAge,
        SixSkillsBySixYears,
        ResourcesForCaregivers,
        ResourcesInSpanish,
        Notifications
    }
}
