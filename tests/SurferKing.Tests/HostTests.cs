using System.IO;
using Xunit;

/// <summary>
/// What the example host prints of what the phone would play and show.
/// </summary>
public class HostTests : Game {

	static string Said(params string[] lines) {
		StringWriter output = new StringWriter();
		foreach (string line in lines) {
			Host.Command(line, output);
		}
		return output.ToString();
	}

	[Fact]
	public void ShowListsTheSeSinceTheLastShowAndWhereNamesTheSprite() {
		Assert.Contains("played SE 3", Said("tap", "wait 0.1", "show"));
		string menu = Said("wait 1.2", "show");
		Assert.Contains("played SE 5", menu);
		Assert.DoesNotContain("played SE 3", menu);
		Enter();
		Assert.EndsWith("showing toe B\n", Said("send toe_button OnClick", "wait 0.1", "where tsumasaki_M_L").Replace("\r", ""));
	}
}
