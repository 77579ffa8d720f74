/// <summary>
/// Camera height settings that ZoomWithWheel reads and writes. Static, so the height persists
/// across scenes.
/// </summary>
public static class HGA_Main
{
    public static float Zoom = 10f;

    public static float ZoomMin = 6f;

    public static float zoomMax = 14f;
}
