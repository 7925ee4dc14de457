/*
 * Provides a coroutine delay measured in real seconds, unaffected by Time.timeScale.
 */
using UnityEngine;
using System.Collections;
public static class CoroutineUtilities
{
	public static IEnumerator WaitForRealTime(float delay)
	{
		float pauseEndTime = Time.realtimeSinceStartup + delay;
		while (Time.realtimeSinceStartup < pauseEndTime)
		{
			yield return 0;
		}
	}
}
