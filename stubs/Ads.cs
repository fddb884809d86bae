// Stand-ins for the ad plug-ins, Unity Ads and the AdMob banner, which can't run here: they only
// record the calls, so that a run can show them.
using UnityEngine;

public static class UnityAdsHelper
{
	public static int ShownAds;

	public static void ShowAd()
	{
		ShownAds++;
	}
}

/// <summary>
/// The component of the object named AdMobNorreRixController.
/// </summary>
public class AdMobNorreRixController : MonoBehaviour
{
	public bool BannerHidden;

	public virtual void HideAdmobBanner()
	{
		BannerHidden = true;
	}
}
