/*
 * Exercises the game's rules in two ways: through FeatureTests' Run scripts of clicks, key
 * presses, axis input and frame steps, with Find to inspect the scene, or by building the GM, UI
 * and animation objects directly and stepping them by hand. xUnit builds a new instance for each
 * test, so the constructor calls Example.Start before every test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static FeatureTests;

/// <summary>The rules and branches that the features rest on.</summary>
public class RuleTests
{
    public RuleTests()
    {
        Example.Start();
    }

    [Fact]
    public void MenuHistoryGivesTheOldestWayWhenFullSoBackReversesTheLatest()
    {
        Run("frames 1");
        // Four clicks at 960,820 and then two at 1240,540 fill the menu history; the asserts
        // expect Basement at y -15, and Back moves it to -30, undoing only the latest move.
        for (int i = 0; i < 4; i++) Run("click 960 820; frames 30");
        Run("click 1240 540; frames 30; click 1240 540; frames 60");
        Assert.Equal(-15f, Find("Basement").transform.position.y, 0);
        Run("press Back; frames 60");
        Assert.Equal(-30f, Find("Basement").transform.position.y, 0);
    }

    [Fact]
    public void RequiredScorePassesOnlyAboveATargetMovesBackAndShowsTheBestPastTheLast()
    {
        var score = new GameScoreGM();
        var ui = new RequiredScoreUI { RequiredScoreText = new GameObject("Text").AddComponent<Text>(), RequiredScoreImage = new GameObject("Image").AddComponent<Image>() };
        var sprite = new Sprite();
        var required = new RequiredScoreGM
        {
            RequiredScores = new[] { new RequiredScore { score = 2, imageScore = sprite }, new RequiredScore { score = 4, imageScore = sprite } }
        };
        required.Start(score, ui);
        // One step calls SetScore, then required.Move twice, then ui.Move, so the UI reflects the
        // new score.
        void Move(float value)
        {
            score.SetScore(value);
            required.Move();
            required.Move();
            ui.Move();
        }
        Move(2);
        Assert.Equal("2", ui.RequiredScoreText.text);
        // With targets 2 and 4, a score of 2 leaves "2" because it is not above it; 5 passes both,
        // and 4.5 still shows the best, "5", with no image; 3 drops back to target 4 and its
        // sprite.
        Move(5);
        Move(4.5f);
        Assert.Equal("5", ui.RequiredScoreText.text);
        Assert.False(ui.RequiredScoreImage.enabled);
        Move(3);
        Assert.Equal("4", ui.RequiredScoreText.text);
        Assert.True(ui.RequiredScoreImage.enabled);
        Assert.Same(sprite, ui.RequiredScoreImage.sprite);
    }

    [Fact]
    public void NozzlePullsButDoesNotEatWhatIsNotSmallerThanTheHole()
    {
        StartRound();
        // Turns the aim, then holds Fire1 for 50 frames; BigBox ends within 5 units of the origin
        // but still exists.
        Run("axis Mouse X -45; frames 1; axis Mouse X 0; frames 40; axis Fire1 1; frames 50");
        Assert.NotNull(Find("BigBox"));
        Assert.True(Find("BigBox").transform.position.magnitude < 5f);
    }

    [Fact]
    public void OnlySmallStaticObjectsOffTheWallLayerTearLoose()
    {
        StartRound();
        GameObject cup = Find("Cup");
        cup.layer = 6;
        // Layer 6, a missing MeshFilter and full scale each keep the cup static; only at half
        // scale does it gain a Rigidbody and vanish within 60 frames.
        Run("axis Mouse X -123.7; frames 1; axis Mouse X 0; frames 40; axis Fire1 1; frames 5");
        Assert.Null(cup.GetComponent<Rigidbody>());
        cup.layer = 0;
        Mesh mesh = cup.GetComponent<MeshFilter>().mesh;
        Object.Destroy(cup.GetComponent<MeshFilter>());
        Run("frames 5");
        Assert.Null(cup.GetComponent<Rigidbody>());
        cup.AddComponent<MeshFilter>().mesh = mesh;
        cup.transform.localScale = Vector3.one;
        Run("frames 5");
        Assert.Null(cup.GetComponent<Rigidbody>());
        cup.transform.localScale = Vector3.one * 0.5f;
        Run("frames 1");
        Assert.NotNull(cup.GetComponent<Rigidbody>());
        Run("frames 60");
        Assert.Null(Find("Cup"));
    }

    [Fact]
    public void WindowAnimationPlaysBackwardAndHideDeactivatesItsObjects()
    {
        var go = new GameObject("Window");
        var window = new WindowAnimation
        {
            windowSees = new[]
            {
                new WindowAnimation.WindowSee
                {
                    gameObject = go,
                    animationClips = new[] { new AnimationClip { length = 0.5f, lastKey = Vector3.up }, new AnimationClip { length = 0.5f, firstKey = Vector3.up } }
                }
            }
        };
        window.Start();
        void Play()
        {
            // Steps FixedUpdate 60 times per call.
            for (int i = 0; i < 60; i++) window.FixedUpdate();
        }
        window.Animate();
        Play();
        Assert.Equal(1f, go.transform.localPosition.y, 1);
        // Plays clip 0 backward, taking y from 1 back to 0.
        window.Animate(0, true);
        Play();
        Assert.Equal(0f, go.transform.localPosition.y, 1);
        window.Hide();
        Play();
        Assert.False(go.activeSelf);
    }
}
