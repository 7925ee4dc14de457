// Stand-in for the Google Play Games sign-in and leaderboard service (not its code): sign-in
// succeeds here with no account, and the last score per leaderboard and the progress per
// achievement are kept readable.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();
		public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		public ILocalUser localUser { get; } = new PlayGamesLocalUser();

		/// <summary>A new session of the service, made the active social platform.</summary>
		public static PlayGamesPlatform Activate()
		{
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (localUser.authenticated) scores[board] = score;
			callback(localUser.authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated) this.progress[achievementID] = progress;
			callback(localUser.authenticated);
		}

		public void ShowAchievementsUI() { }
		public void ShowLeaderboardUI() { }
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}
}
