using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The start: each run of the README's "Runs", fed to the example as its printf does, prints the
// lines that the README gives under it, in that order (a line ending in … is cut short).
public class ReadmeRunsTests : Stage
{
	static readonly string Root = FindRoot(new DirectoryInfo(AppContext.BaseDirectory));

	static string FindRoot(DirectoryInfo folder) => File.Exists(Path.Combine(folder.FullName, "game.slnx")) ? folder.FullName : FindRoot(folder.Parent);

	// Each run: its typed lines, the example's arguments and the lines it must print.
	static List<(string input, string[] args, string[] expected)> Runs()
	{
		string[] readme = File.ReadAllLines(Path.Combine(Root, "README.md"));
		var runs = new List<(string, string[], string[])>();
		for (int i = Array.IndexOf(readme, "## Runs"); i < readme.Length; i++)
		{
			Match run = Regex.Match(readme[i], @"^(\s+)printf '(.*)' \| dotnet run --project example -- (.*)$");
			if (run.Success)
			{
				string indent = run.Groups[1].Value;
				string[] expected = readme.Skip(i + 1).TakeWhile(l => l.StartsWith(indent)).Select(l => l.Substring(indent.Length)).ToArray();
				runs.Add((run.Groups[2].Value.Replace("\\n", "\n"), run.Groups[3].Value.Split(' '), expected));
			}
		}
		return runs;
	}

	public static TheoryData<int> Numbers() => new TheoryData<int>(Enumerable.Range(1, Runs().Count));

	[Theory]
	[MemberData(nameof(Numbers))]
	public void RunPrintsWhatTheReadmeSays(int number)
	{
		Assert.Equal(15, Runs().Count);
		(string input, string[] args, string[] expected) = Runs()[number - 1];
		TextReader typed = Console.In;
		TextWriter screen = Console.Out;
		string folder = Environment.CurrentDirectory;
		var printed = new StringWriter();
		try
		{
			Console.SetIn(new StringReader(input));
			Console.SetOut(printed);
			Environment.CurrentDirectory = Root;
			Assert.Equal(0, typeof(Scene).Assembly.EntryPoint.Invoke(null, new object[] { args }));
		}
		finally
		{
			Console.SetIn(typed);
			Console.SetOut(screen);
			Environment.CurrentDirectory = folder;
		}

		string[] lines = printed.ToString().Split(Environment.NewLine);
		int at = 0;
		foreach (string line in expected)
		{
			at = Array.FindIndex(lines, at, l => line.EndsWith('…') ? l.StartsWith(line[..^1]) : l == line) + 1;
			Assert.True(at > 0, "run " + number + " did not print, in order: " + line + "\n" + printed);
		}
	}
}
