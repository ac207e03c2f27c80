/*
 * Plays whole seconds of contact words through Scene and checks which face object is showing,
 * whether player control stays on and which level Application.requestedLevel names. Each test
 * starts from a new Scene, whose constructor clears any pending level.
 */
using UnityEngine;
using Xunit;

// Time.deltaTime and the requested level are the engine's, shared by every scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    [Theory]
    [InlineData("okFace")]
    [InlineData("okFace", "leftok", "rightok")]
    [InlineData("leftOKFace", "leftok")]
    [InlineData("rightOKFace", "rightok")]
    [InlineData("leftPanicFace", "leftok", "leftpanic")]
    [InlineData("rightPanicFace", "rightok", "rightpanic")]
    [InlineData("panicFace", "leftpanic", "rightpanic")]
    [InlineData("painFace", "hit", "leftpanic", "rightpanic")]
    public void OneSecondOfContactsShowsTheFaceOfHighestPriority(string face, params string[] words)
    {
        var scene = new Scene();
        scene.PlaySecond(words);
        Assert.Equal(face, scene.ShowingFaces());
    }

    [Fact]
    public void FaceIsChosenOncePerIntervalAndPainStandsForOne()
    {
        var scene = new Scene();
        // The constructor already ran Start before this rate was set, so Start is run again after
        // the change.
        scene.faceController.faceIntervalRate = 2;
        scene.faceController.Start();
        // With a rate of 2 the test expects the hit of second 1 to show only after second 2, and
        // okFace again by the end of second 4.
        scene.PlaySecond("hit");
        Assert.Equal("okFace", scene.ShowingFaces());
        scene.PlaySecond();
        Assert.Equal("painFace", scene.ShowingFaces());
        scene.PlaySecond();
        scene.PlaySecond();
        Assert.Equal("okFace", scene.ShowingFaces());
    }

    [Theory]
    [InlineData("leftok", "leftOKFace")]
    [InlineData("rightok", "rightOKFace")]
    [InlineData("leftpanic", "leftPanicFace")]
    [InlineData("rightpanic", "rightPanicFace")]
    // The face check comes in the last frame, which has no physics step.
    public void SensorReportsOnlyTrackContactOfTheLastSecond(string word, string face)
    {
        var scene = new Scene();
        // The ":Wall" suffix replaces the default "Track" tag, and the test expects that contact
        // to be ignored.
        scene.PlaySecond(word + ":Wall");
        Assert.Equal("okFace", scene.ShowingFaces());
        scene.PlaySecond(word);
        Assert.Equal(face, scene.ShowingFaces());
        scene.PlaySecond();
        Assert.Equal("okFace", scene.ShowingFaces());
    }

    [Fact]
    public void PlayerAtFinishShowsFinishFaceTakesControlAndReloadsAspenAfterFiveSeconds()
    {
        var scene = new Scene();
        // "finish" enters in frame 0 with the default "Player" tag, and the hit in that same
        // second is expected not to show painFace.
        scene.PlaySecond("finish", "hit");
        Assert.Equal("finishFace", scene.ShowingFaces());
        Assert.False(scene.playerControl.controllable);
        // Seconds 2 to 5 must neither change the face nor request a level, and the sixth second
        // requests "Aspen".
        for (int second = 2; second <= 5; second++)
        {
            scene.PlaySecond("hit", "leftpanic");
            Assert.Equal("finishFace", scene.ShowingFaces());
            Assert.Null(Application.requestedLevel);
        }
        scene.PlaySecond();
        Assert.Equal("Aspen", Application.requestedLevel);
    }

    [Fact]
    public void FinishLineIgnoresAnythingButThePlayer()
    {
        var scene = new Scene();
        // The "Untagged" suffix replaces "Player", so over six seconds nothing should change.
        for (int second = 1; second <= 6; second++)
            scene.PlaySecond("finish:Untagged");
        Assert.Equal("okFace", scene.ShowingFaces());
        Assert.True(scene.playerControl.controllable);
        Assert.Null(Application.requestedLevel);
    }
}
