/// <summary>
/// Two capture kinds, Thumbnail as 0 and FullSizePhoto as 1.
/// </summary>
public enum AN_CameraCaptureType {
    Thumbnail = 0,
    FullSizePhoto = 1
}
