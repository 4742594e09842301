/*
 * Drives touch, mouse, scroll and gamepad input through Do and checks the results. It reads
 * whether the previewed block is removed, the camera and logo rotation speeds, the user zoom step
 * and the follow camera's field of view. It also checks which button the gamepad highlights on
 * each screen, using Tint to tell the highlight colour from white.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Taps and drags by touch and mouse, rotate and zoom, the gamepad.</summary>
public class ControlTests : GameTest
{
    Color Tint(string button) => scene.buttons[button].GetComponent<Image>().color;

    [Fact]
    public void ATouchIsATapBelow20PixelsAndADragBeyond()
    {
        Run();
        StartRound();
        var block = Previewed();
        // A 30-pixel touch drag counts as a drag. Speed is 15 here, against 30 for the 60-pixel
        // drags below. Lifting the finger stops the turn and leaves the block in place.
        Do("touch down " + At(block), "touch move " + At(block, 30, 0));
        Assert.Equal(15, blockManager.cameraRotation.speed);
        Do("touch up " + At(block, 30, 0));
        Assert.True(block.activeSelf);
        Assert.Equal(0, blockManager.cameraRotation.speed);

        block = Previewed();
        // A 15-pixel move stays a tap, so nothing turns and lifting the finger removes the block.
        Do("touch down " + At(block), "touch move " + At(block, 15, 0));
        Assert.Equal(0, blockManager.cameraRotation.speed);
        Do("touch up " + At(block, 15, 0));
        Assert.False(block.activeSelf);
    }

    [Fact]
    public void AMouseClickWithoutMovingRemovesTheBlockUnderIt()
    {
        Run();
        StartRound();
        var block = Previewed();
        // Even a 2-pixel move between mouse down and up keeps the block. A plain click removes it,
        // and so do a middle-click and tap2, each after a 1.1 s wait.
        Do("mouse down " + At(block), "mouse move " + At(block, 2, 0), "mouse up");
        Assert.True(block.activeSelf);
        Do("click " + At(block));
        Assert.False(block.activeSelf);

        Do("wait 1.1");
        block = Previewed();
        Do("middle-click " + At(block));
        Assert.False(block.activeSelf);
        Do("wait 1.1");
        block = Previewed();
        Do("tap2 " + At(block));
        Assert.False(block.activeSelf);
    }

    [Fact]
    public void ADragTurnsCameraAndLogoAndAVerticalDragZooms()
    {
        Run();
        StartRound();
        // A 60-pixel horizontal drag sets both camera and logo speed to 30. Half a second later
        // the camera's y angle has grown by 30 × 0.5 = 15 degrees, mod 360.
        Do("touch down 100 600", "touch move 160 600");
        Assert.Equal(30, blockManager.cameraRotation.speed);
        Assert.Equal(30, blockManager.Logo3D.GetComponent<Rotation>().speed);
        float angle = blockManager.cameraRotation.transform.localEulerAngles.y;
        Do("wait 0.5");
        Assert.Equal((angle + 15) % 360, blockManager.cameraRotation.transform.localEulerAngles.y, 0);

        // Dragging down 118 pixels in total from 600 gives zoom 0.5. Dragging back up to 590 gives
        // -0.5.
        Do("touch move 160 660", "touch move 160 718");
        Assert.Equal(0.5f, ui.zoomstufeUser);
        Do("touch move 160 656", "touch move 160 590", "touch up 160 590");
        Assert.Equal(0, blockManager.cameraRotation.speed);
        Assert.Equal(-0.5f, ui.zoomstufeUser);
        // Zoom -0.5 on a 1280×720 screen gives a field of view of 44.5. On 720×1280 it gives 64.5.
        Do("wait 0.1");
        Assert.Equal(44.5f, blockManager.followCam.fieldOfView);
        Do("screen 720 1280", "wait 0.1");
        Assert.Equal(64.5f, blockManager.followCam.fieldOfView);

        // HOME brings the user zoom back to 0 within half a second.
        Do("press HOME", "wait 0.5");
        Assert.Equal(0, ui.zoomstufeUser, 3);
    }

    [Fact]
    public void ZoomStaysWithinFifteenEitherWay()
    {
        Run();
        StartRound();
        // Forty scrolls of 60 stop at 15, and seventy scrolls of -62 stop at -15, whatever the
        // total of the steps.
        for (int i = 0; i < 40; i++) Do("scroll 0 60");
        Assert.Equal(15, ui.zoomstufeUser);
        for (int i = 0; i < 70; i++) Do("scroll 0 -62");
        Assert.Equal(-15, ui.zoomstufeUser);
    }

    [Fact]
    public void APadMovesTheHighlightPressesButtonsAndRemovesBlocksWithItsCursor()
    {
        Run();
        // Connecting a pad shows the cursor and pad icon and highlights PLAY.
        Do("pad connect", "wait 0.1");
        Assert.True(scene.gamePad.cursorImage.activeSelf);
        Assert.True(scene.gamePad.gamepadIcon.activeSelf);
        Assert.Equal(scene.gamePad.buttonHighlightColor, Tint("PLAY"));

        // Pad directions move the highlight, and south presses the highlighted button. Right then
        // south goes to index 16, and left, left, south returns to 15.
        Do("pad right");
        Assert.Equal(Color.white, Tint("PLAY"));
        Assert.Equal(scene.gamePad.buttonHighlightColor, Tint("previewRight"));
        Do("pad south");
        Assert.Equal(16, scene.navigation.blockDataIndex);
        Do("pad left", "pad left", "pad south");
        Assert.Equal(15, scene.navigation.blockDataIndex);
        Do("pad right", "pad south");
        Assert.Equal("pause", ui.navigationState);
        Assert.Same(scene.buttons["pause"], scene.gamePad.currentButtonNavigation);
        Do("pad south", "wait 1.1");
        Assert.Equal("game", ui.navigationState);

        var block = Previewed();
        Vector2 target = Camera.main.WorldToScreenPoint(block.transform.position);
        // Steers the pad cursor with half-strength stick pushes toward the block's screen point,
        // 20 ms each. It stops within 8 pixels or after 300 steps, then requires the cursor to be
        // under 20 pixels away.
        for (int step = 0; step < 300 && Vector2.Distance(target, scene.gamePad.cursorImage.transform.position) > 8; step++)
        {
            Vector2 d = target - (Vector2)scene.gamePad.cursorImage.transform.position;
            Do(string.Format(CultureInfo.InvariantCulture, "pad stick {0} {1}", System.Math.Sign(d.x) * 0.5f, System.Math.Sign(d.y) * 0.5f), "wait 0.02");
        }
        Do("pad stick 0 0");
        Assert.True(Vector2.Distance(target, scene.gamePad.cursorImage.transform.position) < 20);
        Do("pad south");
        Assert.False(block.activeSelf);

        // The right stick at (1, -1) turns the camera at -30 and zooms in a positive direction.
        Do("pad rstick 1 -1", "wait 0.1");
        Assert.Equal(-30, blockManager.cameraRotation.speed);
        Assert.True(ui.zoomstufeUser > 0);

        // Disconnecting hides the cursor and icon and clears the pause button's tint to white.
        Do("pad disconnect", "wait 0.1");
        Assert.False(scene.gamePad.cursorImage.activeSelf);
        Assert.False(scene.gamePad.gamepadIcon.activeSelf);
        Assert.Equal(Color.white, Tint("pause"));
    }

    [Fact]
    public void EachScreenHasItsOwnNeighboursAndGameOverSelectsReplay()
    {
        Run();
        // On the home screen, up from PLAY reaches sound. Left then down reaches previewLeft, and
        // two ups reach info.
        Do("pad connect", "wait 0.1", "pad up");
        Assert.Same(scene.buttons["sound"], scene.gamePad.currentButtonNavigation);
        Do("pad left", "pad down");
        Assert.Same(scene.buttons["previewLeft"], scene.gamePad.currentButtonNavigation);
        Do("pad up", "pad up");
        Assert.Same(scene.buttons["info"], scene.gamePad.currentButtonNavigation);

        // Entering play highlights pause. Left from pause reaches replay, and on return to the
        // game, right reaches joker.
        Do("press PLAY");
        Assert.Same(scene.buttons["pause"], scene.gamePad.currentButtonNavigation);
        Do("pad left");
        Assert.Same(scene.buttons["replay"], scene.gamePad.currentButtonNavigation);
        Do("pad right", "pad south", "wait 1.1", "pad right");
        Assert.Equal("game", ui.navigationState);
        Assert.Same(scene.buttons["joker"], scene.gamePad.currentButtonNavigation);

        // Game over selects replay, and right from replay reaches HOME. Going home highlights
        // PLAY, and opening info highlights close-info.
        Do("fall 1", "wait 0.1");
        Assert.Same(scene.buttons["replay"], scene.gamePad.currentButtonNavigation);
        Do("pad right");
        Assert.Same(scene.buttons["HOME"], scene.gamePad.currentButtonNavigation);
        Do("pad south");
        Assert.Equal("home", ui.navigationState);
        Assert.Same(scene.buttons["PLAY"], scene.gamePad.currentButtonNavigation);

        Do("press info");
        Assert.Same(scene.buttons["close-info"], scene.gamePad.currentButtonNavigation);
        Assert.Equal(scene.gamePad.buttonHighlightColor, Tint("close-info"));
    }
}
