using UnityEngine;

/// <summary>
/// A spot the enemy can occupy; ByDoor and EndNode are set only on nodes next to a door.
/// </summary>
public class PositionNode : MonoBehaviour {
	
	public PositionNode[] Neighbours;
	public bool Occupied;
	public Door ByDoor;
	public PositionNode EndNode;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Compares with Unity's == on objects; a null node matches a null entry.
	/// </summary>
	public bool IsNeighbour (PositionNode node) {
		for (int i = 0; i < Neighbours.Length; i++) {
			if (node == Neighbours[i]) {
				return true;
			}
		}
		return false;
	}
	
	public Vector3 GetPosition() {
		return transform.position;
	}
}
