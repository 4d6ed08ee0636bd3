/// <summary>
/// The level's counters: kills, headshots, innocents killed and enemies escaped.
/// </summary>
public class board {
	public static int killed;
	public static int headkilled;
	public static int innocent;
	public static int innocent2;
}
