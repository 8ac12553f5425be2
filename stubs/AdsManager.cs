// Stand-in for the ad service: it logs where an ad would show.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;

    private void Awake()
    {
        AdsManager.Instance = this;
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
    }

    public void DisplayBannerAds()
    {
        Debug.Log("Ad: banner would show");
    }

    public void ShowFullScreenAds()
    {
        Debug.Log("Ad: full screen ad would show");
    }
}
