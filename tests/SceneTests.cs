/*
 * Drives a Scene through PlayerLoop frames and checks animal spawning and counting, shooting, boat
 * movement and bobbing, bounds and fish, and blinking UI. xUnit builds a new SceneTests for each
 * test, so the field initializers make a fresh Scene whose constructor clears the previous test's
 * objects. xUnit runs the tests of one class one after another, which the static scene list needs.
 * gm must follow scene, since GM.Instance is set only when Scene adds GM. Time and
 * BoatController.nextZpos carry over between tests.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    Scene scene = new Scene();
    GM gm = GM.Instance;

    static void Run(int frames)
    {
        for (int frame = 0; frame < frames; frame++) PlayerLoop.Frame();
    }

    [Fact]
    public void AnimalsSpawnInRangeRunAndAreCountedOffFarBehind()
    {
        // No animal exists by frame 40, but one does by frame 60.
        Run(40);
        Assert.Null(Object.FindObjectOfType<AnimalController>());
        Run(20);
        Transform animal = Object.FindObjectOfType<AnimalController>().transform;
        Run(10);
        Assert.Equal(2, gm.animalCounter);
        // Below the spawner's x of 90.
        Assert.True(animal.position.x < 90);
        Run(800);
        Assert.Equal(0, gm.animalCounter);
        Assert.Null(Object.FindObjectOfType<AnimalController>());
    }

    [Fact]
    public void ShotKillsItsTargetAndSendsNearAnimalsRunning()
    {
        Run(60);
        AnimalController target = Object.FindObjectOfType<AnimalController>();
        Animation anim = target.GetComponent<Animation>();
        // A miss still raises Weapon.OnShoot; the animal is idle at frame 60 and runs after a miss
        // at frame 160.
        scene.weapon.Shoot(null);
        Assert.True(anim.IsPlaying("idle"));
        Run(100);
        scene.weapon.Shoot(null);
        Assert.True(anim.IsPlaying("run"));
        scene.weapon.Shoot(target);
        // After the kill, a further miss must leave death playing.
        scene.weapon.Shoot(null);
        Assert.True(anim.IsPlaying("death"));
        Assert.Equal(1, gm.animalCounter);
        Assert.Equal(30, gm.tempMoney);
        Assert.Equal(1, gm.killedAnimals["Deer"]);
        Run(1000);
        Assert.Equal(0, gm.animalCounter);
    }

    [Fact]
    public void BoatMovesAtCommonSpeedAndEasesTowardNextZpos()
    {
        BoatController.nextZpos = 2;
        Run(1);
        // 0.2 is GM.CommonSpeed 10 times the stub's deltaTime 0.02; the 4 is the number of decimal
        // places compared.
        Assert.Equal(0.2f, scene.boat.transform.position.x, 4);
        Assert.Equal(0.04f, scene.boat.transform.position.z, 4);
        Run(300);
        // After 301 frames z sits just short of the target 2.
        Assert.InRange(scene.boat.transform.position.z, 1.9f, 1.91f);
    }

    [Fact]
    public void BoatBobsWithinAltitudeOfItsStartHeight()
    {
        float low = 1, high = 1;
        for (int frame = 0; frame < 1000; frame++)
        {
            Run(1);
            float y = scene.boat.transform.position.y;
            // The start height of 1 from Scene, plus or minus 0.302.
            Assert.InRange(y, 0.698f, 1.302f);
            low = System.Math.Min(low, y);
            high = System.Math.Max(high, y);
        }
        // Makes sure the boat moved at all and didn't just stay inside the range.
        Assert.True(high - low > 0.05f);
    }

    [Fact]
    public void BoundsFollowThePlayersXAndSendFishUnderWater()
    {
        Run(50);
        Assert.Equal(9.8f, scene.bounds.transform.position.x, 3);
        Assert.Equal(0, scene.bounds.transform.position.y);
        // Stands in for a physics trigger; the fish drops by depth 2 from 0, and the tagged
        // collider object must leave the scene.
        scene.bounds.SendMessage("OnTriggerEnter", scene.fishCollider);
        Assert.Equal(-2, scene.fish.transform.position.y);
        Assert.Null(GameObject.FindGameObjectWithTag("Fish"));
    }

    [Fact]
    public void BlinkUITogglesWhileBlinkingAndShowsAllWhenStopped()
    {
        scene.blink.IsBlinking = true;
        // The graphic is checked at frames 1, 30 and 60, then 30 frames after blinking stops.
        Run(1);
        Assert.False(scene.graphic.enabled);
        Run(29);
        Assert.True(scene.graphic.enabled);
        Run(30);
        Assert.False(scene.graphic.enabled);
        scene.blink.IsBlinking = false;
        Run(30);
        Assert.True(scene.graphic.enabled);
    }
}
