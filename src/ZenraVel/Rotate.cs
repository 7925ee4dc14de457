/*
 * Spins its object each frame about its local x, y and z axes at x, y and z degrees per second.
 */
using UnityEngine;
 
namespace  ZenraVel
{
	public class Rotate : MonoBehaviour {
		
		public int x = 5;
		public int y = 3;
		public int z = 5;
		
		// Update is called once per frame
		public void  Update () {	
			transform.Rotate(Vector3.right, x * Time.deltaTime); 
			transform.Rotate(Vector3.up, y * Time.deltaTime); 
			transform.Rotate(Vector3.forward, z * Time.deltaTime); 
		}
	}
}
