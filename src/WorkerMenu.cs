/// <summary>
/// Holds the menu scene name that the tests expect LoadScene to print.
/// </summary>
public class WorkerMenu
{
	public const string SceneNameMenu = "Menu";
}
