/*
 * Wraps an FBResult as read-only success, data and error values.
 */
using UnityEngine;
using System;


public class FB_APIResult {
	
	private bool _IsSucceeded;
	private string _Data = string.Empty;
	private string _Error = string.Empty;
	
	/// <summary>
	/// A null Error counts as success and copies Text into the data. Otherwise only the error is
	/// kept, and the data stays empty.
	/// </summary>
	public FB_APIResult(FBResult result) {
		if(result.Error == null) {
			_IsSucceeded 	= true;
			_Data 			= result.Text;
		} else {
			_IsSucceeded 	= false;
			_Error			= result.Error;
		}


		

	}
	
	public bool IsSucceeded {
		get {
			return _IsSucceeded;
		}
	}
	
	/// <summary>
	/// Returns the same data as Responce.
	/// </summary>
	[Obsolete("responce is deprecated, please use Responce instead.")]
	public string responce {
		get {
			return _Data;
		}
	}

	public string Responce {
		get {
			return _Data;
		}
	}
	
	public string Error {
		get {
			return _Error;
		}
	}
}
