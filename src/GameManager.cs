/*
 * Watches for the end of a mission. Each frame it counts the live ZombiesAi objects, and once none
 * remain it shows the mission-complete screen and freezes time. NextMission then updates the saved
 * level progress in PlayerPrefs and has MenuManager load scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public ZombiesAi[] enemies;
    public GameObject missionCompleteScreen;
    int NextLevel = 1;

    void Start()
    {
        enemies = FindObjectsOfType<ZombiesAi>();
        missionCompleteScreen.SetActive(false);
        Time.timeScale = 1f;
        NextLevel = PlayerPrefs.GetInt("LevelReached", 0);
    }

    void Update()
    {
        enemies = FindObjectsOfType<ZombiesAi>();

        if (enemies.Length == 0)
        {
            missionCompleteScreen.SetActive(true);
            // A timeScale of zero stops time-scaled movement until something sets it back to 1.
            Time.timeScale = 0f;
        }
    }

    public void NextMission()
    {
        // GetInt returns 0 when SelectedLevel was never saved.
        PlayerPrefs.SetInt("SelectedLevel", PlayerPrefs.GetInt("SelectedLevel") + 1);
        Admanager.instance.ShowInterstitialAd();
        NextLevel = FindObjectOfType<LevelManager>().currentMission;
        // Progress unlocks only for a mission at or beyond LevelReached: currentMission 3 with
        // LevelReached 3 raises it to 4, but replaying mission 1 leaves it unchanged.
        if (NextLevel >= PlayerPrefs.GetInt("LevelReached"))
        {
            PlayerPrefs.SetInt("LevelReached", (PlayerPrefs.GetInt("LevelReached") + 1));
            FindObjectOfType<MenuManager>().LoadScene(2);

        }
        else
        {
            FindObjectOfType<MenuManager>().LoadScene(2);
        }
        
    }
}
