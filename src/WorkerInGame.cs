/*
 * Sets up the in-game scene of a two-player match over Photon. On Awake it sends the player back
 * to the menu scene unless connected. The master client creates the shared puck as a scene object,
 * and each side spawns its player prefab at an opposite end of the field. Start wires the start
 * and back buttons, and both the start button and a second player's arrival reach the puck's
 * FlowControl, found by the "puck" tag. Photon callbacks log events and load the menu scene on
 * leaving, disconnecting or failing to connect.
 */
using Photon;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Prototype.NetworkLobby;
using Vuforia;
public class WorkerInGame : Photon.MonoBehaviour
{	
	public Transform player1Prefab;
	public Transform player2Prefab;
	public Transform ball;
	public GameObject waiting;
	public GameObject startGamePanel;
	public GameObject winPanel;
	public ETCTouchPad touchPad;

	public Sprite masterInstruction;
	public Sprite clientInstruction;

	public GameObject goalPanel;
	public AudioClip cheer;
	public AudioClip boo;
	public GameObject ad1;
	public GameObject ad2;

	private GameObject puck;

	public void Awake() {
		// Ensure we don't try to do anything if we are not connected.
		if (!PhotonNetwork.connected) {
			SceneManager.LoadScene(WorkerMenu.SceneNameMenu);
			return;
		}

		if (PhotonNetwork.isMasterClient) {
			// Only the master creates the puck, so other clients do not make their own; it starts
			// 112 units above the origin.
			puck = PhotonNetwork.InstantiateSceneObject(ball.name, Vector3.up * 112, Quaternion.identity, 0, null);
			// The master turns both ad objects by 180 degrees about Y.
			ad1.transform.localEulerAngles = new Vector3(0,180,0);
			ad2.transform.localEulerAngles = new Vector3(0,180,0);
		}

		// With one player in the room, Vuforia is switched off and the waiting panel shown until
		// OnPhotonPlayerConnected sees two players.
		if (PhotonNetwork.playerList.Length == 1) {
			VuforiaBehaviour.Instance.enabled = false;
			waiting.SetActive(true);
		}

		if (PhotonNetwork.isMasterClient) {
			PhotonNetwork.Instantiate (this.player1Prefab.name, new Vector3 (0,240,-2276f), Quaternion.identity, 0);
		} else {
			// This player spawns at z 2276, opposite the master at -2276, so both touch pad axes
			// are inverted to mirror the master's input direction.
			touchPad.axisX.invertedAxis = true;
			touchPad.axisY.invertedAxis = true;
			
			PhotonNetwork.Instantiate (this.player2Prefab.name, new Vector3 (0,240,2276), Quaternion.identity, 0);
		}
	}

	void Start() {

		Button startButton = startGamePanel.transform.FindChild("start").GetComponentInChildren<Button>();
		startButton.onClick.AddListener(delegate { 
			// The puck is looked up by tag at click time, since on a client the puck field is
			// never set.
			GameObject.FindGameObjectWithTag("puck").GetComponent<FlowControl>().startGame();
		});

		Button btn = GameObject.Find("back").GetComponent<Button>();
		btn.onClick.AddListener(delegate { 
			returnToLobby();
		});

		
	}
	

	public void returnToLobby() {
		// Leaving the room triggers OnLeftRoom, which loads the menu scene.
		PhotonNetwork.LeaveRoom ();
		winPanel.SetActive (false);
	}

	#region Photon Messages

	// Indicates that the Master Client has switched to a new client.
	public void OnMasterClientSwitched(PhotonPlayer player) {
		Debug.Log("OnMasterClientSwitched: " + player);
		
		string message;
		InRoomChat chatComponent = GetComponent<InRoomChat>();  // if we find a InRoomChat component, we print out a short message
		if (chatComponent != null)
		{
			if (player.isLocal)
			{
				message = "You are Master Client now.";
			}
			else
			{
				message = player.name + " is Master Client now.";
			}

			chatComponent.AddLine(message);
		}
	}

	public void OnJoinedRoom() {
		Debug.Log("OnJoinedRoom");

		if (PhotonNetwork.playerList.Length == 2) {
			GameObject.Find("oponent").GetComponent<Text>().text = PhotonNetwork.otherPlayers[0].NickName;

		}
	}

	public void OnLeftRoom() {
		Debug.Log("OnLeftRoom (local)");
		
		// back to main menu    
		SceneManager.LoadScene(WorkerMenu.SceneNameMenu);
	}

	public void OnDisconnectedFromPhoton() {
		Debug.Log("OnDisconnectedFromPhoton");
		
		// back to main menu    
		SceneManager.LoadScene(WorkerMenu.SceneNameMenu);
	}

	public void OnPhotonInstantiate(PhotonMessageInfo info) {
		Debug.Log("OnPhotonInstantiate " + info.sender);    // you could use this info to store this or react
	}

	public void OnPhotonPlayerConnected(PhotonPlayer player) {
		Debug.Log("OnPhotonPlayerConnected: " + player);
		// Reacts only when the room holds exactly two players; any other count does nothing here.
		if (PhotonNetwork.playerList.Length == 2) {
			waiting.SetActive(false);
			GameObject.FindGameObjectWithTag("puck").GetComponent<FlowControl>().displayStartScreen();
		}
	}

	/// <summary>
	/// Any other player leaving ends the match for this client by returning to the menu.
	/// </summary>
	public void OnPhotonPlayerDisconnected(PhotonPlayer player) {
		Debug.Log("OnPlayerDisconneced: " + player);
		
		// back to main menu    
		SceneManager.LoadScene(WorkerMenu.SceneNameMenu);

	}

	public void OnFailedToConnectToPhoton() {
		Debug.Log("OnFailedToConnectToPhoton");
		
		// back to main menu    
		SceneManager.LoadScene(WorkerMenu.SceneNameMenu);
	}

	#endregion
}
