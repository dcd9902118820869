using NUnit.Framework;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

// Sets the engine back to a new game before each test.
public class EngineTest
{
    /// <summary>
    /// Engine state is static and shared by all tests, so each test starts from these values.
    /// </summary>
    [SetUp]
    public void ResetEngine()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.loadedScene = null;
        Input.heldKeys.Clear();
        Input.touches.Clear();
        Time.timeScale = 1;
        Advertisement.isInitialized = false;
    }

    protected static Collider Hit(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<Collider>();
    }
}
