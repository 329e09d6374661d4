/*
 * Checks the skill details panel, the ambient sound controller and the notification defaults
 * against the scene that Program.buildScene makes. Each test rebuilds that scene, so the shared
 * static i fields point at fresh objects with 300 diamonds and the default skills. The tests then
 * change diamonds, ad flags or a boost's end and read the animator integers and texts.
 */
using UnityEngine;
using Xunit;

// The scripts share their static i fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SkillDetailsTests{

	private SkillDetailsController details;

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts from a freshly built scene.
	/// </summary>
	public SkillDetailsTests(){
		Program.buildScene();
		details = SkillDetailsController.i;
	}

	private int state(string key){
		return details.animator.GetInteger(key);
	}

	[Fact]
	public void showsNameCostAndUpgradeButtonByDiamonds(){
		details.updateDetails(SkillsModel.Skills.Strength);
		Assert.Equal("Strength", details.nameText.text);
		Assert.Equal("200", details.costText.text);
		// 200 diamonds equal the 200 cost, which haveDiamonds accepts, giving state 1; one diamond
		// fewer gives 2, and maxed Speed gives 0.
		details.diamondsModel.diamonds = 200;
		details.updateCurrentSkillDetails();
		Assert.Equal(1, state("upgrade_button_state"));

		details.diamondsModel.diamonds = 199;
		details.updateCurrentSkillDetails();
		Assert.Equal(2, state("upgrade_button_state"));

		details.updateDetails(SkillsModel.Skills.Speed);
		Assert.Equal(0, state("upgrade_button_state"));
	}

	[Fact]
	public void boostButtonCountsDownOrHidesForPremiumOrOffersVideoOrDiamonds(){
		// Luck's boost is still running, giving 4; Strength has none, and its 300 diamonds fall
		// short of the 500 power-up, giving 3.
		details.updateDetails(SkillsModel.Skills.Luck);
		Assert.Equal(4, state("boost_button_state"));

		details.updateDetails(SkillsModel.Skills.Strength);
		Assert.Equal(3, state("boost_button_state"));
		details.diamondsModel.diamonds = 500;
		details.updateCurrentSkillDetails();
		Assert.Equal(2, state("boost_button_state"));

		details.diamondsModel.diamonds = 0;
		AdsManager.i.rewardedAdReady = true;
		details.updateCurrentSkillDetails();
		Assert.Equal(1, state("boost_button_state"));

		// Premium gives 0 even while a rewarded ad is ready.
		AdsManager.i.premium = true;
		details.updateCurrentSkillDetails();
		Assert.Equal(0, state("boost_button_state"));
	}

	[Theory]
	[InlineData(3725, "Time left: 1h 2m")]
	[InlineData(125, "Time left: 2m")]
	[InlineData(45, "Time left: 45s")]
	public void countdownShowsTimeLeftInTheLargestUnit(long secondsLeft, string expected){
		// This overrides the 3725 seconds that buildScene gave Luck; 3725 is 1h 2m 5s, shown as 1h
		// 2m, and 125 drops its 5 seconds to show 2m.
		SkillsModel.i.skillDefs[(int)SkillsModel.Skills.Luck].boostTimestamp = GameModel.getCurrentTimestamp() + secondsLeft;
		details.updateDetails(SkillsModel.Skills.Luck);
		details.gameObject.SendMessage("Update");
		// A second may pass between setting the boost and the frame.
		Assert.Contains(details.expiresInText.text, new[]{ expected, expected.Replace("45s", "44s") });
	}
}

public class SoundTests{

	[Fact]
	public void clipsReplaceEachOtherOneShotsOverlapAndStopEndsAll(){
		Program.buildScene();
		AmbientSfxController sfx = AmbientSfxController.i;
		AudioSource audioSource = sfx.GetComponent<AudioSource>();

		sfx.playCashSound();
		sfx.playMagicDustSound();
		Assert.Same(sfx.magicDustSound, audioSource.clip);
		Assert.Empty(audioSource.oneShots);
		sfx.playCashSound();
		sfx.playHooraySound();
		Assert.True(audioSource.isPlaying);
		Assert.Equal(new[]{ sfx.cashSound, sfx.hooraySound }, audioSource.oneShots);

		// The boost clip replaces magic dust, and the earlier one-shots are gone.
		sfx.playBoostSound();
		Assert.Same(sfx.boostSound, audioSource.clip);
		Assert.True(audioSource.isPlaying);
		Assert.Empty(audioSource.oneShots);

		sfx.playWooshSound();
		sfx.stopSound();
		Assert.False(audioSource.isPlaying);
		Assert.Empty(audioSource.oneShots);
	}
}

public class NotificationParamsTests{

	[Fact]
	public void soundVibrationAndLightAreOnByDefault(){
		NotificationParams notificationParams = new NotificationParams();
		Assert.True(notificationParams.Sound && notificationParams.Vibrate && notificationParams.Light);
	}
}
