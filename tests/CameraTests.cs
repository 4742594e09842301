/*
 * Checks the camera rig's flights and drag turning. Input goes through Do, and the test reads the
 * rig's parent and POV distance, the Click action's enabled flag, object angles, the camera
 * rotation speed and the clink volumes printed to the log.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

/// <summary>The camera rig's flights, and objects turned by a mouse drag.</summary>
public class CameraTests : GameTest
{
    [Fact]
    public void ADoubleClickFliesTheRigInBackFliesItOutAndThenBounces()
    {
        Run();
        Transform rig = scene.cameraRig.transform, mount = rig.parent, pov = rig.Find("Orbit Center").Find("POV");
        var click = scene.pointClick.GetComponent<PlayerInput>().currentActionMap.FindAction("Click");
        // A double-click on flyToMe turns the Click action off for the flight. After 1.1 s the rig
        // sits at flyToMe's origin as its child, with the POV 6 units out, and clicks work again.
        Do("double-click " + At(scene.flyToMe));
        Assert.False(click.enabled);
        Do("wait 1.1");
        Assert.True(click.enabled);
        Assert.Same(scene.flyToMe.transform, rig.parent);
        Assert.Equal(Vector3.zero, rig.localPosition);
        Assert.Equal(6, pov.localPosition.z, 3);

        // "back" flies the rig out. Within 0.7 s it is again a child of its first parent, with the
        // POV at 15.
        Do("back");
        Assert.False(click.enabled);
        Do("wait 0.7");
        Assert.Same(mount, rig.parent);
        Assert.Equal(15, pov.localPosition.z, 3);

        // A second "back" makes the POV overshoot past 15.5 at 0.2 s. It settles at 15 by 0.5 s,
        // and only then are clicks enabled.
        Do("back", "wait 0.2");
        Assert.Same(mount, rig.parent);
        Assert.True(pov.localPosition.z > 15.5f);
        Do("wait 0.3");
        Assert.Equal(15, pov.localPosition.z, 3);
        Assert.True(click.enabled);
    }

    [Fact]
    public void ADragTurnsSpinMeAboutYRevMeAboutXWithClinksAndElsewhereTheCamera()
    {
        Run();
        StartRound();
        // A 40-pixel drag right across spinMe sets the speed to 10. After release spinMe stands at
        // 320 degrees about y, which is -40 wrapped into 0–360.
        Do("mouse down " + At(scene.spinMe), "mouse move " + At(scene.spinMe, 40, 0));
        Assert.Equal(10, blockManager.cameraRotation.speed);
        Do("mouse up");
        Assert.Equal(320, scene.spinMe.transform.localEulerAngles.y, 1);

        Do("mouse down " + At(scene.revMe), "mouse move " + At(scene.revMe, 0, 40), "wait 0.1",
           "mouse move " + At(scene.revMe, 0, 60), "wait 0.1", "mouse up");
        Assert.Equal(300, scene.revMe.transform.localEulerAngles.x, 1);
        // The revMe drag prints three clinks, and the second is louder than the third.
        var volumes = Regex.Matches(log.ToString(), @"clink at volume ([\d.]+)").Select(m => float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToList();
        Assert.Equal(3, volumes.Count);
        Assert.True(volumes[1] > volumes[2]);

        // A 60-pixel drag away from the spinning objects sets the camera speed to 30, and
        // releasing it brings the speed back to 0.
        Do("mouse down 20 700", "mouse move 80 700");
        Assert.Equal(30, blockManager.cameraRotation.speed);
        Do("mouse up");
        Assert.Equal(0, blockManager.cameraRotation.speed);
    }
}
