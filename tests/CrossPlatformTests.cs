/*
 * Tests CrossPlatform as a component on an active scene object, recording each listener call in
 * events and each printed line through Output. On the editor platform the tests expect every
 * backend call to print as a BasePlatformUtils line, and each flow that waits on the device to
 * finish at once, hiding the loading dialog and raising its events. On Android they expect each
 * call to reach com.commons.unityplugin.UtilsForUnity through AndroidJavaClass, which prints it
 * and answers with defaults, so the flows stay open. iOS gives the same answers and events as
 * Android. Without a dialog object, showing and hiding raise nothing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CrossPlatformTests : SceneTest
{
    /// <summary>
    /// Holds one word per listener call, in call order. xUnit builds a new test object for each
    /// test, so every test starts with an empty list.
    /// </summary>
    readonly List<string> events = new List<string>();

    /// <summary>
    /// A scene joins CrossPlatform as an active object; listeners subscribe after its Awake.
    /// </summary>
    CrossPlatform Join(bool withDialog)
    {
        if (withDialog)
        {
            // This object is made before CrossPlatform, so it is already in the scene when
            // CrossPlatform wakes inside AddComponent. Join(false) leaves it out for the no-dialog
            // test.
            new GameObject("ScreenADLoaddingDialog");
        }
        CrossPlatform crossPlatform = new GameObject("CrossPlatform").AddComponent<CrossPlatform>();
        crossPlatform.OnLoaddingDialogShowEvent.AddListener(() => events.Add("show"));
        crossPlatform.OnLoaddingDialogHideEvent.AddListener(() => events.Add("hide"));
        crossPlatform.OnWaittingTaskFinishedEvent.AddListener(() => events.Add("waiting"));
        crossPlatform.OnRewardVideoCompleteEvent.AddListener(() => events.Add("reward"));
        // The callback's message is kept after the word, so the asserts see which string each flow
        // passed on.
        crossPlatform.OnBuyItemFinishedEvent.AddListener(msg => events.Add("buy " + msg));
        crossPlatform.OnIAPRestoreFinishedEvent.AddListener(msg => events.Add("restore " + msg));
        crossPlatform.OnGetAllPurchasableItemsFinishedEvent.AddListener(msg => events.Add("items " + msg));
        crossPlatform.OnShareGameFinishedEvent.AddListener(() => events.Add("share"));
        return crossPlatform;
    }

    /// <summary>
    /// Makes every call that reaches the backend; returns HasRewardAD, IsNetworkAvailable and
    /// CheckAppIsInstalledByPackgeName.
    /// </summary>
    static bool[] CallAll(CrossPlatform crossPlatform)
    {
        crossPlatform.ShowAlertDialog("msg", "OK");
        crossPlatform.InitBanerAD("banner");
        crossPlatform.ShowBannerAD(true);
        crossPlatform.HideBannerAD();
        crossPlatform.LoadGoogleScreenAD("screen");
        crossPlatform.LoadCBScreenAD("cb", "sign");
        crossPlatform.LoadVGScreenAD("vg", "rewardPlacement", "gameoverPlacement");
        crossPlatform.ShowScreenAD();
        crossPlatform.LoadAdmobRewardAD("reward");
        bool hasReward = crossPlatform.HasRewardAD();
        crossPlatform.ShowRewardAD();
        bool network = crossPlatform.IsNetworkAvailable();
        crossPlatform.RateGame("app");
        crossPlatform.LoginGameCenter();
        crossPlatform.PostScore(42, "board");
        crossPlatform.ShowLeaderboard("board");
        crossPlatform.BuyItem("item");
        crossPlatform.RestoreItems();
        crossPlatform.GetAllPurchasableItems("item,other");
        crossPlatform.ShareGame("msg", "url", "img");
        crossPlatform.ShowWebView("url");
        // It is read last, after ShowWebView, which is why CheckAppIsInstalledByPackgeName is the
        // last expected line in each test that prints.
        return new[] { hasReward, network, crossPlatform.CheckAppIsInstalledByPackgeName("package") };
    }

    [Fact]
    public void StartUpHidesTheDialogThenStartsTheBackendAdsAndGameCenter()
    {
        Join(true);

        // This is checked before any frame runs. The dialog is already gone after the Awake that
        // AddComponent ran, while the seven backend lines come only from the first frame's Start.
        Assert.Null(GameObject.Find("ScreenADLoaddingDialog"));
        Assert.Equal(new[]
        {
            "BasePlatformUtils.GameSartupFinished", "BasePlatformUtils.InitBannerAD",
            "BasePlatformUtils.LoadGoogleScreenAD", "BasePlatformUtils.LoadAdmobRewardAD",
            "BasePlatformUtils.LoadVGScreenAD", "BasePlatformUtils.LoadCBScreenAD",
            "BasePlatformUtils.LoginGameCenter"
        }, Output(() => Host.RunFrame(0.02f)));
    }

    [Fact]
    public void FallbackAnswersAndCompletesTheDialogFlowsAtOnce()
    {
        CrossPlatform crossPlatform = Join(true);

        bool[] answers = null;
        string[] lines = Output(() => answers = CallAll(crossPlatform));

        // The fallback answers: no reward ad, network available, app not installed.
        Assert.Equal(new[] { false, true, false }, answers);
        // Each waiting flow completes inside its own call. ShowScreenAD is followed only by
        // HideLoaddingDialog. ShowRewardAD is followed by HideLoaddingDialog,
        // OnWaittingTaskFinished and RewardVideoComplete. Each purchase call is followed by the
        // same first two plus its own callback.
        Assert.Equal(("ShowAlertDialog InitBannerAD ShowBannerAD HideBannerAD LoadGoogleScreenAD LoadCBScreenAD "
            + "LoadVGScreenAD ShowScreenAD HideLoaddingDialog LoadAdmobRewardAD HasRewardAD ShowRewardAD "
            + "HideLoaddingDialog OnWaittingTaskFinished RewardVideoComplete isNetworkAvailable RateGame "
            + "LoginGameCenter PostScore ShowLeaderboard BuyItem HideLoaddingDialog OnWaittingTaskFinished "
            + "OnBuyItemFinished RestoreItems HideLoaddingDialog OnWaittingTaskFinished OnRestoreItemFinished "
            + "GetAllPurchasableItems HideLoaddingDialog OnWaittingTaskFinished OnGetAllPurchasableItemsFinished "
            + "ShareGame ShowWebView CheckAppIsInstalledByPackgeName").Split(' ').Select(name => "BasePlatformUtils." + name),
            lines);
        // There are five flows, each opening with show and hide. The four besides the screen ad
        // add waiting and their own event. Their message is the printed callback name, such as
        // BasePlatformUtils.OnBuyItemFinished. ShareGame raises no share here.
        Assert.Equal(new[]
        {
            "show", "hide",
            "show", "hide", "waiting", "reward",
            "show", "hide", "waiting", "buy BasePlatformUtils.OnBuyItemFinished",
            "show", "hide", "waiting", "restore BasePlatformUtils.OnRestoreItemFinished",
            "show", "hide", "waiting", "items BasePlatformUtils.OnGetAllPurchasableItemsFinished"
        }, events);
        Assert.Null(GameObject.Find("ScreenADLoaddingDialog"));
    }

    [Fact]
    public void NativeCallbacksHideTheDialogAndRaiseTheirEvents()
    {
        CrossPlatform crossPlatform = Join(true);

        crossPlatform.ShowLoaddingDialog();
        // GameObject.Find only finds active objects, so this shows that the dialog object was made
        // active again after being hidden at wake.
        Assert.NotNull(GameObject.Find("ScreenADLoaddingDialog"));
        crossPlatform.HideLoaddingDialog("native");
        crossPlatform.OnWaittingTaskFinished("native");
        crossPlatform.RewardVideoComplete("native");
        crossPlatform.OnBuyItemFinished("bought");
        crossPlatform.OnRestoreItemFinished("restored");
        crossPlatform.OnGetAllPurchasableItemsFinished("listed");
        // This is the only call in these tests that raises share.
        crossPlatform.OnShareGameSuccessed();

        Assert.Null(GameObject.Find("ScreenADLoaddingDialog"));
        Assert.Equal(new[]
        {
            "show", "hide", "waiting", "reward", "buy bought", "restore restored", "items listed", "share"
        }, events);
    }

    [Fact]
    public void WithoutALoadingDialogShowAndHideRaiseNoEvent()
    {
        CrossPlatform crossPlatform = Join(false);

        crossPlatform.ShowScreenAD();
        crossPlatform.ShowLoaddingDialog();
        crossPlatform.HideLoaddingDialog("native");

        // Without an object named ScreenADLoaddingDialog, even ShowScreenAD raises neither show
        // nor hide.
        Assert.Empty(events);
    }

    [Fact]
    public void AndroidCallsReachTheJavaPluginWithTheirArguments()
    {
        // The platform is set before Join, so CrossPlatform sees Android from its Awake on. The
        // SceneTest constructor sets the editor platform back for the next test.
        Application.platform = RuntimePlatform.Android;
        CrossPlatform crossPlatform = Join(true);

        bool[] answers = null;
        string[] lines = Output(() =>
        {
            // The frame runs inside Output, so the seven startup calls, with their placeholder
            // IDs, are the first expected lines.
            Host.RunFrame(0.02f);
            answers = CallAll(crossPlatform);
        });

        // AndroidJavaClass here returns default(bool), so every answer is false.
        Assert.Equal(new[] { false, false, false }, answers);
        // Arguments are joined by commas, as AndroidJavaClass prints them, and a bool prints as
        // True. PostScore(42, "board") reaches Java as 42000, a thousand times the score.
        Assert.Equal(new[]
        {
            "GameSartupFinished()", "InitBannerAD(YOUR_ADMOB_BANNER_AD_UNIT_ID)",
            "LoadGoogleScreenAD(YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID)", "LoadAdmobRewardAD(YOUR_ADMOB_REWARDED_AD_UNIT_ID)",
            "LoadVGScreenAD(YOUR_VUNGLE_APP_ID, YOUR_VUNGLE_REWARD_PLACEMENT_ID, YOUR_VUNGLE_GAMEOVER_PLACEMENT_ID)",
            "LoadCBScreenAD(YOUR_CHARTBOOST_APP_ID, YOUR_CHARTBOOST_APP_SIGNATURE)", "LoginGameCenter()",
            "ShowAlertDialog(msg, OK)", "InitBannerAD(banner)", "ShowBannerAD(True)", "HideBannerAD()",
            "LoadGoogleScreenAD(screen)", "LoadCBScreenAD(cb, sign)",
            "LoadVGScreenAD(vg, rewardPlacement, gameoverPlacement)", "ShowScreenAD()", "LoadAdmobRewardAD(reward)",
            "HasRewardAD()", "ShowRewardAD()", "IsNetworkAvailable()", "RateGame(app)", "LoginGameCenter()",
            "PostScore(42000, board)", "ShowLeaderboard(board)", "BuyItem(item)", "RestoreItems()",
            "GetAllPurchasableItems(item,other)", "ShareGame(msg, url, img)", "ShowWebView(url)",
            "CheckAppIsInstalledByPackgeName(package)"
        }.Select(call => "com.commons.unityplugin.UtilsForUnity." + call), lines);
        // There are five shows and no hide. The screen ad, reward ad, buy, restore and item-list
        // flows each wait for a Java callback that never comes.
        Assert.Equal(new[] { "show", "show", "show", "show", "show" }, events);
    }

    [Fact]
    public void IOSCallsGoThroughTheNativePlugin()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        CrossPlatform crossPlatform = Join(true);

        Host.RunFrame(0.02f);

        Assert.Equal(new[] { false, false, false }, CallAll(crossPlatform));
        // For iOS no printed line is checked, only the answers and events, which match Android's.
        Assert.Equal(new[] { "show", "show", "show", "show", "show" }, events);
    }
}
