/*
 * Switches scenes in three ways: an asynchronous load behind an optional loading screen, an
 * immediate reload of the active scene, and quitting the application.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public GameObject loadingScreen;

    // --------------------------------
    // PUBLIC METHODS
    // --------------------------------
    public void LoadScene(string sceneName)
    {
        StartCoroutine(LoadSceneRoutine(sceneName));
    }

    public void ReloadScene()
    {
        // Reloads synchronously by the active scene's name and bypasses the loading screen.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Quit()
    {
        Application.Quit();
    }

    // --------------------------------
    // COROUTINES
    // --------------------------------
    IEnumerator LoadSceneRoutine(string sceneName)
    {
        // Loading starts whether or not a screen is assigned, and the loop only keeps the
        // coroutine alive until the load finishes.
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);

        if (loadingScreen != null)
        {
            loadingScreen.SetActive(true);

            while (!operation.isDone)
                yield return null;
        }
    }
}
