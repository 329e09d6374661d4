using UnityEngine;

/// <summary>
/// The player's diamonds.
/// </summary>
public class DiamondsModel: MonoBehaviour{

	public int diamonds;

	public bool haveDiamonds(int cost){
		return diamonds >= cost;
	}
}
