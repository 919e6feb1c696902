using UnityEngine;

// The share from the main menu. No Facebook SDK is built in: the request goes to Facebook's
// web share dialog, opened in the browser.
public class mgFacebook
{
	public const string SHARE_DIALOG_URL = "https://www.facebook.com/sharer/sharer.php?u=";
	public const string SHARE_LINK = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_LITE_PACKAGE_ID";

	public static mgFacebook Instance = new mgFacebook();

	public void StartShare()
	{
		enFaceBookRequestPack request = new enFaceBookRequestPack();
		request.type = enFaceBookRequestPack.TYPE_SHARE;
		Send(request);
	}

	void Send(enFaceBookRequestPack request)
	{
		if (request.type == enFaceBookRequestPack.TYPE_SHARE)
			Application.OpenURL(SHARE_DIALOG_URL + WWW.EscapeURL(SHARE_LINK));
	}
}
