/*
 * Asset holding one selectable player's title, prefab, colours, motor values and list of thoughts.
 * Once a spawned graphics object is passed to SetGFX, its Shadow, Trail and Splash children are
 * cached and returned by the three getters.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Player Config", menuName = "Player/Config")]
public class PlayerConfig : ScriptableObject
{
    public string title;
    [Header("Look and Feel")]
    public GameObject prefab;
    public Color colorLeft;
    public Color colorRight;

    [Header("Misc")]
    [SerializeField]
    protected string[] thoughts;

    /// <summary>
    /// These runtime references are not serialized and live on the shared asset, so every user of
    /// the asset sees the last object passed to SetGFX.
    /// </summary>
    GameObject instanceGfx;
    GameObject instanceShadow;
    ParticleSystem instanceTrail;
    ParticleSystem instanceSplash;

    [Header("Motor")]
    public float moveSpeed = 5f;
    public float turnRadius = 1f;

    public void SetGFX(GameObject gfx)
    {
        if (gfx == null)
            return;

        instanceGfx = gfx;
        // Each lookup needs an exact child name, and a missing child makes the chained call throw.
        instanceShadow = instanceGfx.transform.Find("Shadow").gameObject;
        instanceTrail = instanceGfx.transform.Find("Trail").gameObject.GetComponent<ParticleSystem>();
        instanceSplash = instanceGfx.transform.Find("Splash").gameObject.GetComponent<ParticleSystem>();
    }

    public ParticleSystem Trail()
    {
        return instanceTrail;
    }

    public GameObject Shadow()
    {
        return instanceShadow;
    }

    public ParticleSystem Splash()
    {
        return instanceSplash;
    }

    public string RandomThought()
    {
        // Integer Random.Range excludes its upper bound, so thoughts must hold at least one entry.
        return thoughts[Random.Range(0, thoughts.Length)];
    }
}
