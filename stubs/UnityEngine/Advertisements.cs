// Stand-in for the Unity Ads service: shows nothing and reports every ad as finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static string gameId { get; private set; }
		public static bool testMode { get; private set; }
		static bool iniciado;

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			Advertisement.testMode = testMode;
			iniciado = true;
		}

		public static bool IsReady() => iniciado;

		/// <summary>
		/// Reports Finished at once with no ad shown; Unity Ads plays one first.
		/// </summary>
		public static void Show(ShowOptions showOptions) => showOptions?.resultCallback?.Invoke(ShowResult.Finished);

		internal static void Reiniciar() { gameId = null; testMode = false; iniciado = false; }
	}
}
