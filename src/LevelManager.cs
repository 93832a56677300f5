/*
 * Copies the saved SelectedLevel preference into currentMission when the engine runs its Start on
 * the first frame.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public int currentMission;

    void Start()
    {
        currentMission = PlayerPrefs.GetInt("SelectedLevel");
    }
}
