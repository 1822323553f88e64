/*
 * Forwards each platform request to static methods of one Java class through Unity's Java bridge,
 * replacing the logging fallbacks of BasePlatformUtils. CrossPlatform creates this object only
 * when the runtime platform is Android, and routes its public calls through it. Every method
 * builds a fresh AndroidJavaClass for the same class name, calls a static Java method whose name
 * matches the C# method, and disposes the handle when the using block ends. Three methods read
 * back a bool from Java; the rest return nothing to C#. No state is kept between calls.
 */
using UnityEngine;

public class AndroidPlatformUtils : BasePlatformUtils
{
    public AndroidPlatformUtils()
    {

    }

    public override void ShowAlertDialog(string msg, string btText)
    {
        // The class name and method name strings are resolved only when the call runs, so a typo
        // in either is not caught at compile time; every method below repeats this same class
        // name.
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShowAlertDialog", msg, btText);
        }
    }

    /// <summary>
    /// CrossPlatform.Start calls this once at startup, before any code can call ShowBannerAD.
    /// </summary>
    public override void InitBannerAD(string adid)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("InitBannerAD", adid);
        };
    }

    /// <summary>
    /// The bool crosses as a Java boolean argument, so the Java method must take exactly one
    /// boolean parameter.
    /// </summary>
    public override void ShowBannerAD(bool isBottom)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShowBannerAD", isBottom);
        };
    }

    public override void HideBannerAD()
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("HideBannerAD");
        };
    }

    public override void LoadGoogleScreenAD(string adid)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("LoadGoogleScreenAD", adid);
        };
    }

    public override void LoadAdmobRewardAD(string adid)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("LoadAdmobRewardAD", adid);
        };
    }

    /// <summary>
    /// CrossPlatform.ShowScreenAD opens its loading dialog before calling this, and unlike the base
    /// version nothing here closes it; it stays open until CrossPlatform.HideLoaddingDialog is
    /// called.
    /// </summary>
    public override void ShowScreenAD()
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShowScreenAD");
        }
    }

    public override bool IsNetworkAvailable()
    {
        // The default false is replaced by the Java return value; if the Java call throws, the
        // exception leaves the method and this default is never returned.
        bool result = false;
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            result = jClass.CallStatic<bool>("IsNetworkAvailable");
        }
        return result;

    }

    public override void LoadCBScreenAD(string adid, string appsign)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("LoadCBScreenAD", adid, appsign);
        }
    }

    public override void LoadVGScreenAD(string adid, string rewardPlacementid, string gameoverPlacementid)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("LoadVGScreenAD", adid, rewardPlacementid, gameoverPlacementid);
        }
    }

    /// <summary>
    /// The base version raises the reward-complete event at once, but nothing here does, so
    /// OnRewardVideoCompleteEvent fires only when CrossPlatform.RewardVideoComplete is called.
    /// </summary>
    public override void ShowRewardAD()
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShowRewardAD");
        }
    }

    public override bool HasRewardAD()
    {
        bool result = false;
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            result = jClass.CallStatic<bool>("HasRewardAD");
        }
        return result;
    }

    public override void RateGame(string appid)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("RateGame", appid);
        };
    }

    public override void LoginGameCenter()
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("LoginGameCenter");
        };
    }

    /// <summary>
    /// The score is multiplied by 1000 before crossing to Java, e.g. 42 is sent as 42000, while the
    /// iOS version sends it unchanged. The product is unchecked int arithmetic, so any score above
    /// 2147483 wraps past int.MaxValue.
    /// </summary>
    public override void PostScore(int score, string leaderboardId)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("PostScore", score * 1000, leaderboardId);
        };
    }

    public override void ShowLeaderboard(string leaderboardId)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShowLeaderboard", leaderboardId);
        };
    }

    /// <summary>
    /// CrossPlatform shows its loading dialog before this call; the purchase outcome is not
    /// returned here and no C# event is raised by this method.
    /// </summary>
    public override void BuyItem(string itemId)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("BuyItem", itemId);
        };
    }

    public override void RestoreItems()
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("RestoreItems");
        };
    }

    /// <summary>
    /// The item list travels as one string, in whatever format the caller built it.
    /// </summary>
    public override void GetAllPurchasableItems(string items)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("GetAllPurchasableItems", items);
        };
    }

    public override void ShareGame(string msg, string url, string img)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShareGame", msg, url, img);
        };
    }

    public override void ShowWebView(string url)
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("ShowWebView", url);
        };
    }

    /// <summary>
    /// CrossPlatform.Start calls this first, before the banner, the ad loaders and login.
    /// </summary>
    public override void GameSartupFinished()
    {
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            jClass.CallStatic("GameSartupFinished");
        }
    }

    /// <summary>
    /// The iOS class has no override of this method, so on iPhone the base version answers false
    /// for every package name.
    /// </summary>
    public override bool CheckAppIsInstalledByPackgeName(string packgeName)
    {
        bool result = false;
        using (AndroidJavaClass jClass = new AndroidJavaClass("com.commons.unityplugin.UtilsForUnity"))
        {
            result = jClass.CallStatic<bool>("CheckAppIsInstalledByPackgeName", packgeName);
        };
        return result;
    }


}
