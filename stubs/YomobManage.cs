// Stand-in for the rewarded-ad SDK's manager: no ad service runs here. An ad is always ready, and
// showing one prints a line and grants its reward at once.
using UnityEngine;
using UnityEngine.Events;

public class YomobManage : MonoBehaviour
{
    public bool GetAdsReady()
    {
        return true;
    }

    public void ShowRewardedAd(UnityAction _Action)
    {
        print("rewarded ad shown");
        _Action();
    }
}
