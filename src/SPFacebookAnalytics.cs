/*
 * Logs standard Facebook app events through FB.AppEvents.LogEvent. Each helper builds a fresh
 * dictionary of fb_ parameters, picks the event name and passes an optional value to sum: a price,
 * a credit amount, a rating or null. Boolean inputs are sent as the integers 1 and 0, and currency
 * defaults to "USD" wherever it is taken. LogEvent passes custom events straight through.
 */
using UnityEngine;
using System.Collections.Generic;

public static class SPFacebookAnalytics {
	
	/// <summary>
	/// Forwards directly to FB.ActivateApp with no parameters.
	/// </summary>
	public static  void  ActivateApp(){
		FB.ActivateApp();
	}
	
	/// <summary>
	/// Sends no value to sum; the level goes only into fb_level, so AchievedLevel(3) logs fb_level
	/// = 3.
	/// </summary>
	public static  void  AchievedLevel(int level){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		parameters["fb_level"] = level;
		FB.AppEvents.LogEvent ("fb_mobile_level_achieved", null, parameters);
	}
	
	
	public static  void  AddedPaymentInfo(bool IsPaymentInfoAvailable){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		// true becomes 1 and false 0, the same form used for every flag in this class.
		int val  = 0;
		if(IsPaymentInfoAvailable) {
			val = 1;
		}
		parameters["fb_payment_info_available"] = val;
		
		FB.AppEvents.LogEvent ("fb_mobile_add_payment_info", null, parameters);
	}
	
	
	
	/// <summary>
	/// The price is passed as the value to sum, while id, type and currency go in only as
	/// parameters.
	/// </summary>
	public static void  AddedToCart(float price, string id, string type, string currency = "USD"){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		parameters["fb_content_id"] = id;
		parameters["fb_content_type"] = type;
		parameters["fb_currency"] = currency;
		FB.AppEvents.LogEvent ("fb_mobile_add_to_cart",  price, parameters);
	}
	
	
	public static void  AddedToWishlist(float price, string id, string type, string currency = "USD"){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		parameters["fb_content_id"] = id;
		parameters["fb_content_type"] = type;
		parameters["fb_currency"] = currency;
		FB.AppEvents.LogEvent ("fb_mobile_add_to_wishlist",  price, parameters);
	}
	
	
	/// <summary>
	/// The registration method is the only parameter, and no value is summed.
	/// </summary>
	public static void  CompletedRegistration(string RegistrationMethod){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		parameters["fb_registration_method"] = RegistrationMethod;
		
		FB.AppEvents.LogEvent ("fb_mobile_complete_registration",  null, parameters);
	}
	
	/// <summary>
	/// Logs fb_success as 1 or 0 together with the content id, with no value to sum.
	/// </summary>
	public static void  CompletedTutorial(bool IsIsSuccsessed, string ContentId){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		int val  = 0;
		if(IsIsSuccsessed) {
			val = 1;
		}
		
		
		parameters["fb_success"] = val;
		parameters["fb_content_id"] = ContentId;
		
		
		FB.AppEvents.LogEvent ("fb_mobile_tutorial_completion",  null, parameters);
	}
	
	
	/// <summary>
	/// Price is the value to sum, the item count goes in fb_num_items and the payment flag is sent
	/// as 1 or 0. For example, 9.99 with 2 items and true logs 9.99 with fb_num_items 2 and
	/// fb_payment_info_available 1.
	/// </summary>
	public static  void  InitiatedCheckout(float price, int itemsCount, string ContentType, string ContentId, bool IsPaymentInfoAvailable, string Currency = "USD"){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		
		int val  = 0;
		if(IsPaymentInfoAvailable) {
			val = 1;
		}
		
		parameters["fb_content_type"] = ContentType;
		parameters["fb_content_id"] = ContentId;
		parameters["fb_num_items"] = itemsCount;
		parameters["fb_payment_info_available"] = val;
		parameters["fb_currency"] = Currency;
		
		FB.AppEvents.LogEvent ("fb_mobile_initiated_checkout",  price, parameters);
	}
	
	
	/// <summary>
	/// Unlike InitiatedCheckout, no payment flag is sent.
	/// </summary>
	public static  void  Purchased(float price, int itemsCount, string ContentType, string ContentId, string Currency = "USD"){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		
		parameters["fb_num_items"] = itemsCount;
		parameters["fb_content_type"] = ContentType;
		parameters["fb_content_id"] = ContentId;
		parameters["fb_currency"] = Currency;
		
		FB.AppEvents.LogEvent ("fb_mobile_purchase",  price, parameters);
	}
	
	
	/// <summary>
	/// The rating itself is the summed value, and MaxRating gives its scale, for example 4 out of 5.
	/// </summary>
	public static void Rated(int Rating, string ContentType, string ContentId, int MaxRating){
		// Rating goes in as the value to sum, while MaxRating is sent only as the
		// fb_max_rating_value parameter.
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		
		parameters["fb_content_type"] = ContentType;
		parameters["fb_content_id"] = ContentId;
		parameters["fb_max_rating_value"] = MaxRating;
		
		FB.AppEvents.LogEvent ("fb_mobile_rate",  Rating, parameters);
	}
	
	
	/// <summary>
	/// The success flag is sent as 1 or 0 next to the search text, with no value to sum.
	/// </summary>
	public static  void  Searched(string ContentType, string SearchString, bool IsIsSuccsessed){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		
		int val  = 0;
		if(IsIsSuccsessed) {
			val = 1;
		}
		
		parameters["fb_content_type"] = ContentType;
		parameters["fb_search_string"] = SearchString;
		parameters["fb_success"] = val;
		
		FB.AppEvents.LogEvent ("fb_mobile_search",  null, parameters);
	}
	
	
	/// <summary>
	/// credit is the value to sum, and no currency is attached.
	/// </summary>
	public static void SpentCredits(float credit, string ContentType, string ContentId){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		parameters["fb_content_type"] = ContentType;
		parameters["fb_content_id"] = ContentId;
		FB.AppEvents.LogEvent ("fb_mobile_spent_credits",  credit, parameters);
	}
	
	
	/// <summary>
	/// The text goes into fb_description with no value to sum.
	/// </summary>
	public static void UnlockedAchievement(string Describtion){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		parameters["fb_description"] = Describtion;
		FB.AppEvents.LogEvent ("fb_mobile_achievement_unlocked",  null, parameters);
	}
	
	
	/// <summary>
	/// Passes its arguments unchanged, so a null valueToSum or null parameters are handed straight
	/// to the SDK.
	/// </summary>
	public static  void  LogEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null){
		FB.AppEvents.LogEvent (logEvent, valueToSum, parameters);
	}
	
	
	/// <summary>
	/// Price is the value to sum and the currency only a parameter, as in AddedToCart.
	/// </summary>
	public static  void  ViewedContent(float price, string ContentType, string ContentId, string Currency = "USD"){
		Dictionary<string, object>  parameters = new Dictionary<string, object>();
		
		parameters["fb_content_type"] = ContentType;
		parameters["fb_content_id"] = ContentId;
		parameters["fb_currency"] = Currency;
		FB.AppEvents.LogEvent ("fb_mobile_content_view",  price, parameters);
	}
}
