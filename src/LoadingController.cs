using UnityEngine;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour
{
    public GameObject loadingScreen;
    public Image loadingBar;
    private void FixedUpdate()
    {
        // The fill keeps adding past 1, but Image clamps it there, so the bar just stays full.
        loadingBar.fillAmount += 0.01f;
    }

    private void Start()
    {
        // Any value other than 1, including a missing key, means ads were not removed.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
        PrileVelAds.Instance.ShowLargeBanner();
        }
        loadingScreen.SetActive(true);
    }
}
