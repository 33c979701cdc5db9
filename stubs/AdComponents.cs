// Stand-ins for the ad services' Unity components, which are not rebuilt here: plain empty
// behaviours, so the menus can add them by name.
using UnityEngine;

public class HeyzapAdding : MonoBehaviour { }

public class LeadBoltAdding : MonoBehaviour { }
