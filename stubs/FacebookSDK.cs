// Stand-in for the Facebook SDK, which can't be had here: each call writes one line with what it
// would send.
using System;
using System.Collections.Generic;
using System.Globalization;

public static class FB {
	public static void ActivateApp() {
		Console.WriteLine("FB.ActivateApp");
	}

	public static class AppEvents {
		public static void LogEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) {
			string linea = "FB.AppEvents.LogEvent " + logEvent;
			if (valueToSum != null) {
				linea += " valueToSum=" + valueToSum.Value.ToString(CultureInfo.InvariantCulture);
			}
			if (parameters != null) {
				foreach (KeyValuePair<string, object> parametro in parameters) {
					linea += " " + parametro.Key + "=" + parametro.Value;
				}
			}
			Console.WriteLine(linea);
		}
	}
}

/// <summary>
/// The answer of a Graph API call: its text, or the error when it failed.
/// </summary>
public class FBResult {
	public string Text;
	public string Error;
}
