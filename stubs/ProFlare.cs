// A plain stand-in for the ProFlare lens-flare renderer: a flare is lit while enabled, and draws nothing.
using UnityEngine;

public class ProFlare : MonoBehaviour
{
	public float GlobalMaxDistance;
}
