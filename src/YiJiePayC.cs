/*
 * Wraps a native payment library and an Android Java helper for a Unity game. Each public action
 * fetches the current Android activity from UnityPlayer and passes its raw Java handle to a native
 * entry point. Awake initializes the library with that handle before the other calls. Purchase and
 * exit outcomes come back later to methods named in the call, and the latest status text is kept
 * in resultText. Empty virtual hooks let subclasses react to the integer flags the queries return.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class YiJiePayC : MonoBehaviour
{
    /// <summary>
    /// Each import binds an entry point of the native library "sfunityoffline"; the IntPtr argument
    /// is the activity's raw Java object handle.
    /// </summary>
    [DllImport("sfunityoffline", EntryPoint = "onInit")]
    private static extern void onInit(IntPtr context);

    [DllImport("sfunityoffline", EntryPoint = "onExit")]
    private static extern void onExit(IntPtr context);

    [DllImport("sfunityoffline", EntryPoint = "onExitWithUI")]
    private static extern void onExitWithUI(IntPtr context,string gameobject,string runtimeScriptMethod);

    [DllImport("sfunityoffline", EntryPoint = "pay")]
    private static extern void pay(IntPtr context, string id, string gameObject, string runtimeScriptMethod);

    [DllImport("sfunityoffline", EntryPoint = "isPaid")]
    private static extern int isPaid(IntPtr context, string id);

    [DllImport("sfunityoffline", EntryPoint = "viewMoreGames")]
    private static extern void viewMoreGames(IntPtr context);

    [DllImport("sfunityoffline", EntryPoint = "isMusicEnabled")]
    private static extern int isMusicEnabled(IntPtr context);

    [DllImport("sfunityoffline", EntryPoint = "onPause")]
    private static extern void onPause(IntPtr context);

    [DllImport("sfunityoffline", EntryPoint = "onResume")]
    private static extern void onResume(IntPtr context);

    [DllImport("sfunityoffline", EntryPoint = "setPaid")]
    private static extern void setPaid(IntPtr context, string id);

    [DllImport("sfunityoffline", EntryPoint = "getUserId")]
    private static extern void getUserId(IntPtr context);

    /// <summary>
    /// Holds the most recent status message, overwritten by PayTest, MusicEnabled and PayResult.
    /// </summary>
    private string resultText = "show result";
    private long id;

    void Awake()
    {
        // Initialization runs only on Android; on other platforms onInit is never called.
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // The raw handle belongs to jo, so it is passed while jo is still alive,
                    // before the using block disposes it.
                    onInit(jo.GetRawObject());
                }
            }
        }
    }

    void Update()
    {
    }
    public virtual void Pay(string payid)
    {
        using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))

        {
            using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The native side is given the object name "YiJiePay" and the method name
                // "PayResult", which matches the PayResult method in this class.
                pay(jo.GetRawObject(), payid, "YiJiePay", "PayResult");
            }
        }

    }

    public virtual void MoreGame()
    {
        using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                viewMoreGames(jo.GetRawObject());
            }
        }
    }

    public virtual void OnExitEX()
    {
        using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Uses the same pattern as Pay, naming ExitResult as the method for the exit
                // dialog's answer.
                onExitWithUI(jo.GetRawObject(), "YiJiePay","ExitResult");
            }
        }
    }

    public virtual void ExitResult(string result)
    {
    }

    public virtual void PayTest()
    {
        using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))

        {
            using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // Queries the paid state for id "0" only; a return of 1 means paid, and any other
                // value is treated as not paid.
                int flag = isPaid(jo.GetRawObject(),"0");

                // The hook receives the raw flag before resultText is updated.
                coPayTest(flag);
                    if (flag == 1)
                    {
                        resultText = "isPaid =  TRUE";
                    }
                    else
                    {
                        resultText = "isPaid =  FALSE";
                    }
            }
        }

    }


    public virtual long getUserID()
    {
        // Calls the Java helper's static getUserId with the activity object, instead of the native
        // getUserId import, which returns void.
        AndroidJavaClass payUtils = new AndroidJavaClass("com.snowfish.android.ahelper.APaymentUnity");
        using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                
                // CallStatic<long> expects the Java method to return a long; the value is returned
                // before both using blocks dispose their objects.
                return payUtils.CallStatic<long>("getUserId",jo);
            }
        }
    }

    /// <summary>
    /// Empty hook; subclasses override it to act on PayTest's flag, where 1 means paid.
    /// </summary>
    public virtual void coPayTest(int ret)
    {

    }
    public virtual void MusicEnabled()
    {
        using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // Follows the same convention as isPaid: only 1 counts as enabled.
                int flag = isMusicEnabled(jo.GetRawObject());
                coMusicEnabled(flag);
                if (flag == 1)
                {
                    resultText = "isMusicEnabled =  TRUE";
                }
                else
                {
                    resultText = "isMusicEnabled =  FALSE";
                }
            }
        }
    }
    /// <summary>
    /// Empty hook that receives MusicEnabled's raw flag.
    /// </summary>
    public virtual void coMusicEnabled(int ret)
    {

    }

    /// <summary>
    /// Called with the purchase result string. The last result is kept in resultText.
    /// </summary>
    public virtual void PayResult(string result)
    {
        // Logs the raw string, then stores it with a prefix; for example, "ok" becomes "pay result
        // = ok".
        Debug.Log("------------PayResult="+result);
        resultText = "pay result = " + result;
    }
}
