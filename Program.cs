// Unity's part: builds the scene, wakes the worker, hands on Photon's messages and clicks.
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
/// <summary>
/// Connected only when a player name follows the role word, so "client" alone leaves it false.
/// </summary>
public static class Program
{
	public static void Main(string[] args) {
		PhotonNetwork.connected = args.Length > 1;
		PhotonNetwork.isMasterClient = args[0] == "master";
		// Names after the role become players, the first one marked local: "client Bob Ann" makes
		// Bob local and Ann the other player.
		PhotonNetwork.playerList = args.Skip(1).Select((n, i) => new PhotonPlayer { NickName = n, isLocal = i == 0 }).ToArray();
		// The scene list is static, so clearing it lets each run start from an empty scene.
		GameObject.scene.Clear();
		new GameObject("AR camera").AddComponent<VuforiaBehaviour>();
		var worker = new GameObject("worker");
		var w = worker.AddComponent<WorkerInGame>();
		worker.AddComponent<InRoomChat>();
		w.touchPad = worker.AddComponent<ETCTouchPad>();
		w.waiting = new GameObject("waiting");
		w.winPanel = new GameObject("win");
		w.ad1 = new GameObject("ad1");
		w.ad2 = new GameObject("ad2");
		w.startGamePanel = new GameObject("start screen");
		// Parenting the button under the start screen lets FindChild("start") on that panel find
		// it.
		new GameObject("start").AddComponent<Button>().transform.parent = w.startGamePanel.transform;
		new GameObject("back").AddComponent<Button>();
		new GameObject("oponent").AddComponent<Text>();
		w.player1Prefab = new GameObject("Player1").transform;
		w.player2Prefab = new GameObject("Player2").transform;
		w.ball = new GameObject("Puck") { tag = "puck" }.AddComponent<FlowControl>().transform;
		// Awake is sent before Start, as in Unity, and reaches each component of the worker.
		worker.SendMessage("Awake");
		worker.SendMessage("Start");
		for (string line; (line = Console.ReadLine()) != null;) {
			var word = line.Split(' ');
			// A line not starting with On names an object whose Button is clicked; unknown names,
			// or objects without a Button, do nothing.
			if (!line.StartsWith("On")) {
				GameObject.Find(line)?.GetComponent<Button>()?.onClick.Invoke();
				continue;
			}
			// The last word names the player, taken from the list or made new and not local.
			var player = PhotonNetwork.playerList.FirstOrDefault(p => p.name == word[^1]) ?? new PhotonPlayer { NickName = word[^1] };
			if (word[0] == "OnPhotonPlayerConnected") PhotonNetwork.playerList = PhotonNetwork.playerList.Append(player).ToArray();
			worker.SendMessage(word[0], word[0] == "OnPhotonInstantiate" ? new PhotonMessageInfo { sender = player } : player);
		}
	}
}
