// Stand-in for Google Play Games' PlayGamesPlatform, the sign-in and games service. It is not the
// service: it signs the player in under this machine's user name, keeps each leaderboard's best
// score and the unlocked achievements in memory, and prints what the service's screens would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();

		string userName;
		Dictionary<string, long> leaderboards = new Dictionary<string, long>();
		List<string> achievements = new List<string>();

		/// <summary>Makes the platform Social.Active.</summary>
		public static PlayGamesPlatform Activate() {
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback) {
			userName = Environment.UserName;
			callback(true);
		}

		public bool IsAuthenticated() { return userName != null; }

		public string GetUserDisplayName() { return userName; }

		/// <summary>Keeps the best score of each leaderboard.</summary>
		public void ReportScore(long score, string board, Action<bool> callback) {
			long best;
			if (!leaderboards.TryGetValue(board, out best) || score > best) leaderboards[board] = score;
			callback(true);
		}

		/// <summary>A progress of 100 unlocks the achievement.</summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			if (progress >= 100 && !achievements.Contains(achievementID)) achievements.Add(achievementID);
			callback(true);
		}

		public void ShowLeaderboardUI(string leaderboardId) {
			long best;
			Console.WriteLine("Leaderboard " + leaderboardId + ": " + (leaderboards.TryGetValue(leaderboardId, out best) ? best.ToString() : "no score"));
		}

		public void ShowLeaderboardUI() {
			Console.WriteLine("Leaderboards:" + string.Concat(leaderboards.Select(l => " " + l.Key + " " + l.Value)));
		}

		public void ShowAchievementsUI() {
			Console.WriteLine("Achievements:" + string.Concat(achievements.Select(a => " " + a)));
		}
	}
}
