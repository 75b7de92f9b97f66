/// <summary>
/// Two genders numbered from 1, so a zero value names no member.
/// </summary>
public enum FB_Gender {
    Male = 1,
    Female = 2
}
