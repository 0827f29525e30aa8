namespace NativeDialogModes
{
	/// <summary>
	/// Used to specify the mode into which the requested dialog will open into.
	/// </summary>
	public enum eModes {WEBVIEW_DIALOG_MODE, FAST_APP_SWITCH_SHARE_DIALOG};
}
