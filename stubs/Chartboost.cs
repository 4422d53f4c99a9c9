// Stand-in for the Chartboost ad SDK: it remembers which locations have an interstitial cached and shows no ad.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation { public static readonly CBLocation Default = new CBLocation (); }

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation> ();
		public static bool hasInterstitial (CBLocation location) { return cached.Contains (location); }
		public static void cacheInterstitial (CBLocation location) { cached.Add (location); }
	}
}
