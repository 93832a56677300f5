/*
 * Handles menu and in-game UI: loading scenes asynchronously behind a progress bar, toggling a
 * pause menu that freezes time, and quitting. Start hides the loading screen and resets timeScale
 * to 1, since an earlier scene may have left it at zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    public GameObject loadScreen;
    public Image loadBar;
    public GameObject pauseMenu;
    void Start()
    {
        loadScreen.SetActive(false);
        Time.timeScale = 1f;
        Admanager.instance.RequestBanner();
    }

    void Update()
    {
        
    }
    /// <summary>
    /// GameManager.NextMission calls this to load scene 2 after a mission.
    /// </summary>
    public void LoadScene(int index)
    {
        Admanager.instance.ShowInterstitialAd();
        StartCoroutine(LoadAsync(index));
    }
    public IEnumerator LoadAsync(int index)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(index);
        loadScreen.SetActive(true);


        while (!operation.isDone)  // while loop scene is not loads
        {
            float progress = Mathf.Clamp01(operation.progress / .9f);
            loadBar.fillAmount = progress;
            yield return null;

        }
    }
    public void Pause()
    {
        // The pause menu's own active state decides the toggle: opening it freezes time and shows
        // an ad, closing it restores timeScale 1.
        if (!pauseMenu.activeInHierarchy) {
            pauseMenu.SetActive(true);
            Time.timeScale = 0f;
            Admanager.instance.ShowInterstitialAd();
        }
        else
        {
            pauseMenu.SetActive(false);
            Time.timeScale = 1f;
        }

    }

    public void Exit()
    {
        // Application.Quit has no effect when running inside the editor.
        Application.Quit();
    }
}
