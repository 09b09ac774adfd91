/*
 * Counts the run's score and gems in fields and keeps the best score and all-run gem total in
 * PlayerPrefs; each add updates both, then raises ScoreChangedEvent with the run's values.
 */
using System;
using UnityEngine;

/// <summary>
/// Counts the run's score and gems; stores the best score and the gem total of all runs.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public static ScoreManager instance;

    public static event Action<int, int> ScoreChangedEvent;

    int score;
    int gems;

    public int MaxScore
    {
        get { return PlayerPrefs.GetInt("MaxScore"); }
    }

    public int TotalGems
    {
        get { return PlayerPrefs.GetInt("TotalGems"); }
    }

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
    public void AddScore(int points)
    {
        score += points;

        // A missing key reads as 0, so the first positive score is stored; a score of 45 over a
        // stored 40 replaces it.
        if (score > MaxScore)
            PlayerPrefs.SetInt("MaxScore", score);

        RaiseScoreChanged();
    }

    public void AddGems(int count)
    {
        gems += count;
        // Adds to the stored total, not to the run count: a stored 10 plus 3 becomes 13.
        PlayerPrefs.SetInt("TotalGems", TotalGems + count);

        RaiseScoreChanged();
    }

    void RaiseScoreChanged()
    {
        if (ScoreChangedEvent != null)
            ScoreChangedEvent(score, gems);
    }
}
