/// <summary>
/// Time spans are declared in reverse order: ALL_TIME is 2, WEEK is 1 and TODAY is 0.
/// </summary>
public enum GPBoardTimeSpan {
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0
}
