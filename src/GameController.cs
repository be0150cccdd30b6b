using UnityEngine;

public class GameController : MonoBehaviour {
	// The distance driven, in km.
	public static float distance;
}
