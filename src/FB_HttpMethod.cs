/// <summary>
/// Three HTTP verbs numbered 0 to 2, with GET as the zero default.
/// </summary>
public enum FB_HttpMethod {
    GET = 0,
    POST = 1,
    DELETE = 2
}
