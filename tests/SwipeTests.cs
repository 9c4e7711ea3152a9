/*
 * Checks how SwipeManager turns touches into directions and how the joystick tracks a finger, in
 * scene 2. A swipe's direction lasts one frame, a tap sets StopCharacter, and diagonals are kept
 * only for upward swipes.
 */
using UnityEngine;
using Xunit;

public class SwipeTests
{
    [Fact]
    public void ASwipeHoldsItsDirectionOneFrameAndATapStops()
    {
        Game.Start(2);
        SwipeManager swipes = Game.Get<SwipeManager>("SwipeManager");
        Game.Swipe(0, 150);
        // The direction holds right after the swipe and is None a frame later; a tap leaves it
        // None but sets StopCharacter, which the next swipe clears.
        Assert.Equal(Swipe.Up, SwipeManager.swipeDirection);
        EngineHost.Frame();
        Assert.Equal(Swipe.None, SwipeManager.swipeDirection);
        EngineHost.Tap(427, 240);
        Assert.Equal(Swipe.None, SwipeManager.swipeDirection);
        Assert.True(swipes.StopCharacter);
        Game.Swipe(150, 0);
        Assert.Equal(Swipe.Right, SwipeManager.swipeDirection);
        Assert.False(swipes.StopCharacter);
    }

    [Fact]
    public void OnlyUpAndSidewaysSwipesAreDiagonal()
    {
        Game.Start(2);
        Game.Swipe(-106, 106);
        Assert.Equal(Swipe.UpLeft, SwipeManager.swipeDirection);
        Game.Swipe(106, 106);
        Assert.Equal(Swipe.UpRight, SwipeManager.swipeDirection);
        // (150, 40) is too flat for a diagonal and counts as Right, and the downward diagonal
        // (-150, -100) falls back to Left.
        Game.Swipe(150, 40);
        Assert.Equal(Swipe.Right, SwipeManager.swipeDirection);
        Game.Swipe(-150, -100);
        Assert.Equal(Swipe.Left, SwipeManager.swipeDirection);
    }

    [Fact]
    public void TheJoystickSeesAFingerUntilItLifts()
    {
        Game.Start(2);
        Joystick joystick = Game.Get<Joystick>("RightJoystick");
        Probe probe = joystick.gameObject.AddComponent<Probe>();
        probe.read = () => joystick.IsFingerDown() + " " + joystick.tapCount;
        EngineHost.Frame();
        EngineHost.Tap(427, 240);
        // The readings run untouched, touched once, then released.
        Assert.Equal(new[] { "False 0", "True 1", "False 0" }, probe.seen);
    }
}
