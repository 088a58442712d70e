/// <summary>
/// Jump and NPC-facing enums plus a static holder for server JSON.
/// </summary>
public enum JumpType
{
    Any = 1,
    Boder = 2
}

public static class LoginData
{
    public static LitJson.JsonData serverJsonData = null;
}

public enum NpcDirect
{
    Left,
    Right
}
