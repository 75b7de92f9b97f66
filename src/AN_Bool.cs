/// <summary>
/// Two answers where Yes is 0 and No is 1, reversing the usual int-to-bool mapping.
/// </summary>
public enum AN_Bool {
    Yes = 0,
    No = 1
}
