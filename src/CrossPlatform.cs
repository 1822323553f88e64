/*
 * Serves as the single entry point for native services such as ads, alerts, leaderboards,
 * purchases, sharing and web views. Awake stores the static instance, picks the Android, iOS or
 * logging implementation from the runtime platform, builds the events and hides the loading
 * dialog; Start then announces startup, preloads ad units and logs in. Public request methods
 * forward to that implementation, and those that wait for a result show the loading dialog first.
 * The methods at the end close the dialog or raise an event, and BasePlatformUtils calls them to
 * report results back.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

//自定义事件类  
[System.Serializable]
public class CrossPlatformEvent : UnityEvent<String> { }

/// <summary>
/// A later instance's Awake overwrites the static reference, so all static callers then reach the
/// newest one.
/// </summary>
public class CrossPlatform : MonoBehaviour
{

    //平台工具
    private BasePlatformUtils utils;
    //Loadding对话框
    private GameObject loaddingDialog;
    public UnityEvent OnLoaddingDialogShowEvent;
    public UnityEvent OnLoaddingDialogHideEvent;
    public UnityEvent OnRewardVideoCompleteEvent;
    public UnityEvent OnWaittingTaskFinishedEvent;
    public CrossPlatformEvent OnBuyItemFinishedEvent;
    public CrossPlatformEvent OnIAPRestoreFinishedEvent;
    public CrossPlatformEvent OnGetAllPurchasableItemsFinishedEvent;
    public UnityEvent OnShareGameFinishedEvent;
    //单例句柄
    private static CrossPlatform sInstance = null;

    /// <summary>
    /// Null until the first Awake runs; anything calling through it earlier, including the
    /// BasePlatformUtils helpers, throws a NullReferenceException.
    /// </summary>
    public static CrossPlatform Instance { get { return sInstance; } }
	
	void Awake ()
	{
		sInstance = this;
		// Every other platform, including the editor, gets the logging base class.
		if(Application.platform == RuntimePlatform.Android)
		{
			utils = new AndroidPlatformUtils();
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			utils = new iOSPlatformUtils();
		}
		else
		{
			utils = new BasePlatformUtils();
		}
        // Each event object is replaced here, so listeners assigned in the Inspector are dropped
        // and subscribers must add theirs in code after Awake.
        OnLoaddingDialogShowEvent = new UnityEvent();
        OnLoaddingDialogHideEvent = new UnityEvent();
        OnRewardVideoCompleteEvent = new UnityEvent();
        OnWaittingTaskFinishedEvent = new UnityEvent();
        OnBuyItemFinishedEvent = new CrossPlatformEvent();
        OnIAPRestoreFinishedEvent = new CrossPlatformEvent();
        OnGetAllPurchasableItemsFinishedEvent = new CrossPlatformEvent();
        OnShareGameFinishedEvent = new UnityEvent();
        // GameObject.Find returns only active objects, so the dialog must be active in the scene
        // when this runs; it is then hidden until a request shows it. If it is not found, the show
        // and hide methods do nothing and their two events never fire.
        loaddingDialog = GameObject.Find("ScreenADLoaddingDialog");
        if (loaddingDialog != null)
        {
            loaddingDialog.SetActive(false);
        }
        this.gameObject.transform.localScale = Vector3.one;
    }
		
    void Start()
    {
        // Order: startup notice first, then banner setup and the four ad loaders, then login; this
        // runs after this object's Awake, so utils and Instance are already set.
        GameSartupFinished();
        InitBanerAD("YOUR_ADMOB_BANNER_AD_UNIT_ID");
        LoadGoogleScreenAD("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
        LoadAdmobRewardAD("YOUR_ADMOB_REWARDED_AD_UNIT_ID");
        LoadVGScreenAD("YOUR_VUNGLE_APP_ID","YOUR_VUNGLE_REWARD_PLACEMENT_ID","YOUR_VUNGLE_GAMEOVER_PLACEMENT_ID");
        LoadCBScreenAD("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
	LoginGameCenter();
    }

    public void ShowAlertDialog(string msg,string bttext)
    {
        utils.ShowAlertDialog(msg, bttext);
    }

    /// <summary>
    /// baneradid
    /// </summary>
    /// <param name="adid"></param>
    public void InitBanerAD(string adid)
    {
        utils.InitBannerAD(adid);
    }

    public void ShowBannerAD(bool isBottom)
    {
        utils.ShowBannerAD(isBottom);
    }

    public void HideBannerAD()
    {
        utils.HideBannerAD();
    }

    /// <summary>
    /// googleScreenADid
    /// </summary>
    /// <param name="adid"></param>
    public void LoadGoogleScreenAD(string adid)
    {
        utils.LoadGoogleScreenAD(adid);
    }

    /// <summary>
    /// rewardadid
    /// </summary>
    /// <param name="adid"></param>
    public void LoadAdmobRewardAD(string adid)
    {
        utils.LoadAdmobRewardAD(adid);
    }

    /// <summary>
    /// The dialog is opened before the platform call; the base version closes it again inside that
    /// same call.
    /// </summary>
    public void ShowScreenAD()
    {
        ShowLoaddingDialog();
        utils.ShowScreenAD();
    }
    /// <summary>
    /// ALD [CHARTBOOST]
    /// </summary>
    /// <param name="adid"></param>
    /// <param name="appsign"></param>
    public void LoadCBScreenAD(string adid, string appsign)
    {
        utils.LoadCBScreenAD(adid, appsign);
    }

    /// <summary>
    /// ALD [VUNGLE]
    /// </summary>
    /// <param name="adid"></param>
    /// <param name="rewardPlacementid"></param>
    /// <param name="gameoverPlacementid"></param>
    public void LoadVGScreenAD(string adid, string rewardPlacementid, string gameoverPlacementid)
    {
        utils.LoadVGScreenAD(adid, rewardPlacementid, gameoverPlacementid);
    }


    public void ShowRewardAD()
    {
        ShowLoaddingDialog();
        utils.ShowRewardAD();
    }

    /// <summary>
    /// Only delegates; ShowRewardAD does not consult it, so callers must check it themselves.
    /// </summary>
    public bool HasRewardAD()
    {
        return utils.HasRewardAD();
    }

    public bool IsNetworkAvailable()
    {
        return utils.IsNetworkAvailable();
    }

    public void RateGame(string appid)
    {
        utils.RateGame(appid);
    }

    public void LoginGameCenter()
    {
        utils.LoginGameCenter();
    }

    /// <summary>
    /// The score is passed unchanged here; the Android layer multiplies it by 1000 and the iOS
    /// layer does not.
    /// </summary>
    public void PostScore(int score, string leaderboardId)
    {
        utils.PostScore(score, leaderboardId);
    }

    public void ShowLeaderboard(string leaderboardId)
    {
        utils.ShowLeaderboard(leaderboardId);
    }

    /// <summary>
    /// itemId
    /// </summary>
    /// <param name="itemId"></param>
    public void BuyItem(string itemId)
    {
        // Opening the dialog first means the base implementation, which closes it synchronously,
        // leaves it closed afterwards.
        ShowLoaddingDialog();
        utils.BuyItem(itemId);
    }

    public void RestoreItems()
    {
        ShowLoaddingDialog();
        utils.RestoreItems();
    }

    public void GetAllPurchasableItems(string itemIds)
    {
        ShowLoaddingDialog();
        utils.GetAllPurchasableItems(itemIds);
    }

    public void ShareGame(string msg, string url, string img)
    {
        utils.ShareGame(msg, url, img); 
    }

    public void ShowWebView(string url)
    {
        utils.ShowWebView(url);
    }

    public void GameSartupFinished()
    {
        utils.GameSartupFinished();
    }

    public bool CheckAppIsInstalledByPackgeName(string packgeName)
    {
        return utils.CheckAppIsInstalledByPackgeName(packgeName);
    }


    /// <summary>
    /// The show event fires just before the dialog is activated, and only when the dialog was found
    /// in Awake.
    /// </summary>
    public void ShowLoaddingDialog()
    {
        if (loaddingDialog != null)
        {
            OnLoaddingDialogShowEvent.Invoke();
            loaddingDialog.SetActive(true);
        }
    }
    /// <summary>
    /// Mirrors ShowLoaddingDialog: the hide event fires only when the dialog exists, then it is
    /// deactivated.
    /// </summary>
    public void HideLoaddingDialog(string msg)
    {
        if (loaddingDialog != null)
        {
            OnLoaddingDialogHideEvent.Invoke();
            loaddingDialog.SetActive(false);
        }
    }

    public void OnWaittingTaskFinished(string msg)
    {
        OnWaittingTaskFinishedEvent.Invoke();
    }

    public void RewardVideoComplete(string msg)
    {
        OnRewardVideoCompleteEvent.Invoke();
    }

    /// <summary>
    /// The string goes to listeners as it is; from the base layer it is a caller label, not an item
    /// id.
    /// </summary>
    public void OnBuyItemFinished(string msg)
    {
        OnBuyItemFinishedEvent.Invoke(msg);
    }

    public void OnRestoreItemFinished(string itemId)
    {
        OnIAPRestoreFinishedEvent.Invoke(itemId);
    }

    public void OnGetAllPurchasableItemsFinished(string msg)
    {
        OnGetAllPurchasableItemsFinishedEvent.Invoke(msg);
    }

    public void OnShareGameSuccessed()
    {
        OnShareGameFinishedEvent.Invoke();
    }
}
