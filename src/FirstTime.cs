/*
 * Shows a one-time reward panel on a launch where the saved firstTime flag isn't 1, and holds the
 * loading bar still until OnClaim. Later launches show the loading panel at once. FixedUpdate then
 * fills the bar and loads scene 1 a single time.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstTime : MonoBehaviour
{
    public GameObject rewardPanel;
    public GameObject loadingPanel;
    public Image loadingBar;
    bool filling=true;
    private bool once = true;
    
    void Start()
    {
        if (PlayerPrefs.GetInt("firstTime") != 1)
        {
            filling = false;
            PlayerPrefs.SetInt("firstTime", 1);
            PlayerPrefs.SetInt("Sound", 1);
            rewardPanel.SetActive(true);
        }
        else
        {
         loadingPanel.SetActive(true);
        }
    }

    public void OnClaim()
    {
        rewardPanel.SetActive(false);
        // Sets gold to 500, replacing any stored value rather than adding to it.
        PlayerPrefs.SetInt("gold",500);
        loadingPanel.SetActive(true);
        filling = true;
    }
    
    private void FixedUpdate()
    {
        if (filling)
        {
            loadingBar.fillAmount += 0.01f;
        }

        if (loadingBar.fillAmount >= 0.99 && once)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            once = false;
        }
    }
}
