/*
 * Checks that, with E held, an Update of each object and a click on the level write the three
 * expected PNG files.
 */
using System.IO;
using NUnit.Framework;
using UnityEngine;

public class ScreenshotTests : EngineTest
{
    [Test]
    public void KeyEAndClickSaveScreenshots()
    {
        string before = Directory.GetCurrentDirectory();
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The stub writes each file by relative name, so a temporary folder as working directory
        // keeps them out of the project, and the folder is deleted afterwards.
        Directory.SetCurrentDirectory(folder);
        GameObject background = new GameObject("Background");
        background.AddComponent<Screenshot>();
        GameObject level = new GameObject("Level");
        level.AddComponent<screensh>();
        Input.heldKeys.Add(KeyCode.E);
        background.SendMessage("Update");
        level.SendMessage("Update");
        level.SendMessage("OnMouseDown");
        Assert.IsTrue(File.Exists("background.png"));
        Assert.IsTrue(File.Exists("someLevel1.png"));
        Assert.IsTrue(File.Exists("someLevel.png"));
        Directory.SetCurrentDirectory(before);
        Directory.Delete(folder, true);
    }
}
