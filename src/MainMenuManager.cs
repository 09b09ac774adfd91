/*
 * Drives a menu screen. On start it shows the best score and gem total from ScoreManager, then the
 * titles of the player and level configs currently chosen in GameSettings. Four public methods
 * step the chosen player or level index backwards or forwards with wraparound, store it through
 * GameSettings, and then refresh the matching labels. Every Text reference is optional and is
 * skipped when unassigned.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenuManager : MonoBehaviour
{
    public Text txt_Score;
    public Text txt_Gems;

    public Text playerTitle;
    public Text playerDescription;

    public Text levelTitle;
    public Text levelDescription;

    /// <summary>
    /// These copies are taken once in Start and are not refreshed afterwards.
    /// </summary>
    int score;
    int gems;

    // --------------------------------
    // UNITY
    // --------------------------------
    void Start()
    {
        score = ScoreManager.instance.MaxScore;
        gems = ScoreManager.instance.TotalGems;

        // Concatenating with an empty string turns the int into its text, and each label is
        // written only when it is assigned.
        if (txt_Score != null)
            txt_Score.text = "" + score;

        if (txt_Gems != null)
            txt_Gems.text = "" + gems;

        UpdatePlayerTitle();
        UpdateLevelTitle();
    }

	// --------------------------------
	// PLAYER METHODS
	// --------------------------------
	public void SelectPrevPlayer()
    {
        int index = GameSettings.instance.playerConfigIndex;
        int total = GameSettings.instance.playerConfigs.Count;

        // Steps back one and wraps from the first entry to the last: with 3 configs, index 0 gives
        // 2 and index 2 gives 1.
        int prevIndex = (index > 0) ? index - 1 : total - 1;
        GameSettings.instance.SetPlayerConfig(prevIndex);

        // Reads the index back from GameSettings, so the labels show whatever SetPlayerConfig
        // actually stored.
        UpdatePlayerTitle();
    }

    public void SelectNextPlayer()
    {
        int index = GameSettings.instance.playerConfigIndex;
        int total = GameSettings.instance.playerConfigs.Count;

        // Steps forward and wraps past the end: with 3 configs, index 2 gives 0 and index 0 gives
        // 1.
        int nextIndex = (index < total - 1) ? index + 1 : 0;
        GameSettings.instance.SetPlayerConfig(nextIndex);

        UpdatePlayerTitle();
    }

    void UpdatePlayerTitle()
    {
        // The stored index must lie inside playerConfigs, or this lookup throws.
        PlayerConfig config = GameSettings.instance.playerConfigs[GameSettings.instance.playerConfigIndex];

        if (playerTitle != null)
            playerTitle.text = config.title;

        if (playerDescription != null)
            playerDescription.text = "Speed: " + config.moveSpeed + "  Radius: " + config.turnRadius;
    }

	// --------------------------------
	// LEVEL METHODS
	// --------------------------------
	public void SelectPrevLevel()
    {
        int index = GameSettings.instance.levelConfigIndex;
        int total = GameSettings.instance.levelConfigs.Count;

        // Uses the same wraparound as the player selection, applied to levelConfigs.
        int prevIndex = (index > 0) ? index - 1 : total - 1;
        GameSettings.instance.SetLevelConfig(prevIndex);

        UpdateLevelTitle();
    }

    public void SelectNextLevel()
    {
        int index = GameSettings.instance.levelConfigIndex;
        int total = GameSettings.instance.levelConfigs.Count;

        int nextIndex = (index < total - 1) ? index + 1 : 0;
        GameSettings.instance.SetLevelConfig(nextIndex);

        UpdateLevelTitle();
    }

    void UpdateLevelTitle()
    {
        // Unlike the player labels, the config lookup is skipped entirely when no title label is
        // set.
        if (levelTitle == null)
            return;

        LevelConfig config = GameSettings.instance.levelConfigs[GameSettings.instance.levelConfigIndex];
        levelTitle.text = config.title;
    }
}
