using UnityEngine;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour
{
    public GameObject loadingScreen;
    public Image loadingBar;
    private bool once = true;
    private void FixedUpdate()
    {
        loadingBar.fillAmount += 0.01f;

        // Once the bar is full the gameplay scene loads; the flag keeps LoadScene from running on
        // every later step.
        if (loadingBar.fillAmount >= 0.99 && once)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            once = false;
        }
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
