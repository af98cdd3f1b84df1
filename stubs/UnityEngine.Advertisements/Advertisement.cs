// A plain stand-in of the Unity Ads service (not the service): no ad is fetched; an ad is ready
// once the service is initialised, and showing one prints that it was shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }

		public static bool IsReady() { return initialized; }

		public static void Show() { Console.WriteLine("Advertisement: an ad was shown"); }
	}
}
