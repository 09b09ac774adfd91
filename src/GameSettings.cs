using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the character and level configs and which of each is selected; lives through every scene.
/// </summary>
public class GameSettings : MonoBehaviour
{
    public static GameSettings instance;

    public List<PlayerConfig> playerConfigs = new List<PlayerConfig>();
    public List<LevelConfig> levelConfigs = new List<LevelConfig>();

    public int playerConfigIndex;
    public int levelConfigIndex;

    // --------------------------------
    // UNITY
    // --------------------------------
    void Awake()
    {
        instance = this;
    }

    // --------------------------------
    // PUBLIC METHODS
    // --------------------------------
    public void SetPlayerConfig(int index)
    {
        playerConfigIndex = index;
    }

    public void SetLevelConfig(int index)
    {
        levelConfigIndex = index;
    }
}
