/*
 * Lists camera kinds in namespace b, numbered from 1 through 9.
 */
namespace b
{
    public enum CameraType
    {
        SplitCamera = 1,
        ForeCamera = 2,
        GodCamera = 3,
        StartForeCamera1 = 4,
        StartForeCamera2 = 5,
        Camera1 = 6,
        Camera2 = 7,
        Camera3 = 8,
        Camera4 = 9
    }
}
