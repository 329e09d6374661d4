/*
 * Drives a skill detail panel: updateDetails fills the name text and sets integer parameters on an
 * Animator that pick the upgrade and boost button states. Update rewrites a localized time-left
 * label every frame while a boost end timestamp is held. The instance is published through a
 * static field on Awake, so other code can re-render the last shown skill through
 * updateCurrentSkillDetails. Button states depend on the diamond balance, premium status and
 * whether a rewarded ad is ready.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SkillDetailsController : MonoBehaviour {

	public static SkillDetailsController i;
	
	private static string ANIM_PREF_UPGRADE_BUTTON_STATE_KEY = "upgrade_button_state";
	private static int ANIM_PREF_UPGRADE_BUTTON_STATE_ON = 1;
	private static int ANIM_PREF_UPGRADE_BUTTON_STATE_OFF = 2;
	/// <summary>
	/// Never assigned, so both HIDE states are zero, the int default.
	/// </summary>
	private static int ANIM_PREF_UPGRADE_BUTTON_STATE_HIDE;

	private static string ANIM_PREF_BOOST_BUTTON_STATE_KEY = "boost_button_state";
	private static int ANIM_PREF_BOOST_BUTTON_STATE_VIDEO = 1;
	private static int ANIM_PREF_BOOST_BUTTON_STATE_DIAMONDS_ON = 2;
	private static int ANIM_PREF_BOOST_BUTTON_STATE_DIAMONDS_OFF = 3;
	private static int ANIM_PREF_BOOST_BUTTON_STATE_HIDE;
	private static int ANIM_PREF_BOOST_BUTTON_STATE_COUNTDOWN = 4;

	public string expiresInHoursFormat;
	public string expiresInMinutesFormat;
	public string expiresInSecondsFormat;

	public GameObject powerUpForDiamondsButton;
	public GameObject powerUpForVideoButton;
	public Animator animator;
	public Text nameText;
	public Text descriptionText;
	public Text costText;
	public Text expiresInText;
	public DiamondsModel diamondsModel;
	
	private long boostToTimestamp;
	private SkillsModel.Skills currentSkill;
	
	private void Awake(){
		i = this;
	}

	private void Update(){
		// Zero means no countdown. updateDetails resets this field and only showBoostCountdown
		// sets it.
		if (boostToTimestamp != 0){
			long currentTimestamp = GameModel.getCurrentTimestamp();
			long leftTime = boostToTimestamp - currentTimestamp;
			// The difference is read as seconds. For example, 3725 gives Hours 1 and Minutes 2, so
			// the hours format gets 1 and 2. A value of 59 falls through to the seconds format.
			TimeSpan t = TimeSpan.FromSeconds(leftTime);
			expiresInText.text = I2.Loc.ScriptLocalization.Get("TIME_LEFT_TXT") + " ";
			if (t.Hours > 0){
				expiresInText.text += string.Format(expiresInHoursFormat, t.Hours, t.Minutes);
			} else if (t.Minutes > 0){
				expiresInText.text += string.Format(expiresInMinutesFormat, t.Minutes);
			} else {
				expiresInText.text += string.Format(expiresInSecondsFormat, t.Seconds);
			}
			
		}
	}

	public void updateCurrentSkillDetails(){
		// Before any updateDetails call, currentSkill holds the enum's default value.
		updateDetails(currentSkill);
	}
	
	public void updateDetails(SkillsModel.Skills skill){
		currentSkill = skill;
		SkillsModel.SkillDef skillDef = SkillsModel.i.getSkillDef(skill);
		SkillsModel.SkillLevelDef nextLevelDef = SkillsModel.i.getNextLevelDef(skill);
		int upgradeCost = SkillsModel.i.getUpgradeCost(skill);
		SkillsModel.SkillLevelDef currentLevelDef = SkillsModel.i.getCurrentLevelDef(skill);
		boostToTimestamp = 0;
		
		nameText.text = skillDef.name;
		descriptionText.text = string.Empty;
		
		if (!SkillsModel.i.isMaxed(skill)){
			costText.text = upgradeCost.ToString();
			// updateUpgradeButtonState also sets the boost state to hide. The boost branch below
			// has to run after it to set the final boost state.
			updateUpgradeButtonState(upgradeCost);
		} else {
			animator.SetInteger(ANIM_PREF_UPGRADE_BUTTON_STATE_KEY, ANIM_PREF_UPGRADE_BUTTON_STATE_HIDE);
		}
		
		// A positive boost timestamp is shown as a countdown. Premium users with no active boost
		// get no boost button.
		if (skillDef.boostTimestamp > 0){
			showBoostCountdown(skillDef.boostTimestamp);
		} else if (AdsManager.i.isPremium()){
			animator.SetInteger(ANIM_PREF_BOOST_BUTTON_STATE_KEY, ANIM_PREF_BOOST_BUTTON_STATE_HIDE);
		} else {
			showBuyBoost(SkillsModel.i.getPowerUpCost(skill));
		}
	}
	
	private void showBoostCountdown(long targetTimestamp){
		animator.SetInteger(ANIM_PREF_BOOST_BUTTON_STATE_KEY, ANIM_PREF_BOOST_BUTTON_STATE_COUNTDOWN);
		boostToTimestamp = targetTimestamp;
	}
	
	private void showBuyBoost(int cost){
		// A ready rewarded ad wins over diamonds, whatever the balance.
		if (AdsManager.i.isRewardedAdReady()){
			animator.SetInteger(ANIM_PREF_BOOST_BUTTON_STATE_KEY, ANIM_PREF_BOOST_BUTTON_STATE_VIDEO);
		} else if (diamondsModel.haveDiamonds(cost)){
			animator.SetInteger(ANIM_PREF_BOOST_BUTTON_STATE_KEY, ANIM_PREF_BOOST_BUTTON_STATE_DIAMONDS_ON);
		} else {
			animator.SetInteger(ANIM_PREF_BOOST_BUTTON_STATE_KEY, ANIM_PREF_BOOST_BUTTON_STATE_DIAMONDS_OFF);
		}
	}
	
	public void updateUpgradeButtonState(int cost){	
		animator.SetInteger(ANIM_PREF_BOOST_BUTTON_STATE_KEY, ANIM_PREF_BOOST_BUTTON_STATE_HIDE);
		
		if (diamondsModel.haveDiamonds(cost)) {
			animator.SetInteger(ANIM_PREF_UPGRADE_BUTTON_STATE_KEY, ANIM_PREF_UPGRADE_BUTTON_STATE_ON);
		} else {
			animator.SetInteger(ANIM_PREF_UPGRADE_BUTTON_STATE_KEY, ANIM_PREF_UPGRADE_BUTTON_STATE_OFF);
		}
	}
	
}
