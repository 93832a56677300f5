/*
 * Starts a level from the selection menu. LevelSelection saves the chosen number as SelectedLevel,
 * then LoadAsync loads scene 2 in the background while a loading screen and fill bar show
 * progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainManager : MonoBehaviour
{
    public GameObject loadScreen;
    public Image loadBar;

    void Start()
    {
        
    }
    public void LevelSelection(int selectedNo)
    {
        Admanager.instance.ShowInterstitialAd();
        PlayerPrefs.SetInt("SelectedLevel", selectedNo);
        StartCoroutine(LoadAsync(2));
    }
    public IEnumerator LoadAsync(int index)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(index);
        loadScreen.SetActive(true);


        while (!operation.isDone)  // while loop scene is not loads
        {
            // Unity reports async progress only up to 0.9 before activating the scene, so dividing
            // by 0.9 fills the bar completely; 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / .9f);
            loadBar.fillAmount = progress;
            yield return null;

        }
    }
}
