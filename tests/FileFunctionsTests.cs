/*
 * Checks FileFunctions against real files in a fresh temporary folder. A table of captions "m0" to
 * "m16" lets failure tests tell which message index was reported, read from the form the call
 * opens.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
namespace XML_Joiner
{
	public class FileFunctionsTests : System.IDisposable
	{
		FileFunctions files = new FileFunctions();
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own random folder,
		/// which Dispose deletes with its contents.
		/// </summary>
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Encoding latin = Encoding.GetEncoding("iso-8859-1");

		public FileFunctionsTests()
		{
			string[] language = Enumerable.Range(0, 17).Select(i => "m" + i).ToArray();
			files.RefObject(ref language);
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Runs the job while a 100 ms Windows Forms timer closes the first open form and keeps its
		/// caption. Ticks arrive only while a message loop runs, such as a modal form's. The result
		/// is null if no form was seen.
		/// </summary>
		string Caption(System.Action job)
		{
			string caption = null;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				if (Application.OpenForms.Count > 0)
				{
					caption = Application.OpenForms[0].Text;
					Application.OpenForms[0].Close();
				}
			};
			timer.Start();
			job();
			timer.Stop();
			return caption;
		}

		[Fact]
		public void ReaderReadsLines()
		{
			string file = Path.Combine(folder, "a.txt");
			// The trailing newline adds no empty third line.
			File.WriteAllText(file, "one\ntwo\n");
			Assert.Equal(new[] { "one", "two" }, files.Reader(file));
			// In ISO-8859-1 the single byte 0xE9 is é.
			File.WriteAllBytes(file, new byte[] { 0xE9 });
			Assert.Equal(new[] { "é" }, files.Reader(file, latin));
		}

		[Fact]
		public void WriterReplacesFile()
		{
			string file = Path.Combine(folder, "a.txt");
			File.WriteAllText(file, "old\nold\nold");
			files.Writer(new[] { "one", "two" }, file);
			// Three old lines become two, so the file is replaced rather than appended to.
			Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(file));
			files.Writer(new[] { "é" }, file, latin);
			Assert.Equal(0xE9, File.ReadAllBytes(file)[0]);
		}

		[Fact]
		public void AppendTextAddsEachPieceAsGiven()
		{
			string file = Path.Combine(folder, "a.txt");
			File.WriteAllText(file, "one");
			files.AppendText(new[] { "two", " three" }, file);
			// No separator is added: "one" + "two" + " three".
			Assert.Equal("onetwo three", File.ReadAllText(file));
		}

		[Fact]
		public void MoveMovesFile()
		{
			string source = Path.Combine(folder, "a.txt");
			string destination = Path.Combine(folder, "b.txt");
			File.WriteAllText(source, "one");
			files.Move(source, destination);
			Assert.False(File.Exists(source));
			Assert.Equal("one", File.ReadAllText(destination));
		}

		[Fact]
		public void FailuresShowCaptionFromMessageTable()
		{
			string missing = Path.Combine(folder, "missing.txt");
			string[] value = null;
			Assert.Equal("m14", Caption(() => value = files.Reader(missing)));
			// A failed read returns an empty array, not null.
			Assert.Empty(value);
			Assert.Equal("m14", Caption(() => value = files.Reader(missing, latin)));
			Assert.Empty(value);
			Assert.Equal("m14", Caption(() => files.Writer(new[] { "one" }, Path.Combine(folder, "none", "a.txt"))));
			string source = Path.Combine(folder, "a.txt");
			string destination = Path.Combine(folder, "b.txt");
			File.WriteAllText(source, "one");
			File.WriteAllText(destination, "two");
			// Moving onto an existing file reports index 13 and leaves the destination's text
			// unchanged.
			Assert.Equal("m13", Caption(() => files.Move(source, destination)));
			Assert.Equal("two", File.ReadAllText(destination));
			Assert.Equal("m10", Caption(() => files.AppendText(new[] { "one" }, null)));
		}
	}
}
