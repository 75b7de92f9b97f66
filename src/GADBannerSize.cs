/// <summary>
/// Five banner sizes numbered from 1, so a zero value names no member.
/// </summary>
public enum GADBannerSize {
    BANNER = 1,
    SMART_BANNER = 2,
    FULL_BANNER = 3,
    LEADERBOARD = 4,
    MEDIUM_RECTANGLE = 5
}
