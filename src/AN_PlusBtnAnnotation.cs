/// <summary>
/// Three annotation styles numbered 0 to 2, with ANNOTATION_NONE as the zero default.
/// </summary>
public enum AN_PlusBtnAnnotation {
    ANNOTATION_NONE = 0,
    ANNOTATION_BUBBLE = 1,
    ANNOTATION_INLINE = 2
}
