/// <summary>
/// Four action kinds numbered 0 to 3, with Undefined last rather than at zero.
/// </summary>
public enum FB_RequestActionType {
    Send = 0,
    AskFor = 1,
    Turn = 2,
    Undefined = 3
}
