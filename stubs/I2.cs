// Stand-in for the I2 Localization asset: the current language's terms, which the start fills as the game's language asset would.
using System.Collections.Generic;

namespace I2.Loc{

	public static class ScriptLocalization{
		public static Dictionary<string, string> terms = new Dictionary<string, string>();

		public static string Get(string term){
			return terms.GetValueOrDefault(term);
		}
	}
}
