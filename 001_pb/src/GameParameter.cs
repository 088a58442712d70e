/// <summary>
/// Game parameter.
/// </summary>
public static class GameParameter
{
    /// <summary>
    /// Has no body, so calling it loads nothing and changes no state.
    /// </summary>
    public static void init()
    {
    }
}
