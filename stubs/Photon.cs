// Stand-in for the Photon room (one room, held in this process), the touch pad and the chat box.
using UnityEngine;
namespace Photon { public class MonoBehaviour : UnityEngine.MonoBehaviour { } }
namespace Prototype.NetworkLobby { }
public class PhotonPlayer {
	public string NickName;
	public bool isLocal;
	public string name => NickName;
	public override string ToString() => NickName;
}
public class PhotonMessageInfo { public PhotonPlayer sender; }
public static class PhotonNetwork {
	public static bool connected, isMasterClient;
	public static PhotonPlayer[] playerList;
	public static PhotonPlayer[] otherPlayers => playerList.Where(p => !p.isLocal).ToArray();
	/// <summary>
	/// Creates nothing, unlike Photon, which instantiates a networked copy of the named prefab:
	/// this stub prints the name and position and returns the scene object already carrying that
	/// name, or null.
	/// </summary>
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group) {
		Debug.Log(prefabName + " at " + position);
		return GameObject.Find(prefabName);
	}
	/// <summary>
	/// The data argument is dropped, so instantiation data never reaches the object.
	/// </summary>
	public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, int group, object[] data) => Instantiate(prefabName, position, rotation, group);
	/// <summary>
	/// Calls OnLeftRoom at once on every scene object, where Photon sends it only after the room
	/// has been left.
	/// </summary>
	public static void LeaveRoom() => GameObject.scene.ForEach(o => o.SendMessage("OnLeftRoom"));
}
public class ETCTouchPad : MonoBehaviour {
	public Axis axisX = new(), axisY = new();
	public class Axis { public bool invertedAxis { set => Debug.Log("touch axis inverted: " + value); } }
}
public class InRoomChat : MonoBehaviour { public void AddLine(string line) => Debug.Log(line); }
