/*
 * Launch makes the settings that last through every scene and loads the menu. Each scene load
 * rebuilds that scene's objects in OnSceneLoaded. Main then delivers stdin lines of the form
 * "object method [argument]" by SendMessage and prints labels and visible panels after each line
 * that reached an object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds each scene's objects and sends them button presses from stdin.
/// </summary>
public class Program
{
    /// <summary>
    /// Holds only the current scene's objects, in build order, which is also the order of Start
    /// calls and printed lines.
    /// </summary>
    static readonly List<GameObject> objects = new List<GameObject>();
    static bool quit;

    /// <summary>
    /// Runs before the first use of Program, so the scene hook is set before Launch loads "Menu";
    /// without it that load would build nothing.
    /// </summary>
    static Program()
    {
        Application.quitting += () => quit = true;
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    static void Main()
    {
        Launch();
        Print();

        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank or one-word line is skipped, and words after the third are ignored.
            GameObject target = words.Length > 1 ? Find(words[0]) : null;
            if (target == null)
                Console.WriteLine("Skipped, no such object: " + line);
            else
                target.SendMessage(words[1], words.Length > 2 ? words[2] : null);

            if (quit)
                Console.WriteLine("Quit");
            else if (target != null)
                Print();
        }
    }

    // Makes the settings that live through every scene, then loads "Menu".
    public static void Launch()
    {
        // Left out of objects, so scene loads neither disable nor drop it and Print skips it.
        GameSettings settings = new GameObject("Settings").AddComponent<GameSettings>();
        for (int i = 1; i <= 3; i++)
        {
            PlayerConfig player = ScriptableObject.CreateInstance<PlayerConfig>();
            player.title = "Player " + i;
            // Gives speeds 4, 8 and 12 and radii 1, 2 and 3.
            player.moveSpeed = 4 * i;
            player.turnRadius = i;
            settings.playerConfigs.Add(player);
            LevelConfig level = ScriptableObject.CreateInstance<LevelConfig>();
            level.title = "Level " + i;
            settings.levelConfigs.Add(level);
        }
        // This load runs at once, so the menu exists before Launch returns.
        SceneManager.LoadScene("Menu");
    }

    public static GameObject Find(string name)
    {
        // Returns null if the current scene has no such object; with duplicate names, the first
        // one built wins.
        return objects.Find(o => o.name == name);
    }

    // Disables and drops the objects of the scene left, then builds and starts the loaded one's.
    static void OnSceneLoaded(Scene scene)
    {
        foreach (GameObject o in objects)
            o.SendMessage("OnDisable");
        objects.Clear();

        // AddComponent runs Awake and OnEnable before the fields below are set; only Start, sent
        // last, sees them wired.
        Add("Score").AddComponent<ScoreManager>();
        Add("Loader").AddComponent<SceneLoader>().loadingScreen = Panel("LoadingScreen");
        // Any other scene name builds the game scene.
        if (scene.name == "Menu")
        {
            MainMenuManager menu = Add("Menu").AddComponent<MainMenuManager>();
            menu.txt_Score = Label("BestScore");
            menu.txt_Gems = Label("GemTotal");
            menu.playerTitle = Label("PlayerTitle");
            menu.playerDescription = Label("PlayerDescription");
            menu.levelTitle = Label("LevelTitle");
        }
        else
        {
            Add("Game").AddComponent<GameManager>();
            UIManager hud = Add("HUD").AddComponent<UIManager>();
            hud.txt_Score = Label("ScoreText");
            hud.txt_Gems = Label("GemsText");
            hud.panel_GameRunning = Panel("RunningPanel");
            hud.panel_GamePaused = Panel("PausedPanel");
            hud.panel_GameEnd = Panel("EndPanel");
        }

        foreach (GameObject o in objects)
            o.SendMessage("Start");
    }

    static GameObject Add(string name)
    {
        GameObject o = new GameObject(name);
        objects.Add(o);
        return o;
    }

    static Text Label(string name)
    {
        return Add(name).AddComponent<Text>();
    }

    // Panels and screens start hidden.
    static GameObject Panel(string name)
    {
        GameObject panel = Add(name);
        panel.SetActive(false);
        return panel;
    }

    /// <summary>
    /// A label prints its text, which is empty when unset. A panel prints only while it is active,
    /// and manager objects are skipped.
    /// </summary>
    static void Print()
    {
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        foreach (GameObject o in objects)
            if (o.GetComponent<Text>() != null)
                Console.WriteLine("  " + o.name + ": " + o.GetComponent<Text>().text);
            else if (o.activeSelf && o.GetComponent<MonoBehaviour>() == null)
                Console.WriteLine("  showing " + o.name);
    }
}
