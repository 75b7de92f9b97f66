/// <summary>
/// Two permission statuses, Granted as 0 and Declined as 1.
/// </summary>
public enum FB_PermissionStatus {
    Granted = 0,
    Declined = 1
}
