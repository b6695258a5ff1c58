/*
 * Unity component declaring four virtual result handlers for user info, shares, friend lists and
 * tokens. Each takes a response state, platform type, payload and error table, and all bodies are
 * empty, so a subclass overrides only the handlers it needs.
 */
using UnityEngine;
using System.Collections;
using cn.sharesdk.unity3d;

public class MyShareC2 : MonoBehaviour {

    public virtual void GetUserInfoResultHandler(ResponseState state, PlatformType type, Hashtable user, Hashtable error)
    {
    }

    public virtual void ShareResultHandler(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
    {
    }

    public virtual void GetFriendsResultHandler(ResponseState state, PlatformType type, ArrayList friends, Hashtable error)
    {
    }

    public virtual void GetTokenResultHandler(ResponseState state, PlatformType type, Hashtable credential, Hashtable error)
    {
    }
}
