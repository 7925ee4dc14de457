// Stand-in for the asset-store car controller CarUserControl (not its code): serbestmod only finds
// it by name and enables or disables it, so it drives nothing here.
using UnityEngine;

public class CarUserControl : MonoBehaviour { }
