/*
 * Runs one gameplay scene: Start reads the saved level, enables the matching environment and
 * level, sets ads and sound from saved flags and logs an analytics event. Button handlers then
 * pause, resume, toggle sound or leave, and losing focus pauses too. Leaving shows the loading
 * panel and passes the choice of scene to GamePlayLoading through the static restart flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Analytics;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// One array per environment; Start picks an entry by level number divided by five, so each
    /// holds up to ten levels.
    /// </summary>
    public GameObject[] levels1 = new GameObject[10];
    public GameObject[] levels2 = new GameObject[10];
    public GameObject[] levels3 = new GameObject[10];
    public GameObject[] levels4 = new GameObject[10];
    public GameObject[] levels5 = new GameObject[10];

    public GameObject env1, env2, env3, env4, env5;
    public GameObject pausePanel;
    public GameObject loadingPanel;
    public GameObject soundOnImage;
    public GameObject soundOffImage;
    public AudioSource audioSource;
    public AudioClip clickSound;
    bool soundOn;
    /// <summary>
    /// Read from the LevelCount key in Start; OnNext maps it to a saved group from 1 to 5.
    /// </summary>
    int levelNumber;
    public int levelNumber1;
    public GameObject failScreen, winScreen, loadingScreen;
    /// <summary>
    /// Null until getCamera finds it a second after Start, hence the null checks.
    /// </summary>
    Camera mainCamera;

    public void OnPradoCross()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game1");
    }
    /// <summary>
    /// Pauses like OnPause but leaves the banners alone; OnApplicationFocus calls it when the app
    /// loses focus.
    /// </summary>
    public void OnOutPause()
    {
        if (mainCamera != null)
        {
            // A short far clip plane cuts what the camera draws while paused; OnResume restores
            // 1000.
            mainCamera.farClipPlane = 10f;
        }
        audioSource.PlayOneShot(clickSound);
        AudioListener.volume = 0;
        Time.timeScale = 0;
        pausePanel.SetActive(true);
    }
    void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {
            // Only pauses when no fail, win, loading or pause panel is already up, so focus loss
            // never stacks a pause over those screens.
            if (!failScreen.activeInHierarchy && !winScreen.activeInHierarchy && !loadingScreen.activeInHierarchy && !pausePanel.activeInHierarchy)
            {
                OnOutPause();
            }
        }
    }
    IEnumerator getCamera()
    {
        // WaitForSeconds counts scaled time, so if the game is paused within the first second the
        // lookup waits until time runs again.
        yield return new WaitForSeconds(1);
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
    }
    void Start()
    {
        // Adds one to the death counter each time this scene starts, so restarts are counted too.
        PlayerPrefs.SetInt("death", PlayerPrefs.GetInt("death")+1);
        Time.timeScale = 1;

        StartCoroutine(getCamera());

        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            PrileVelAds.Instance.HideLargeBanner();
            PrileVelAds.Instance.ShowSmallBanner();
        }

        soundOn = true;
        levelNumber = PlayerPrefs.GetInt("LevelCount");

        string eventName = "gameStart_v2.0";
        var parameters = new Dictionary<string, object>();
        parameters["level"] = PlayerPrefs.GetInt("LevelCount");
        Analytics.CustomEvent(eventName, parameters);

        // The remainder of levelNumber by 5 picks the environment, 1 giving env1 through 0 giving
        // env5, and the level index is levelNumber / 5, so 1 maps to 0 and 46 to 9. A value
        // outside 1 to 50, such as 0 when LevelCount was never saved, matches no branch and
        // enables nothing.
        if (levelNumber == 1 || levelNumber == 6 || levelNumber == 11 || levelNumber == 16 || levelNumber == 21 || levelNumber == 26 || levelNumber == 31 || levelNumber == 36 || levelNumber == 41 || levelNumber == 46)
        {

            env1.SetActive(true);
            levels1[(levelNumber / 5)].SetActive(true);
        }
        else if (levelNumber == 2 || levelNumber == 7 || levelNumber == 12 || levelNumber == 17 || levelNumber == 22 || levelNumber == 27 || levelNumber == 32 || levelNumber == 37 || levelNumber == 42 || levelNumber == 47)
        {
            env2.SetActive(true);
            levels2[(levelNumber / 5)].SetActive(true);
        }
        else if (levelNumber == 3 || levelNumber == 8 || levelNumber == 13 || levelNumber == 18 || levelNumber == 23 || levelNumber == 28 || levelNumber == 33 || levelNumber == 38 || levelNumber == 43 || levelNumber == 48)
        {
            env3.SetActive(true);
            levels3[(levelNumber / 5)].SetActive(true);
        }
        else if (levelNumber == 4 || levelNumber == 9 || levelNumber == 14 || levelNumber == 19 || levelNumber == 24 || levelNumber == 29 || levelNumber == 34 || levelNumber == 39 || levelNumber == 44 || levelNumber == 49)
        {
            env4.SetActive(true);
            levels4[(levelNumber / 5)].SetActive(true);
        }
        else if (levelNumber == 5 || levelNumber == 10 || levelNumber == 15 || levelNumber == 20 || levelNumber == 25 || levelNumber == 30 || levelNumber == 35 || levelNumber == 40 || levelNumber == 45 || levelNumber == 50)
        {
            env5.SetActive(true);
            // Multiples of five need one less: 5 maps to 0 and 50 to 9.
            levels5[(levelNumber / 5) - 1].SetActive(true);
        }

        // GetInt returns 0 for a missing key, so sound starts off until Sound has been saved as 1.
        if (PlayerPrefs.GetInt("Sound") != 1)
        {
            soundOnImage.SetActive(false);
            soundOffImage.SetActive(true);
            soundOn = false;
            AudioListener.volume = 0;
        }

    }
    public void OnPause()
    {
        audioSource.PlayOneShot(clickSound);
        AudioListener.volume = 0;
        if (mainCamera != null)
        {
            mainCamera.farClipPlane = 10f;
        }
        Time.timeScale = 0;
        pausePanel.SetActive(true);

        // Swaps the small banner for the large one while paused; Unity_Fb_StartApp is skipped when
        // LevelCount is 1.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            PrileVelAds.Instance.ShowLargeBanner();
            PrileVelAds.Instance.HideSmallBanner();
            if (PlayerPrefs.GetInt("LevelCount") != 1)
            {
                PrileVelAds.Instance.Unity_Fb_StartApp();
            }
        }
    }





    public void OnResume()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            PrileVelAds.Instance.HideLargeBanner();
            PrileVelAds.Instance.ShowSmallBanner();
        }

        Time.timeScale = 1;
        if (mainCamera != null)
        {
            mainCamera.farClipPlane = 1000f;
        }
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.volume = 1;
            audioSource.PlayOneShot(clickSound);
        }
        pausePanel.SetActive(false);
    }
    public void OnRestart()
    {

        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.volume = 1;
        }

        // Tells GamePlayLoading to load scene 2 after 100 fixed steps instead of scene 1 after
        // 150.
        restart = true;
        pausePanel.SetActive(false);
        loadingPanel.SetActive(true);
    }
    public void OnMainMenu()
    {
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.volume = 1;
        }
        pausePanel.SetActive(false);
        loadingPanel.SetActive(true);
    }
    public void OnNext()
    {

        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.volume = 1;
        }

        pausePanel.SetActive(false);
        loadingPanel.SetActive(true);
        // Saves the ten-level group of the current level: 1 to 9 gives 1, 10 to 19 gives 2, and so
        // on, with 40 and above giving 5; 12, for example, stores 2.
        if (levelNumber <= 9)
        {
            PlayerPrefs.SetInt("Level", 1);
        }
        else if (levelNumber <= 19)
        {
            PlayerPrefs.SetInt("Level", 2);
        }
        else if (levelNumber <= 29)
        {
            PlayerPrefs.SetInt("Level", 3);
        }
        else if (levelNumber <= 39)
        {
            PlayerPrefs.SetInt("Level", 4);
        }
        else
        {
            PlayerPrefs.SetInt("Level", 5);
        }
        // Clears restart so GamePlayLoading takes the 150-step path to scene 1.
        restart = false;

    }
    public void OnSound()
    {
        audioSource.PlayOneShot(clickSound);

        soundOn = !soundOn;
        if (soundOn)
        {
            soundOffImage.SetActive(false);
            soundOnImage.SetActive(true);

            PlayerPrefs.SetInt("Sound", 1);
            AudioListener.volume = 1;
        }
        else
        {
            soundOffImage.SetActive(true);
            soundOnImage.SetActive(false);

            PlayerPrefs.SetInt("Sound", 0);
            AudioListener.volume = 0;
        }
    }
    public void OnCrossPromo1()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2");
    }
    public void OnCrossPromo2()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3");
    }
    public void OnCrossPromo3()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game4");
    }
    public void OnRateUs()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game5");
    }
    /// <summary>
    /// Static, so it survives scene loads and is shared with GamePlayLoading, which clears it after
    /// using it.
    /// </summary>
    public static bool restart = false;
}
