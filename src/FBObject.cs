/*
 * Holds an object's id, title, type, creation time and image URLs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class FBObject {
	public FBObject() {
		
	}
	
	
	public string Id;
	public string Title;
	public string Type;
	public DateTime CreatedTime;
	public string CreatedTimeString;
	public List<string> ImageUrls = new List<string> ();

	/// <summary>
	/// The raw string is stored before DateTime.Parse, so it is kept even when parsing throws on
	/// unreadable text.
	/// </summary>
	public void SetCreatedTime(string time_string) {
		CreatedTimeString = time_string;
		CreatedTime = DateTime.Parse(time_string);
	}
	
	

	public void AddImageUrl(string url){
		ImageUrls.Add(url);
	}
}
