/*
 * Checks the pause controls: pausing stops time and shows the menu, resuming undoes both, restart
 * sets time back to 1 and asks for Map, and Mneu asks for Menu, which the stub scene manager only
 * records.
 */
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseTests : EngineTest
{
    [Test]
    public void PauseStopsTimeAndItsMenuResumesOrLeaves()
    {
        Pause pause = new GameObject("Pause").AddComponent<Pause>();
        pause.Menu = new GameObject("PauseMenu");
        pause.Menu.SetActive(false);
        pause.Pauses();
        Assert.AreEqual(0, Time.timeScale);
        Assert.IsTrue(pause.Menu.activeSelf);
        pause.resume();
        Assert.AreEqual(1, Time.timeScale);
        Assert.IsFalse(pause.Menu.activeSelf);
        pause.Pauses();
        pause.restart();
        Assert.AreEqual(1, Time.timeScale);
        Assert.AreEqual("Map", SceneManager.loadedScene);
        pause.Mneu();
        Assert.AreEqual("Menu", SceneManager.loadedScene);
    }
}
