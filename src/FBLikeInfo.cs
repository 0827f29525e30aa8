/*
 * Plain holder for a like's id, name and category strings.
 */
using UnityEngine;


public  class FBLikeInfo {
	
	
	
	public string id;
	public string name;
	public string category;
	
}
