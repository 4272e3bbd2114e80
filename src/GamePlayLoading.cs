/*
 * Fills the loading bar one percent per fixed step, then loads a scene once, chosen by
 * GameController.restart.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayLoading : MonoBehaviour
{
    int counter;
    public Image loadingBar;
    public bool once = true;

    void FixedUpdate()
    {
        counter += 1;
        loadingBar.fillAmount += 0.01f;
        // Restart loads scene 2 at step 100; otherwise scene 1 loads at step 150.
        if (once && counter == 150 && !GameController.restart)
        {
            once = false;
            counter = 0;
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
        }
        else if (once && counter == 100 && GameController.restart)
        {
            GameController.restart = false;
            once = false;
            counter = 0;
            UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        }


        
    }
}
