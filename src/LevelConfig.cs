using UnityEngine;

/// <summary>
/// A level's config asset, chosen in the main menu.
/// </summary>
[CreateAssetMenu(fileName = "New Level Config", menuName = "Level/Config")]
public class LevelConfig : ScriptableObject
{
    public string title;
}
