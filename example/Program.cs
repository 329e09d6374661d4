/*
 * Builds a scene by hand the way the engine would load it, then drives it from Main and prints
 * what the skill details panel and the sound object show. AddComponent wakes each component at
 * once, so every static i is set while the objects are built, and Start is sent only after all
 * three objects exist. Main shows each skill in turn, sending Update after each so the countdown
 * text is current, then plays three sounds and stops them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part, as Unity does when it loads the game's scene, then shows each skill and plays a few sounds.
/// </summary>
public class Program{

	/// <summary>
	/// Builds the objects that the scene holds, wakes them, then calls Start on them.
	/// </summary>
	public static void buildScene(){
		GameObject models = new GameObject("Models");
		models.AddComponent<AdsManager>();
		// Entries follow the order of Skills, since getSkillDef indexes by the enum value. Speed
		// sits at level 2 of levels 0 to 2, so it is maxed with upgrade cost 0; Strength's next
		// level costs 200; Luck's boost ends 3725 seconds from now.
		models.AddComponent<SkillsModel>().skillDefs = new SkillsModel.SkillDef[]{
			skillDef("Speed", 2, 100, 0, 0, 150, 300),
			skillDef("Strength", 0, 500, 0, 0, 200, 450),
			skillDef("Luck", 0, 80, GameModel.getCurrentTimestamp() + 3725, 0, 400, 800)
		};
		DiamondsModel diamondsModel = models.AddComponent<DiamondsModel>();
		// 300 covers Strength's 200 upgrade but not its 500 power-up.
		diamondsModel.diamonds = 300;

		GameObject panel = new GameObject("SkillDetails");
		SkillDetailsController details = panel.AddComponent<SkillDetailsController>();
		details.animator = new Animator();
		details.nameText = new Text();
		details.descriptionText = new Text();
		details.costText = new Text();
		details.expiresInText = new Text();
		details.diamondsModel = diamondsModel;
		details.expiresInHoursFormat = "{0}h {1}m";
		details.expiresInMinutesFormat = "{0}m";
		details.expiresInSecondsFormat = "{0}s";

		GameObject sound = new GameObject("Sound");
		sound.AddComponent<AudioSource>();
		AmbientSfxController sfx = sound.AddComponent<AmbientSfxController>();
		// Each public AudioClip field gets its own clip named after the field, so the printed
		// output names which sound played.
		foreach (var field in typeof(AmbientSfxController).GetFields()){
			if (field.FieldType == typeof(AudioClip)){
				field.SetValue(sfx, new AudioClip{ name = field.Name });
			}
		}
		I2.Loc.ScriptLocalization.terms["TIME_LEFT_TXT"] = "Time left:";

		foreach (GameObject gameObject in new[]{ models, panel, sound }){
			gameObject.SendMessage("Start");
		}
	}

	private static SkillsModel.SkillDef skillDef(string name, int level, int powerUpCost, long boostTimestamp, params int[] costs){
		return new SkillsModel.SkillDef{
			name = name,
			level = level,
			powerUpCost = powerUpCost,
			boostTimestamp = boostTimestamp,
			levels = Array.ConvertAll(costs, cost => new SkillsModel.SkillLevelDef{ cost = cost })
		};
	}

	public static void Main(){
		buildScene();
		SkillDetailsController details = SkillDetailsController.i;
		// Enum.GetValues lists Speed, Strength, Luck in value order.
		foreach (SkillsModel.Skills skill in Enum.GetValues<SkillsModel.Skills>()){
			details.updateDetails(skill);
			details.gameObject.SendMessage("Update");
			Console.WriteLine(details.nameText.text + ": cost " + details.costText.text
				+ ", upgrade button state " + details.animator.GetInteger("upgrade_button_state")
				+ ", boost button state " + details.animator.GetInteger("boost_button_state") + ", " + details.expiresInText.text);
		}

		AmbientSfxController sfx = AmbientSfxController.i;
		AudioSource audioSource = sfx.GetComponent<AudioSource>();
		sfx.playMagicDustSound();
		sfx.playCashSound();
		sfx.playHooraySound();
		Console.WriteLine("Playing " + audioSource.clip.name + " with one-shots " + string.Join(", ", audioSource.oneShots.ConvertAll(clip => clip.name)));
		// The tests expect stopping to clear both the playing flag and the one-shots, so the next
		// line prints False and 0.
		sfx.stopSound();
		Console.WriteLine("Stopped: playing " + audioSource.isPlaying + ", one-shots " + audioSource.oneShots.Count);
	}
}
