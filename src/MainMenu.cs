using UnityEngine;

/// <summary>
/// The control mode chosen in the main menu: the brake and turn buttons, or tilt.
/// </summary>
public class MainMenu : MonoBehaviour {
	public static bool ButtonsSelected;
	public static bool tiltSelected;
}
