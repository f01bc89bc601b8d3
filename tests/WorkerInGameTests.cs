/*
 * Runs Program.Main with each case's arguments, feeding the typed lines as standard input and
 * capturing standard output. It then checks the printed lines against the expected ones.
 */
using Xunit;
public class WorkerInGameTests
{
	// Arguments, typed lines, printed lines in order; "!": never printed.
	[Theory]
	[InlineData("master Ann", "OnJoinedRoom|OnPhotonPlayerConnected Bob|start|back", "Puck at (0, 112, 0)|ad1 turned to (0, 180, 0)|ad2 turned to (0, 180, 0)|AR camera off|waiting shown|Player1 at (0, 240, -2276)|waiting hidden|start screen shown|start screen hidden|AR camera on|OnLeftRoom (local)|LoadScene Menu|win hidden")]
	[InlineData("client Bob Ann", "OnJoinedRoom|OnMasterClientSwitched Ann|OnMasterClientSwitched Bob|OnPhotonInstantiate Ann", "touch axis inverted: True|touch axis inverted: True|Player2 at (0, 240, 2276)|oponent: Ann|Ann is Master Client now.|You are Master Client now.|OnPhotonInstantiate Ann|!waiting shown|!AR camera off")]
	[InlineData("client", "", "LoadScene Menu")]
	[InlineData("master Ann Bob", "OnPhotonPlayerConnected Cy|OnPhotonPlayerDisconnected Bob|OnDisconnectedFromPhoton x|OnFailedToConnectToPhoton x", "LoadScene Menu|LoadScene Menu|LoadScene Menu|!start screen shown")]
	public void Job(string args, string typed, string expected) {
		var output = new StringWriter();
		// Each | becomes a line break, so every piece is one line that Main reads until input
		// ends.
		Console.SetIn(new StringReader(typed.Replace('|', '\n')));
		Console.SetOut(output);
		Program.Main(args.Split(' '));
		var lines = output.ToString().Split(Environment.NewLine).ToList();
		// next moves just past each match, so expected lines must appear in order: if "waiting
		// shown" is found at index 4, the next search starts at 5.
		var next = 0;
		foreach (var line in expected.Split('|')) {
			// A "!" entry is checked against all printed lines and does not move next.
			if (line[0] == '!') Assert.DoesNotContain(line[1..], lines);
			else Assert.True((next = lines.IndexOf(line, next) + 1) > 0, line);
		}
	}
}
