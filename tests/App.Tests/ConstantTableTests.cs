using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace App.Tests
{
	public class ConstantTableTests
	{
		private static readonly Regex Reads = new Regex(
			@"(ConstantTable\.Get(Int|Float|Double)|Constants\.Get(Value|Double)|NativeFlagReader\.Read(Int32))\(\s*(0x[0-9A-Fa-f]+|[0-9]+)u?\s*\)");

		internal static string RepoRoot()
		{
			DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(typeof(ConstantTableTests).Assembly.Location));
			while (!File.Exists(Path.Combine(dir.FullName, "App.csproj")))
			{
				dir = dir.Parent;
			}
			return dir.FullName;
		}

		[Fact]
		public void EveryOffsetTheCompiledSourcesReadIsInTheTable()
		{
			string root = RepoRoot();
			var files = XDocument.Load(Path.Combine(root, "App.csproj")).Descendants("Compile")
				.Select(c => Path.Combine(root, (string)c.Attribute("Include"))).ToList();
			Assert.NotEmpty(files);
			var table = (System.Collections.IDictionary)typeof(ConstantTable).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			var missing = files.SelectMany(f => Reads.Matches(File.ReadAllText(f)).Cast<Match>()
					.Select(m => m.Groups[5].Value)
					.Select(v => v.StartsWith("0x") ? System.Convert.ToInt32(v, 16) : int.Parse(v))
					.Where(offset => !table.Contains(offset))
					.Select(offset => Path.GetFileName(f) + ":" + offset))
				.ToList();
			Assert.True(missing.Count == 0, "offsets not in the table: " + string.Join(", ", missing));
		}
	}
}
