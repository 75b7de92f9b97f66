/// <summary>
/// Seven placements, where None is 0 and the six named positions follow as 1 to 6.
/// </summary>
public enum Alignment {
    None = 0,
    LeftTop = 1,
    RightTop = 2,
    LeftBot = 3,
    RightBot = 4,
    MiddleTop = 5,
    MiddleBot = 6
}
