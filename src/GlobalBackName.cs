/// <summary>
/// The scene that choosemission.back() returns to.
/// </summary>
public class GlobalBackName {
	public static string name = "choosegun";
}
