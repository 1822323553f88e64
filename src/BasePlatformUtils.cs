/*
 * Supplies the fallback platform layer used when the game runs neither on Android nor on iPhone,
 * and the base class both native layers override. Every virtual method logs its name; ShowScreenAD
 * also hides the loading dialog, while ShowRewardAD, BuyItem, RestoreItems and
 * GetAllPurchasableItems hide it and then raise completion events through the non-virtual helpers
 * at the bottom. Those helpers forward into the CrossPlatform singleton. Because CrossPlatform
 * shows the dialog just before these calls, in the editor the open, close and events all happen
 * within one synchronous call.
 */
using UnityEngine;

public class BasePlatformUtils
{
    public BasePlatformUtils()
    {
    }

    public virtual void ShowAlertDialog(string msg, string btText)
    {
        Debug.Log("BasePlatformUtils.ShowAlertDialog");
    }

    public virtual void InitBannerAD(string adid)
    {
        Debug.Log("BasePlatformUtils.InitBannerAD");
    }

    public virtual void ShowBannerAD(bool isBottom)
    {
        Debug.Log("BasePlatformUtils.ShowBannerAD");   
    }

    public virtual void HideBannerAD()
    {
        Debug.Log("BasePlatformUtils.HideBannerAD");
    }

    public virtual void LoadGoogleScreenAD(string adid)
    {
        Debug.Log("BasePlatformUtils.LoadGoogleScreenAD");
    }

    public virtual void LoadAdmobRewardAD(string adid)
    {
        Debug.Log("BasePlatformUtils.LoadAdmobRewardAD");
    }

    public virtual void ShowScreenAD()
    {
        Debug.Log("BasePlatformUtils.ShowScreenAD");
        HideLoaddingDialog();
    }

    /// <summary>
    /// Returns true unconditionally, so network checks always pass off-device.
    /// </summary>
    public virtual bool IsNetworkAvailable()
    {
        Debug.Log("BasePlatformUtils.isNetworkAvailable");
        return true;
    }

    public virtual void LoadCBScreenAD(string adid, string appsign)
    {
        Debug.Log("BasePlatformUtils.LoadCBScreenAD");
    }

    public virtual void LoadVGScreenAD(string adid, string rewardPlacementid, string gameoverPlacementid)
    {
        Debug.Log("BasePlatformUtils.LoadVGScreenAD");
    }

    /// <summary>
    /// Simulates a finished reward video in this order: close dialog, raise waiting-finished, then
    /// reward-complete, so reward listeners run with the dialog already closed.
    /// </summary>
    public virtual void ShowRewardAD()
    {
        Debug.Log("BasePlatformUtils.ShowRewardAD");
        HideLoaddingDialog();
        OnWaittingTaskFinished();
        RewardVideoComplete();
    }

    /// <summary>
    /// Returns false even though ShowRewardAD above simulates a completed reward.
    /// </summary>
    public virtual bool HasRewardAD()
    {
        Debug.Log("BasePlatformUtils.HasRewardAD");
        return false; 
    }

    public virtual void RateGame(string appid)
    {
        Debug.Log("BasePlatformUtils.RateGame");
    }

    public virtual void LoginGameCenter()
    {
        Debug.Log("BasePlatformUtils.LoginGameCenter");
    }

    public virtual void PostScore(int score, string leaderboardId)
    {
        Debug.Log("BasePlatformUtils.PostScore");
    }

    public virtual void ShowLeaderboard(string leaderboardId)
    {
        Debug.Log("BasePlatformUtils.ShowLeaderboard");
    }

    /// <summary>
    /// Purchase listeners receive the literal text "BasePlatformUtils.OnBuyItemFinished" as their
    /// string argument, not itemId.
    /// </summary>
    public virtual void BuyItem(string itemId)
    {
        Debug.Log("BasePlatformUtils.BuyItem");
        HideLoaddingDialog();
        OnWaittingTaskFinished();
        OnBuyItemFinished();
    }

    /// <summary>
    /// Restore listeners likewise receive the caller label
    /// "BasePlatformUtils.OnRestoreItemFinished" rather than an item id.
    /// </summary>
    public virtual void RestoreItems()
    {
        Debug.Log("BasePlatformUtils.RestoreItems");
        HideLoaddingDialog();
        OnWaittingTaskFinished();
        OnRestoreItemFinished();
    }

    /// <summary>
    /// items is not read; item-list listeners get the caller label passed by
    /// OnGetAllPurchasableItemsFinished.
    /// </summary>
    public virtual void GetAllPurchasableItems(string items)
    {
        Debug.Log("BasePlatformUtils.GetAllPurchasableItems");
        HideLoaddingDialog();
        OnWaittingTaskFinished();
        OnGetAllPurchasableItemsFinished();
    }

    public virtual void ShareGame(string msg, string url, string img)
    {
        Debug.Log("BasePlatformUtils.ShareGame");
    }

    public virtual void ShowWebView(string url)
    {
        Debug.Log("BasePlatformUtils.ShowWebView");
    }

    public virtual void GameSartupFinished()
    {
        Debug.Log("BasePlatformUtils.GameSartupFinished");
    }

    /// <summary>
    /// Returns false for any package name.
    /// </summary>
    public virtual bool CheckAppIsInstalledByPackgeName(string packgeName)
    {
        Debug.Log("BasePlatformUtils.CheckAppIsInstalledByPackgeName");
        return false;
    }

    /// <summary>
    /// These helpers dereference CrossPlatform.Instance without a null check, so a CrossPlatform
    /// whose Awake has already run must exist before any of them is called.
    /// </summary>
    public void ShowLoaddingDialog()
    {
        CrossPlatform.Instance.ShowLoaddingDialog();
        Debug.Log("BasePlatformUtils.ShowLoaddingDialog");
    }

    public void HideLoaddingDialog()
    {
        CrossPlatform.Instance.HideLoaddingDialog("BasePlatformUtils.HideLoaddingDialog");
        Debug.Log("BasePlatformUtils.HideLoaddingDialog");
    }

    public void OnWaittingTaskFinished()
    {
        CrossPlatform.Instance.OnWaittingTaskFinished("BasePlatformUtils.OnWaittingTaskFinished");
        Debug.Log("BasePlatformUtils.OnWaittingTaskFinished");
    }

    public void RewardVideoComplete()
    {
        CrossPlatform.Instance.RewardVideoComplete("BasePlatformUtils.RewardVideoComplete");
        Debug.Log("BasePlatformUtils.RewardVideoComplete");
    }

    public void OnBuyItemFinished()
    {
        CrossPlatform.Instance.OnBuyItemFinished("BasePlatformUtils.OnBuyItemFinished");
        Debug.Log("BasePlatformUtils.OnBuyItemFinished");
    }

    public void OnRestoreItemFinished()
    {
        CrossPlatform.Instance.OnRestoreItemFinished("BasePlatformUtils.OnRestoreItemFinished");
        Debug.Log("BasePlatformUtils.OnRestoreItemFinished");
    }

    public void OnGetAllPurchasableItemsFinished()
    {
        CrossPlatform.Instance.OnGetAllPurchasableItemsFinished("BasePlatformUtils.OnGetAllPurchasableItemsFinished");
        Debug.Log("BasePlatformUtils.OnGetAllPurchasableItemsFinished");
    }

}
