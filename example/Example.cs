// The engine's part: starts the game's YiJiePayC on "YiJiePay" and presses one button a word.
using System;
using System.Collections;
using UnityEngine;
using cn.sharesdk.unity3d;

public class Game : YiJiePayC
{
    public override void coPayTest(int ret)
    {
        Console.WriteLine("coPayTest: " + ret);
    }

    public override void coMusicEnabled(int ret)
    {
        Console.WriteLine("coMusicEnabled: " + ret);
    }

    public override void ExitResult(string result)
    {
        Console.WriteLine("ExitResult: " + result);
    }
}

public class Share : MyShareC2
{
    public override void ShareResultHandler(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
    {
        Console.WriteLine("Shared on " + type + ": " + state + ", " + shareInfo["text"]);
    }
}

public static class Example
{
    public static void Main(string[] args)
    {
        Game game = new GameObject("YiJiePay").AddComponent<Game>();
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "pay":
                    game.Pay(args[++i]);
                    break;
                case "moregame":
                    game.MoreGame();
                    break;
                case "exit":
                    game.OnExitEX();
                    break;
                case "paytest":
                    game.PayTest();
                    break;
                case "music":
                    game.MusicEnabled();
                    break;
                case "userid":
                    Console.WriteLine("getUserID: " + game.getUserID());
                    break;
                case "share":
                    Hashtable shareInfo = new Hashtable();
                    shareInfo["text"] = "a new high score";
                    new GameObject("Share").AddComponent<Share>().ShareResultHandler(ResponseState.Success, PlatformType.WeChat, shareInfo, null, true);
                    break;
                default:
                    Console.WriteLine("Unknown word: " + args[i]);
                    break;
            }
        }
    }
}
