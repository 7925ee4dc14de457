// Stand-in for the asset-store turret script CannonBehavior1 (not its code): serbestmod only finds
// it by name and enables or disables it, so it aims nothing here.
using UnityEngine;

public class CannonBehavior1 : MonoBehaviour { }
