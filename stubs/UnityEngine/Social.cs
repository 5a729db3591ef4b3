// Stand-in for the sign-in and leaderboard service the engine reaches through Social: signing in
// always succeeds, and each score or achievement report is kept in a list the host can read.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Social {
		public static LocalUser localUser { get; } = new LocalUser ();

		/// <summary>The host's part: every report, its id and value, in order.</summary>
		public static readonly List<KeyValuePair<string, double>> reports = new List<KeyValuePair<string, double>> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			reports.Add (new KeyValuePair<string, double> (board, score));
			callback (true);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			reports.Add (new KeyValuePair<string, double> (achievementID, progress));
			callback (true);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public class LocalUser {
		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			callback (true);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter {
	/// <summary>Only here because the scripts name this namespace in a using line.</summary>
	internal class GameCenterPlatform {
	}
}
