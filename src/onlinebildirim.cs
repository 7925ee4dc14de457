/*
 * Starts OneSignal with an app id and an empty handler for opened notifications, and shows
 * notifications while the app is in focus.
 */
using UnityEngine;

public class onlinebildirim : MonoBehaviour {
	#region Activate Method
	void Start(){
		OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", null)
			.HandleNotificationOpened(HandleNotificationOpened)
			.EndInit();

		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

	}

	private static void HandleNotificationOpened(OSNotificationOpenedResult result) {
	}
	#endregion
}
