// Stand-in for NGUI's SetRenderQueue helper (not the helper itself): the type of a field that
// nothing calls, so it is empty.
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
}
