/// <summary>
/// Permission states where granted is 0 and denied is negative one.
/// </summary>
public enum AN_PermissionState {
    PERMISSION_GRANTED = 0,
    PERMISSION_DENIED = -1
}
