/// <summary>
/// Outcome of posting an image to Instagram, handed on by OnPostingCompleteAction.
/// </summary>
public enum InstagramPostResult {
	RESULT_OK,
	NO_APPLICATION_INSTALLED,
	INTERNAL_EXCEPTION
}
