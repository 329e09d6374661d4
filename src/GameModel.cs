public static class GameModel{

	/// <summary>
	/// Now, in Unix seconds.
	/// </summary>
	public static long getCurrentTimestamp(){
		return System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}
}
