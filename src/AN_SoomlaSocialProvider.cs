/// <summary>
/// Four providers are numbered from 1, so a zero value names no member.
/// </summary>
public enum AN_SoomlaSocialProvider {
    FACEBOOK = 1,
    TWITTER = 2,
    GOOGLE = 3,
    INSTAGRAM = 4
}
