// The puck's flow of the match: shows the start screen, then starts play.
using Vuforia;
public class FlowControl : Photon.MonoBehaviour
{
	public void displayStartScreen() {
		FindObjectOfType<WorkerInGame>().startGamePanel.SetActive(true);
	}

	public void startGame() {
		FindObjectOfType<WorkerInGame>().startGamePanel.SetActive(false);
		VuforiaBehaviour.Instance.enabled = true;
	}
}
