/*
 * Shares a texture to Instagram by encoding it as Base64 PNG text and passing it to
 * AN_SocialSharingProxy. OnPostSuccess and OnPostFailed then report the outcome through the static
 * OnPostingCompleteAction event.
 */
using UnityEngine;
using System;


public class AndroidInstagramManager : SA_Singleton<AndroidInstagramManager> {

	
	
	//--------------------------------------
	//  EVENTS
	//--------------------------------------
	
	
	public static event Action<InstagramPostResult> OnPostingCompleteAction =  delegate {};
	
	public void Share(Texture2D texture) {
		Share(texture, string.Empty);
	}


	public void Share(Texture2D texture, string message) {
		
		
		byte[] bytes = texture.EncodeToPNG();
		string image =  Convert.ToBase64String(bytes);
		
		
		AN_SocialSharingProxy.InstagramPostImage(image, message);
		
		
		
	}
	
	
	private void OnPostSuccess() {
		OnPostingCompleteAction(InstagramPostResult.RESULT_OK);
	}
	
	
	/// <summary>
	/// A data string of "2" gives INTERNAL_EXCEPTION, while "1" or any other number gives
	/// NO_APPLICATION_INSTALLED. Non-numeric text makes Convert.ToInt32 throw before the event is
	/// raised.
	/// </summary>
	private void OnPostFailed(string data) {
		
		int code = Convert.ToInt32(data);
		
		
		InstagramPostResult instagramPostResult = InstagramPostResult.NO_APPLICATION_INSTALLED;
		switch(code) {
		case 1:
			instagramPostResult = InstagramPostResult.NO_APPLICATION_INSTALLED;
			break;
		case 2: 
			instagramPostResult = InstagramPostResult.INTERNAL_EXCEPTION;
			break;
		}
		
		OnPostingCompleteAction(instagramPostResult);
	}
	
	
}
