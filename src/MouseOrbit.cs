using UnityEngine;

/// <summary>
/// The garage camera's orbit script; DemoManager switches it on every frame.
/// </summary>
public class MouseOrbit : MonoBehaviour {
}
