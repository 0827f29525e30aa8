/*
 * Holds the string names for the Instagram post success and failure events.
 */
using UnityEngine;


public class InstagramEvents {
	public const string POST_SUCCEEDED = "post_succeeded";
	public const string POST_FAILED = "post_failed";
}
