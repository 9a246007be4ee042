// Stand-in for the Google Play Games plugin: the sign-in service is not rebuilt. The local user signs in
// at once, and the platform keeps what it is sent: the best score of each leaderboard, the progress of
// each achievement and the steps of each incremental one.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {
		public Dictionary<string, long> scores = new Dictionary<string, long>();
		public Dictionary<string, double> progress = new Dictionary<string, double>();
		public Dictionary<string, int> steps = new Dictionary<string, int>();
		PlayGamesLocalUser user = new PlayGamesLocalUser();

		/// <summary>
		/// Makes a new platform Social.Active.
		/// </summary>
		public static void Activate() {
			Social.Active = new PlayGamesPlatform();
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportScore(long score, string board, Action<bool> callback) {
			long best;
			if (!scores.TryGetValue(board, out best) || score > best) {
				scores[board] = score;
			}
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			this.progress[achievementID] = progress;
			callback(true);
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) {
			int done;
			this.steps.TryGetValue(achievementID, out done);
			this.steps[achievementID] = done + steps;
			callback(true);
		}

		public void ShowAchievementsUI() {
			Console.WriteLine("Achievements");
			foreach (KeyValuePair<string, double> item in progress) {
				Console.WriteLine("achievement " + item.Key + ": " + item.Value + "%");
			}
			foreach (KeyValuePair<string, int> item in steps) {
				Console.WriteLine("achievement " + item.Key + ": " + item.Value + " steps");
			}
		}

		public void ShowLeaderboardUI() {
			Console.WriteLine("Leaderboards");
			foreach (KeyValuePair<string, long> item in scores) {
				Console.WriteLine("leaderboard " + item.Key + ": " + item.Value);
			}
		}
	}

	public class PlayGamesLocalUser : ILocalUser {
		public bool authenticated;

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			callback(true);
		}
	}
}

namespace GooglePlayGames.BasicApi {

	public interface OnStateLoadedListener {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}
