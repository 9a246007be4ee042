// Stand-in for the SocialConnector plugin: there is no share sheet. It prints and keeps the text and url
// that one would get.
public static class SocialConnector {
	public static string text;
	public static string url;

	public static void Share(string text, string url, string imagePath) {
		SocialConnector.text = text;
		SocialConnector.url = url;
		System.Console.WriteLine("share: " + text + " " + url);
	}
}
