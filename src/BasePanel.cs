using UnityEngine;

/// <summary>
/// Base of every screen and popup that GameNavigationController pushes. A screen with no script
/// of its own is a plain BasePanel.
/// </summary>
public class BasePanel : MonoBehaviour
{
}
