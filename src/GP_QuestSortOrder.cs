/// <summary>
/// Two quest sort orders, recently updated as 0 and ending soon as 1.
/// </summary>
public enum GP_QuestSortOrder {
    SORT_ORDER_RECENTLY_UPDATED_FIRST = 0,
    SORT_ORDER_ENDING_SOON_FIRST = 1
}
