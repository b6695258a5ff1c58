using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using cn.sharesdk.unity3d;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The service keeps its state for the whole run, so the tests run in order of their names.
[TestCaseOrderer("Tests+ByName", "Tests")]
public class Tests
{
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(test => test.TestMethod.Method.Name);
        }
    }

    public class Game : YiJiePayC
    {
        public string payResult;
        public string exitResult;
        public int flag = -1;

        public override void PayResult(string result)
        {
            payResult = result;
        }

        public override void ExitResult(string result)
        {
            exitResult = result;
        }

        public override void coPayTest(int ret)
        {
            flag = ret;
        }

        public override void coMusicEnabled(int ret)
        {
            flag = ret;
        }
    }

    public class Share : MyShareC2
    {
        public Hashtable shareInfo;

        public override void ShareResultHandler(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
        {
            this.shareInfo = shareInfo;
        }
    }

    [DllImport("sfunityoffline")]
    private static extern void setPaid(System.IntPtr context, string id);

    [DllImport("libc")]
    private static extern int setenv(string name, string value, int overwrite);

    private static Game Start(string name)
    {
        return new GameObject(name).AddComponent<Game>();
    }

    [Fact]
    public void Awake()
    {
        Application.platform = RuntimePlatform.LinuxPlayer;
        Game game = Start("YiJiePay");
        game.Pay("7");
        Assert.Equal("service not started", game.payResult);

        Application.platform = RuntimePlatform.Android;
        game = Start("YiJiePay");
        game.Pay("7");
        Assert.Equal("7 unpaid", game.payResult);
    }

    [Fact]
    public void Pay()
    {
        Game game = Start("YiJiePay");
        Game other = Start("Other");
        other.Pay("1");
        Assert.Null(other.payResult);
        Assert.Equal("1 unpaid", game.payResult);
    }

    [Fact]
    public void PayTest()
    {
        Game game = Start("YiJiePay");
        game.PayTest();
        Assert.Equal(0, game.flag);
        setPaid(System.IntPtr.Zero, "0");
        game.PayTest();
        Assert.Equal(1, game.flag);
    }

    [Fact]
    public void MusicEnabled()
    {
        Game game = Start("YiJiePay");
        game.MusicEnabled();
        Assert.Equal(1, game.flag);
        setenv("SFUNITY_MUSIC", "off", 1);
        game.MusicEnabled();
        Assert.Equal(0, game.flag);
    }

    [Fact]
    public void OnExitEX()
    {
        Game game = Start("YiJiePay");
        game.OnExitEX();
        Assert.Equal("cancel", game.exitResult);
    }

    [Fact]
    public void MoreGame()
    {
        Start("YiJiePay").MoreGame();
    }

    [Fact]
    public void getUserID()
    {
        System.Environment.SetEnvironmentVariable("APAYMENT_USER_ID", "42");
        Assert.Equal(42, Start("YiJiePay").getUserID());
    }

    [Fact]
    public void ShareResultHandler()
    {
        Share share = new GameObject("Share").AddComponent<Share>();
        Hashtable shareInfo = new Hashtable();
        share.GetUserInfoResultHandler(ResponseState.Success, PlatformType.WeChat, shareInfo, null);
        share.ShareResultHandler(ResponseState.Success, PlatformType.WeChat, shareInfo, null, true);
        Assert.Same(shareInfo, share.shareInfo);
    }
}
