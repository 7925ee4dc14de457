// Stand-in for Unity's Advertisements package (an ad service, not its code). The scripts only
// import the namespace and call nothing in it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement { }
}
