/// <summary>
/// Same values as GP_RTM_MessageType, but with uppercase member names.
/// </summary>
public enum GP_RTM_PackageType {
    RELIABLE = 0,
    UNRELIABLE = 1
}
