/// <summary>
/// Two request states, Pending as 0 and Deleted as 1.
/// </summary>
public enum FB_AppRequestState {
    Pending = 0,
    Deleted = 1
}
