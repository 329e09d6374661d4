using UnityEngine;

/// <summary>
/// The skills and their levels, one skillDefs entry for each skill in the order of Skills, as the inspector fills it.
/// </summary>
public class SkillsModel: MonoBehaviour{

	public static SkillsModel i;

	public enum Skills{
		Speed,
		Strength,
		Luck
	}

	[System.Serializable]
	public class SkillLevelDef{
		public int cost;
	}

	[System.Serializable]
	public class SkillDef{
		public string name;
		/// <summary>
		/// Index of the current level in levels.
		/// </summary>
		public int level;
		public int powerUpCost;
		/// <summary>
		/// Unix seconds when the running boost ends; 0 when no boost runs.
		/// </summary>
		public long boostTimestamp;
		public SkillLevelDef[] levels;
	}

	public SkillDef[] skillDefs;

	void Awake(){
		i = this;
	}

	public SkillDef getSkillDef(Skills skill){
		return skillDefs[(int)skill];
	}

	public SkillLevelDef getCurrentLevelDef(Skills skill){
		SkillDef skillDef = getSkillDef(skill);
		return skillDef.levels[skillDef.level];
	}

	/// <summary>
	/// Null once the skill is maxed.
	/// </summary>
	public SkillLevelDef getNextLevelDef(Skills skill){
		SkillDef skillDef = getSkillDef(skill);
		return isMaxed(skill) ? null : skillDef.levels[skillDef.level + 1];
	}

	public bool isMaxed(Skills skill){
		SkillDef skillDef = getSkillDef(skill);
		return skillDef.level == skillDef.levels.Length - 1;
	}

	/// <summary>
	/// The next level's cost, 0 once the skill is maxed.
	/// </summary>
	public int getUpgradeCost(Skills skill){
		SkillLevelDef nextLevelDef = getNextLevelDef(skill);
		return nextLevelDef == null ? 0 : nextLevelDef.cost;
	}

	public int getPowerUpCost(Skills skill){
		return getSkillDef(skill).powerUpCost;
	}
}
