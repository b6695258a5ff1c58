// Stand-ins for the Java classes that YiJiePayC reaches by name through AndroidJavaClass.
using System;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        // The activity's raw object is the player's way back to the scripts by name.
        public static AndroidJavaObject currentActivity = new AndroidJavaObject(GameObject.UnitySendMessagePointer);
    }
}

namespace com.snowfish.android.ahelper
{
    public class APaymentUnity
    {
        public static long getUserId(AndroidJavaObject activity)
        {
            return long.Parse(Environment.GetEnvironmentVariable("APAYMENT_USER_ID") ?? "0");
        }
    }
}
