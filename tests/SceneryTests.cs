/*
 * Checks the scenery scripts: after two Updates the riser stands 0.2 higher and the turner is
 * rotated 4 degrees, and the sphere's body stays kinematic after a Ground hit and is released only
 * by a Pls hit.
 */
using NUnit.Framework;
using UnityEngine;

public class SceneryTests : EngineTest
{
    [Test]
    public void SceneryRisesAndTurnsEachFrame()
    {
        GameObject rising = new GameObject("Rising");
        rising.AddComponent<GOUP>();
        GameObject turning = new GameObject("Turning");
        turning.AddComponent<Rotate>();
        rising.SendMessage("Update");
        rising.SendMessage("Update");
        turning.SendMessage("Update");
        turning.SendMessage("Update");
        Assert.AreEqual(0.2f, rising.transform.position.y, 1e-4);
        Assert.AreEqual(4, turning.transform.eulerAngles.y);
    }

    [Test]
    public void SphereIsHeldUntilPlsTouchesIt()
    {
        GameObject sphere = new GameObject("Sphere");
        Rigidbody rig = sphere.AddComponent<Rigidbody>();
        sphere.AddComponent<SpahreSc>();
        sphere.SendMessage("Start");
        sphere.SendMessage("OnTriggerEnter", Hit("Ground"));
        sphere.SendMessage("Update");
        // The Update after each hit lets a change made in either method show before the check.
        Assert.IsTrue(rig.isKinematic);
        sphere.SendMessage("OnTriggerEnter", Hit("Pls"));
        sphere.SendMessage("Update");
        Assert.IsFalse(rig.isKinematic);
    }
}
