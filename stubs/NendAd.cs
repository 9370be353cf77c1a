// Stand-in for the nend ad plug-in (NendUnityPlugin.AD), an ad service that is not rebuilt: it
// shows nothing and writes one line for each load and show, so a run shows that the game asked.
using UnityEngine;

namespace NendUnityPlugin.AD
{
	public class NendAdInterstitial
	{
		public static NendAdInterstitial Instance { get; } = new NendAdInterstitial();
		public void Load(string apiKey, string spotId) => Host.Print("ad: interstitial loaded for spot " + spotId);
		public void Show() => Host.Print("ad: interstitial shown");
	}

	public class NendAdBanner : MonoBehaviour
	{
		public void Show() => Host.Print("ad: banner shown");
	}
}
