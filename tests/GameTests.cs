using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in engine and GeneralClass are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each level of the game played through the example host's commands, as from the start command.</summary>
public class GameTests
{
    static string Play(params string[] lines)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (string line in lines)
                Program.Do(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static float Alpha(string name) => Find(name).GetComponent<tk2dSprite>().color.a;

    static bool Enabled(string button) => Find(button).GetComponent<tk2dButton>().enabled;

    [Fact]
    public void DressUpPicksThroughTheThreeBoardsToTheNextButtonAndSelectionScene()
    {
        Play("load Level1");
        Assert.Equal(0, Alpha("dolphine1"));
        Play("wait 1");
        Assert.Equal(1, Alpha("dolphine1"));
        Play("wait 2");
        Assert.Equal(new Vector3(0.4f, -0.034f, 0), Find("dolphine1").transform.position);
        Assert.False(Enabled("cap1"));
        Play("wait 3");
        Assert.Equal(-1.097805f, Find("capboard").transform.position.x);
        Assert.True(Enabled("cap4"));

        Play("click cap2");
        Assert.Equal(1, Alpha("dolcap2"));
        Assert.Equal("cap2", GeneralClass.dolcap2);
        Assert.False(Enabled("cap2"));
        Play("wait 6");
        Assert.Equal(-2.5f, Find("capboard").transform.position.x);
        Play("click mustache3", "wait 6", "click trail4");
        Assert.Equal("mustach3", GeneralClass.dolmustache3);
        Assert.Equal(1, Alpha("doltrail4"));
        Assert.True(Enabled("nextbtn"));
        Assert.Equal(1, Alpha("nextbtn"));
        Play("wait 0.5");
        Assert.NotEqual(0, Find("nextbtn").transform.localEulerAngles.z);

        string output = Play("click nextbtn");
        Assert.Contains("AppLovin interstitial", output);
        Assert.Contains("analytics: 2_LevelSelection", output);
        Assert.Contains("scene SelectionScene loaded", output);
        Assert.Null(Find("nextbtn"));
    }

    [Fact]
    public void DressUpClickBeforeTheBoardArrivesRecordsNothing()
    {
        GeneralClass.dolcap1 = null;
        string output = Play("load Level1", "wait 5.5", "click cap1");
        Assert.Contains("cap1 is not enabled", output);
        Assert.Null(GeneralClass.dolcap1);
        Assert.Equal(0, Alpha("dolcap1"));
    }

    [Fact]
    public void LaterLevelsShowTheFirstMatchingPickOfEachChain()
    {
        GeneralClass.dolcap1 = GeneralClass.dolcap2 = null;
        GeneralClass.dolcap3 = "cap3";
        GeneralClass.dolcap4 = "cap4";
        GeneralClass.dolmustache1 = "mustach1";
        GeneralClass.doltrail1 = GeneralClass.doltrail2 = GeneralClass.doltrail3 = GeneralClass.doltrail4 = null;
        Play("load Level4");
        Assert.Equal(1, Alpha("dolcap3"));
        Assert.Equal(0, Alpha("dolcap4"));
        Assert.Equal(1, Alpha("dolmustache1"));
        Assert.Equal(0, Alpha("doltrail1"));
        Assert.Equal(0, GeneralClass.tubescount);
    }

    [Fact]
    public void NineBalloonsEachCountedOnceRevealTheNextButton()
    {
        Physics.gravity = Vector3.zero;
        string output = Play("load Level2", "touch ballon1", "touch ballon1");
        Assert.Equal("Level2", GeneralClass.Level);
        Assert.Equal(new Vector3(0, -7, 0), Physics.gravity);
        Assert.Equal(1, GeneralClass.balloncount);
        Assert.Contains("BallonSound plays", output);
        Assert.Contains("starpar2 plays", output);
        for (int i = 2; i <= 8; i++)
            Play("touch ballon" + i);
        Assert.False(Enabled("nextbtn"));
        Play("touch ballon9");
        Assert.Equal(9, GeneralClass.balloncount);
        Assert.True(Enabled("nextbtn"));
        output = Play("click nextbtn");
        Assert.DoesNotContain("ads:", output);
        Assert.Contains("scene SelectionScene loaded", output);
    }

    [Fact]
    public void NineCoinsRevealTheNextButtonWhichShowsTheSkippableAd()
    {
        Play("load Level3");
        Assert.Equal(0, GeneralClass.coincount);
        for (int i = 1; i <= 9; i++)
            Play("touch coin" + i, "touch coin" + i);
        Assert.Equal(9, GeneralClass.coincount);
        string output = Play("click nextbtn");
        Assert.Contains("Unity skippable ad", output);
        Assert.Contains("analytics: 2_LevelSelection", output);
        Assert.Contains("scene SelectionScene loaded", output);
    }

    [Fact]
    public void EdgesTakeTheDragControlAwayAtTheTopAndGiveItBackOnLanding()
    {
        Play("load Level2", "drag 768 384");
        GameObject dolphin = Find("dolphine1");
        Rigidbody body = dolphin.GetComponent<Rigidbody>();
        Assert.Equal(0.6667f, dolphin.transform.position.x, 3);

        Play("touch upbg", "drag 256 384");
        Assert.Null(dolphin.GetComponent<dg>());
        Assert.Equal(0.6667f, dolphin.transform.position.x, 3);
        Assert.Equal(30, dolphin.transform.localEulerAngles.z);
        Assert.True(body.velocity.y > 0);
        Play("wait 0.5");
        Assert.True(body.useGravity);
        Assert.True(Find("downbg").GetComponent<BoxCollider>().enabled);
        Assert.False(Find("upbg").GetComponent<BoxCollider>().enabled);

        Play("touch downbg");
        Assert.Equal(0, dolphin.transform.localEulerAngles.z);
        Assert.True(body.isKinematic);
        Assert.False(body.useGravity);
        Assert.True(Find("upbg").GetComponent<BoxCollider>().enabled);
        Play("wait 0.5");
        Assert.Single(dolphin.GetComponents<dg>());
        Assert.False(body.isKinematic);
        Assert.False(Find("downbg").GetComponent<BoxCollider>().enabled);
        Play("drag 256 384");
        Assert.Equal(-0.6667f, dolphin.transform.position.x, 3);

        Play("touch left");
        Assert.Equal(-0.7f, dolphin.transform.localScale.x);
        Assert.True(body.isKinematic);
        Assert.Contains("has no enabled collider", Play("touch left"));
        Play("wait 0.2");
        Assert.Equal(-30, dolphin.transform.localEulerAngles.z);
        Assert.True(Find("left").GetComponent<BoxCollider>().enabled);
        Play("touch upbg");
        Assert.Equal(-30, dolphin.transform.localEulerAngles.z);

        Play("touch right", "wait 0.2");
        Assert.Equal(0.7f, dolphin.transform.localScale.x);
        Assert.Equal(30, dolphin.transform.localEulerAngles.z);
        Assert.False(body.isKinematic);
    }

    [Fact]
    public void CameraFollowsTheDolphinInsideItsBandAndIsClampedJustInside()
    {
        Play("load Level3", "drag 512 500", "wait 0.1");
        Transform camera = Find("tk2dCamera").transform;
        Assert.Equal(Find("dolphine1").transform.position.y, camera.position.y);
        Assert.InRange(camera.position.y, -0.85f, 0);
        Play("drag 512 1200", "wait 0.1");
        Assert.Equal(-0.001f, camera.position.y);
        Play("drag 512 -1200", "wait 0.1");
        Assert.Equal(-0.84999f, camera.position.y);

        camera.position = new Vector3(0, 0, -10);
        Play("drag 512 200", "wait 0.1");
        Assert.Equal(Find("dolphine1").transform.position.y, camera.position.y);
    }

    [Fact]
    public void SixTubesEachCountedOnceRevealTheNextButton()
    {
        Play("load Level4");
        for (int i = 1; i <= 5; i++)
            Play("touch tube" + i, "touch tube" + i);
        Assert.Equal(5, GeneralClass.tubescount);
        Assert.False(Enabled("nextbtn"));
        string output = Play("touch tube6");
        Assert.Equal(6, GeneralClass.tubescount);
        Assert.True(Enabled("nextbtn"));
        Assert.Contains("starpar2 plays", output);
    }

    [Fact]
    public void ThreeRingsEachCountedOnceRevealTheNextButton()
    {
        string output = Play("load Level5", "touch ring1", "touch ring1", "touch ring2");
        Assert.Equal("Level5", GeneralClass.Level);
        Assert.Equal(2, GeneralClass.ringcount);
        Assert.Contains("RingSound plays", output);
        Assert.False(Enabled("nextbtn"));
        output = Play("touch ring3");
        Assert.Equal(3, GeneralClass.ringcount);
        Assert.True(Enabled("nextbtn"));
        Assert.Contains("starpar2 plays", output);
        output = Play("click nextbtn");
        Assert.Contains("analytics: 2_LevelSelection", output);
        Assert.Contains("scene SelectionScene loaded", output);
    }

    [Theory]
    [InlineData("Level4", "left1")]
    [InlineData("Level4", "right1")]
    [InlineData("Level4", "left2")]
    [InlineData("Level4", "right2")]
    [InlineData("Level5", "top")]
    [InlineData("Level5", "bottom")]
    public void ExitsResetTheDolphinAndGiveControlBackAfterOneSecond(string level, string exit)
    {
        Play("load " + level, "drag 700 200", "wait 0.5", "touch " + exit);
        GameObject dolphin = Find("dolphine1");
        Assert.Null(dolphin.GetComponent<MyDg>());
        Assert.False(dolphin.GetComponent<BoxCollider>().enabled);
        Assert.Equal(new Vector3(0.413f, -1.033f, 0), dolphin.transform.position);
        Assert.Equal(Vector3.zero, dolphin.transform.localEulerAngles);
        Assert.Equal(new Vector3(0, -0.81f, -10), Find("tk2dCamera").transform.position);

        Assert.Contains("dolphine1 has no enabled collider", Play("wait 0.9", "drag 700 200", "touch " + exit));
        Assert.Equal(new Vector3(0.413f, -1.033f, 0), dolphin.transform.position);
        Play("wait 0.1");
        Assert.NotNull(dolphin.GetComponent<MyDg>());
        Assert.True(dolphin.GetComponent<BoxCollider>().enabled);
        Play("drag 700 200");
        Assert.NotEqual(0.413f, dolphin.transform.position.x);
    }
}
