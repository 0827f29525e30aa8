// Stand-in for the Android plugin's sharing proxy, which hands the post to the Instagram app on the
// device. It writes out what it would post and, as there is no Instagram app here, answers the
// manager as the Android side does when the app is missing.
using System;
using System.Buffers.Binary;
using UnityEngine;

public static class AN_SocialSharingProxy {
	public static void InstagramPostImage(string image, string message) {
		byte[] png = Convert.FromBase64String(image);
		// A PNG keeps its width and height as big-endian numbers at bytes 16 and 20.
		int ancho = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16));
		int alto = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20));
		Console.WriteLine("Instagram post: \"" + message + "\" with a " + ancho + "x" + alto + " image");
		GameObject.Find("AndroidInstagramManager").SendMessage("OnPostFailed", "1");
	}
}
