/// <summary>
/// The state the scenes share. One instance serves the whole game and outlives every scene load:
/// the chosen level (lv), the player's character (person), the scenes' counters (items, design,
/// counter, count) and the step flags p1 to p20.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager ();

	public int lv;
	public int person;
	public int items;
	public int design;
	public int counter;
	public int count;

	public bool p1, p2, p3, p4, p5, p6, p7, p8, p9, p10;
	public bool p11, p12, p13, p14, p15, p16, p17, p18, p19, p20;
}
