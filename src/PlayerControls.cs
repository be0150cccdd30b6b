using UnityEngine;

/// <summary>
/// The player's driving script. FreeRideGui and TimeTrial switch it off to take the controls away.
/// </summary>
public class PlayerControls : MonoBehaviour {
	// The driving score, read by TimeTrial when the countdown ends.
	public static int score;
}
