/* Stand-in for the iOS native plugin, which can't be had here: one C function for each DllImport of
   src/iOSPlatformUtils.cs. Each prints its name and arguments as one line; the device it stands in
   for is offline and has no ad loaded, so the bool ones answer false. */
#include <stdarg.h>
#include <stdio.h>

static int say(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vprintf(format, args);
    va_end(args);
    printf("\n");
    fflush(stdout);
    return 0;
}

void ShowAlertDialog_(const char *msg, const char *bttext) { say("ShowAlertDialog_(%s, %s)", msg, bttext); }
void InitBannerAD_(const char *adid) { say("InitBannerAD_(%s)", adid); }
void ShowBannerAD_(int isBottom) { say("ShowBannerAD_(%d)", isBottom); }
void HideBannerAD_(void) { say("HideBannerAD_()"); }
void LoadGoogleScreenAD_(const char *adid) { say("LoadGoogleScreenAD_(%s)", adid); }
void LoadAdmobRewardAD_(const char *adid) { say("LoadAdmobRewardAD_(%s)", adid); }
void ShowScreenAD_(void) { say("ShowScreenAD_()"); }
int isNetworkAvailable_(void) { return say("isNetworkAvailable_()"); }
void LoadCBScreenAD_(const char *adid, const char *appsign) { say("LoadCBScreenAD_(%s, %s)", adid, appsign); }
void LoadVGScreenAD_(const char *adid, const char *rewardPlacementid, const char *gameoverPlacementid)
{
    say("LoadVGScreenAD_(%s, %s, %s)", adid, rewardPlacementid, gameoverPlacementid);
}
void ShowRewardAD_(void) { say("ShowRewardAD_()"); }
int HasRewardAD_(void) { return say("HasRewardAD_()"); }
void RateGame_(const char *appid) { say("RateGame_(%s)", appid); }
void LoginGameCenter_(void) { say("LoginGameCenter_()"); }
void PostScore_(int score, const char *leaderboardId) { say("PostScore_(%d, %s)", score, leaderboardId); }
void ShowLeaderboard_(const char *leaderboardId) { say("ShowLeaderboard_(%s)", leaderboardId); }
void BuyItem_(const char *itemId) { say("BuyItem_(%s)", itemId); }
void RestoreItems_(void) { say("RestoreItems_()"); }
void GetAllPurchasableItems_(const char *items) { say("GetAllPurchasableItems_(%s)", items); }
void ShareGame_(const char *msg, const char *url, const char *img) { say("ShareGame_(%s, %s, %s)", msg, url, img); }
void ShowWebView_(const char *url) { say("ShowWebView_(%s)", url); }
void GameSartupFinished_(void) { say("GameSartupFinished_()"); }
