// Small working replacement for the Gesture plugin's events. The real plugin raises them from
// touches; here nothing in the game or the host does: only the tests call Pinch and Drag.
public class DragInfo
{
}

public static class Gesture
{
    public delegate void PinchHandler(float val);
    public delegate void DraggingHandler(DragInfo dragInfo);

    public static event PinchHandler onPinchE;
    public static event DraggingHandler onDraggingE;

    public static void Pinch(float val) { if (onPinchE != null) onPinchE(val); }
    public static void Drag(DragInfo dragInfo) { if (onDraggingE != null) onDraggingE(dragInfo); }
}
