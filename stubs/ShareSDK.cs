// Stand-in for the share SDK: just the values that the example and tests use.
namespace cn.sharesdk.unity3d
{
    public enum ResponseState
    {
        Success
    }

    public enum PlatformType
    {
        WeChat
    }
}
