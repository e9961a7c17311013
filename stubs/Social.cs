// A plain stand-in for the social share SDK: no board or network, so it shares to the first platform.
using System.IO;

public enum Platform { QQ, QZONE, SINA, WEIXIN, WEIXIN_CIRCLE, TWITTER, FACEBOOK }

public static class Social
{
    public delegate void ShareBoardDismissDelegate();
    public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

    static ShareBoardDismissDelegate dismiss;

    public static void setDismissDelegate(ShareBoardDismissDelegate dismissDelegate) => dismiss = dismissDelegate;

    public static void OpenShareWithImagePath(Platform[] platforms, string text, string imagePath, string title, string targetUrl, ShareDelegate callback)
    {
        bool found = File.Exists(imagePath);
        callback(platforms[0], found ? 200 : 404, found ? null : "no image at " + imagePath);
        dismiss();
    }
}
