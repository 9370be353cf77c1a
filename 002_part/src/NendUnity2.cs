/*
 * Loads a nend interstitial ad at start and, when startshow is true, shows it one second later.
 * Click shows the ad.
 */
using UnityEngine;
using NendUnityPlugin.AD;

/// <summary>
/// Ninterstitialのサンプル実装。
/// </summary>
public class NendUnity2 : MonoBehaviour
{

    float i;
    public bool startshow = true;
    private void Awake()

    {
    }
    void Start()
    {
        NendAdInterstitial.Instance.Load("YOUR_NEND_API_KEY", "YOUR_NEND_SPOT_ID");

        if (startshow)
        {
            Invoke("Click", 1f);
        }
    }

    void Update()
    {
    }

    void Click()
    {

        NendAdInterstitial.Instance.Show();
    }

}
