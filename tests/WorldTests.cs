/*
 * Checks scene behaviour that runs from triggers, from key taps or on its own each frame: culling,
 * detaching from a parent, a locked-door hint, stair rotation, a campfire toggle, a day-night
 * switch and a moving platform. Trigger messages are sent directly with a found collider. Timed
 * effects are stepped through a fixed number of frames and then compared with the component's own
 * target values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 7, 8, 9, 15, 17, 18 and 24: triggers and things that run by themselves.</summary>
public class WorldTests : SceneTest
{
    [Fact]
    public void AnimalShowsOnlyWhilePlayerOrTruckIsInside()
    {
        EngineLoop.Frame();
        GameObject cull = GameObject.Find("AnimalCullTrigger");
        var mesh = Find<SkinnedMeshRenderer>("Dino");
        // The mesh is hidden after the first frame; either the player or the truck entering shows
        // it, and leaving hides it again.
        Assert.False(mesh.enabled);

        foreach (string who in new[] { "Player", "Truck" })
        {
            cull.SendMessage("OnTriggerEnter", Find<Collider>(who));
            Assert.True(mesh.enabled);
            cull.SendMessage("OnTriggerExit", Find<Collider>(who));
            Assert.False(mesh.enabled);
        }
    }

    [Fact]
    public void DetachKeepsTheWorldPosition()
    {
        Transform paddle = GameObject.Find("Paddle").transform;
        // The position is read before any frame runs, so the check fails unless detaching on the
        // first frame keeps the exact world position.
        Vector3 before = paddle.position;
        EngineLoop.Frame();

        Assert.Null(paddle.parent);
        Assert.Equal(before, paddle.position);
    }

    [Fact]
    public void LockedDoorHintOnlyInsideItsTrigger()
    {
        EngineLoop.Frame();
        GameObject locked = GameObject.Find("LockedDoor");
        Collider player = Find<Collider>("Player");
        var sound = Find<AudioSource>("DoorLockedSound");

        // Tapping E outside the trigger plays no sound and leaves the message empty.
        EngineLoop.Tap(KeyCode.E);
        Assert.False(sound.isPlaying);
        Assert.Equal("", Text("MsgText"));

        locked.SendMessage("OnTriggerEnter", player);
        Assert.Equal("按下摄取开门", Text("MsgText"));
        EngineLoop.Tap(KeyCode.E);
        Assert.True(sound.isPlaying);
        // Inside the trigger, E replaces the prompt with the locked message and plays the locked
        // sound; leaving the trigger clears the text.
        Assert.Equal("门锁住了，需要钥匙才能打开。", Text("MsgText"));

        locked.SendMessage("OnTriggerExit", player);
        Assert.Equal("", Text("MsgText"));
    }

    [Fact]
    public void StairTakesSetrotRotationEveryFrame()
    {
        var stair = Object.FindObjectOfType<SetDefaultRotation>();
        // A 10 degree turn set between frames must be overwritten by the setrot rotation within
        // one frame.
        stair.Stair.transform.rotation = Quaternion.Euler(0, 10, 0);
        EngineLoop.Frame();

        Assert.Equal(stair.setrot.transform.rotation, stair.Stair.transform.rotation);
    }

    [Fact]
    public void CampfireGoesOutAndComesBack()
    {
        var fire = Object.FindObjectOfType<SimpleCampfire>();
        // The first Interaction puts the fire out, so the light, the audio and the second particle
        // system must all be off; a second call turns all three back on.
        fire.Interaction();
        Assert.False(fire.FireLight.enabled || fire.FireAudioSource.enabled || fire.FireParticles[1].isPlaying);

        fire.Interaction();
        Assert.True(fire.FireLight.enabled && fire.FireAudioSource.enabled && fire.FireParticles[1].isPlaying);
    }

    [Fact]
    public void F1EasesToNightAndBack()
    {
        var sky = Object.FindObjectOfType<SimpleDayNight>();
        EngineLoop.Tap(KeyCode.F1);
        // Sixty frames must be enough for the easing to finish; values are compared to three
        // decimal places, and the fog colour only by its blue channel.
        Frames(60);
        Assert.Same(sky.NightSkybox, RenderSettings.skybox);
        Assert.Equal(sky.NightIntensity, sky.SceneLight.intensity, 3);
        Assert.Equal(sky.NightFogDensity, RenderSettings.fogDensity, 3);
        Assert.Equal(sky.NightFogColor.b, RenderSettings.fogColor.b, 3);
        Assert.Equal(sky.NightReflectionIntensity, RenderSettings.reflectionIntensity, 3);

        EngineLoop.Tap(KeyCode.F1);
        Frames(60);
        Assert.Same(sky.DaySkybox, RenderSettings.skybox);
        Assert.Equal(sky.DayIntensity, sky.SceneLight.intensity, 3);
        Assert.Equal(sky.DayFogColor.b, RenderSettings.fogColor.b, 3);
    }

    [Fact]
    public void PlatformEasesToTheEndAndBack()
    {
        var mover = Object.FindObjectOfType<MovePointToPoint>();
        var heights = new List<float>();
        for (int i = 0; i < 60; i++)
        {
            EngineLoop.Frame();
            heights.Add(mover.Platform.localPosition.y);
        }
        // The first frame above 4.9 marks the end point; it must not be frame zero, and a later
        // height below 0.1 shows that the platform came back.
        int top = heights.FindIndex(y => y > 4.9f);

        Assert.True(top > 0);
        Assert.Contains(heights.Skip(top), y => y < 0.1f);
    }
}
