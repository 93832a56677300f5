// The game's start: plays the engine's part.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.MonoBehaviour;

int scene = 0;
bool quit = false;
Application.quitting = () => quit = true;
// A load that Frame completes clears all objects and then calls Build with the new index.
SceneManager.sceneLoaded = Build;
Build(0);
// The first pass has an empty line, which matches no command, so the scene gets frames before any
// input; end of input or a quit stops the loop.
for (string line = ""; !quit && line != null; line = Console.ReadLine())
{
    var menu = FindObjectOfType<MenuManager>();
    var words = line.Split(' ');
    int n = 0;
    // For example "select 4" becomes "select N" with n set to 4; any other line is matched whole.
    switch (words.Length == 2 && int.TryParse(words[1], out n) ? words[0] + " N" : line)
    {
        case "select N": FindObjectOfType<MainManager>()?.LevelSelection(n); break;
        case "load N": menu.LoadScene(n); break;
        case "pause": menu.Pause(); break;
        case "next": FindObjectOfType<GameManager>()?.NextMission(); break;
        case "exit": menu.Exit(); break;
        case "kill": Destroy(FindObjectOfType<ZombiesAi>()); break;
    }
    for (int i = 0; i < 3 && !quit; i++)
    {
        Frame();
        // Fetched again because a load finishing inside Frame replaces every object.
        menu = FindObjectOfType<MenuManager>();
        Console.WriteLine($"scene {scene} load {menu.loadScreen.activeInHierarchy} {menu.loadBar.fillAmount}"
            + $" pause {menu.pauseMenu.activeInHierarchy} complete {FindObjectOfType<GameManager>()?.missionCompleteScreen.activeInHierarchy.ToString() ?? "-"}"
            + $" zombies {FindObjectsOfType<ZombiesAi>().Length} time {Time.timeScale}"
            + $" SelectedLevel {PlayerPrefs.GetInt("SelectedLevel")} LevelReached {PlayerPrefs.GetInt("LevelReached")}");
    }
}

void Build(int index)
{
    scene = index;
    var menu = new MenuManager { loadScreen = new GameObject(), loadBar = new Image(), pauseMenu = new GameObject() };
    menu.pauseMenu.SetActive(false);
    // Scenes other than 2 get a MainManager sharing the menu's load screen and bar; scene 2 gets
    // the mission objects and three zombies.
    if (index != 2) { new MainManager { loadScreen = menu.loadScreen, loadBar = menu.loadBar }; return; }
    new GameManager { missionCompleteScreen = new GameObject() };
    new LevelManager();
    for (int i = 0; i < 3; i++) new ZombiesAi();
}
