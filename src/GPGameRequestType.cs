/// <summary>
/// Two request kinds numbered from 1, so a zero value names no member.
/// </summary>
public enum GPGameRequestType {
    TYPE_GIFT = 1,
    TYPE_WISH = 2
}
