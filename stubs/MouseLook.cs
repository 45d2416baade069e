// Stand-in for MouseLook, Unity's standard mouse-look component, which is not to be had here. The game
// only switches it off, so it does nothing.
using UnityEngine;

public class MouseLook : MonoBehaviour { }
