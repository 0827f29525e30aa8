/*
 * Holds an app request's outcome: the raw FBResult, a success flag, the request id and the
 * recipient list, with the last two starting empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class FBAppRequestResult {
	public FBAppRequestResult() {
		
	}
	
	public FBResult Result;
	
	public bool IsSucceeded;
	public string ReuqestId = string.Empty;
	public List<string> Recipients = new List<string>();
	
}
