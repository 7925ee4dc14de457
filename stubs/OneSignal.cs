// Stand-in for the OneSignal push-notification service (not its code): it keeps the app id, the
// opened handler and the in-focus display option that the game set up.
public class OneSignal
{
	public enum OSInFocusDisplayOption { None, InAppAlert, Notification }
	public delegate void NotificationOpened(OSNotificationOpenedResult result);

	public static OSInFocusDisplayOption inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;
	public static string appId;
	public static NotificationOpened notificationOpened;

	public static Builder StartInit(string appID, string googleProjectNumber)
	{
		return new Builder { appID = appID };
	}

	public class Builder
	{
		internal string appID;
		NotificationOpened opened;

		public Builder HandleNotificationOpened(NotificationOpened handler)
		{
			opened = handler;
			return this;
		}

		public void EndInit()
		{
			appId = appID;
			notificationOpened = opened;
		}
	}
}

public class OSNotificationOpenedResult { }
