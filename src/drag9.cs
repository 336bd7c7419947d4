/// <summary>
/// Drags the knife and the straws; jcollider2 on the box they reach does the step.
/// </summary>
public class drag9 : drag {
}
