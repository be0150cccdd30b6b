using UnityEngine;

/// <summary>
/// Counts the close overtakes and the score they earn, read by TimeTrial when the countdown ends.
/// </summary>
public class CloseOverTake : MonoBehaviour {
	public static int count;
	public static int CloseOverTakescore;
}
