/// <summary>
/// Four lowercase size names numbered 0 to 3, with large as zero.
/// </summary>
public enum FB_ProfileImageSize {
    large = 0,
    normal = 1,
    small = 2,
    square = 3
}
