/// <summary>
/// Drags a piece (tag1); jcollider2 on the target or wall it reaches does the step.
/// </summary>
public class SwipeScript : drag {
}
