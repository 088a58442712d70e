/*
 * Caches Unity layer indices looked up by name, so other code can use these int fields instead of
 * repeating the lookups; init must run before they are read, and GameController.Awake calls it.
 */
using UnityEngine;

public static class LayerType
{
    public static int LAYER_DEFAULT;
    public static int LAYER_TRANSPARENTFX;
    public static int LAYER_IGNORERAYCAST;
    public static int LAYER_WATER;
    public static int LAYER_UNITYUI;
    
    public static int LAYER_TERRAIN;
    public static int LAYER_UI;
    public static int LAYER_BUILD;
    public static int LAYER_ACTER;
    public static int LAYER_EFFECT;

    /// <summary>
    /// 层数总和
    /// </summary>
    public static int LAYER_COUNT = LAYER_EFFECT + 1;

    public static void init()
    {
        // LayerMask.NameToLayer returns -1 for a name that is not defined in the project's layer
        // settings, so a missing layer leaves -1 in its field.
        LAYER_DEFAULT = LayerMask.NameToLayer("Default");
        LAYER_TRANSPARENTFX = LayerMask.NameToLayer("TransparentFX");
        LAYER_IGNORERAYCAST = LayerMask.NameToLayer("Ignore Raycast");
        LAYER_WATER = LayerMask.NameToLayer("Water");
        LAYER_UNITYUI = LayerMask.NameToLayer("UI");
        LAYER_TERRAIN = LayerMask.NameToLayer("Terrain");
        LAYER_UI = LayerMask.NameToLayer("NGUI");
        LAYER_BUILD = LayerMask.NameToLayer("Build");
        LAYER_ACTER = LayerMask.NameToLayer("Acter");
        LAYER_EFFECT = LayerMask.NameToLayer("Effect");
        // LAYER_COUNT is recomputed here because its field initializer ran while LAYER_EFFECT was
        // still 0, which gave 1. It ends up one more than the Effect layer's index.
        LAYER_COUNT = LAYER_EFFECT + 1;
    }
}
