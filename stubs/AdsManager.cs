// Stand-in for the ads and in-app purchase services: not premium and no rewarded ad ready, unless a test's own call sets them.
using UnityEngine;

public class AdsManager: MonoBehaviour{

	public static AdsManager i;

	public bool premium;
	public bool rewardedAdReady;

	void Awake(){
		i = this;
	}

	public bool isPremium(){
		return premium;
	}

	public bool isRewardedAdReady(){
		return rewardedAdReady;
	}
}
