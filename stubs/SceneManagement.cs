// Part of the plain stand-in for the Unity engine: scene loading.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

// Loads at once, then sceneLoaded tells whoever builds the scene.
public static class SceneManager
{
    static Scene activeScene;

    public static event Action<Scene> sceneLoaded;

    public static Scene GetActiveScene()
    {
        return activeScene;
    }

    public static void LoadScene(string sceneName)
    {
        activeScene.name = sceneName;
        if (sceneLoaded != null)
            sceneLoaded(activeScene);
    }

    public static AsyncOperation LoadSceneAsync(string sceneName)
    {
        LoadScene(sceneName);
        return new AsyncOperation { isDone = true };
    }
}
