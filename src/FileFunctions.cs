/*
 * Wraps File reads, writes, appends and moves so that failures become error dialogs instead of
 * exceptions. Each method catches the System.IO exception family and shows a MessageBox whose body
 * and caption come from the language array, sometimes with the path or the exception's own message
 * added. The array is supplied through RefObject and shared with the caller, so RefObject must run
 * before any call that can fail. Nothing is rethrown: Reader hands back an empty array and the
 * other methods simply return, so a caller learns of a failure only through the dialog.
 */
using System.IO;
using System.Windows.Forms;
namespace XML_Joiner
{
	internal class FileFunctions
	{
		/// <summary>
		/// Holds the caller's array itself, not a copy, so later edits to its entries show up in
		/// these dialogs; the handlers index up to 16, so it needs at least 17 entries.
		/// </summary>
		string[] language;
		/// <summary>
		/// Must be called before any failing call here, because every catch block reads language
		/// and would otherwise hit a null field.
		/// </summary>
		internal void RefObject(ref string[] refobj)
		{
			language = refobj;
		}
		/// <summary>
		/// On Windows this is "\r\n"; it puts the path on its own line under the message.
		/// </summary>
		string lnSep = System.Environment.NewLine;
		/// <summary>
		/// Reads the file with File.ReadAllLines' default encoding detection and returns one string
		/// per line.
		/// </summary>
		internal string[] Reader(string file)
		{
			// Starting with an empty array means a failed read returns zero lines, so a caller
			// cannot tell a failed read from an empty file.
			string[] value = new string[0];
			try
			{
				// The catches below follow C# ordering: FileNotFound, DirectoryNotFound and
				// PathTooLong derive from IOException, and ArgumentNullException derives from
				// ArgumentException, so each must appear before its base type.
				value = File.ReadAllLines(file);
			}
			catch (System.UnauthorizedAccessException)
			{
				MessageBox.Show(language[9] + lnSep + file, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(language[8], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.FileNotFoundException)
			{
				MessageBox.Show(language[4] + "\n" + file, language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentNullException)
			{
				MessageBox.Show(language[7], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.PathTooLongException)
			{
				MessageBox.Show(language[5], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Security.SecurityException e)
			{
				MessageBox.Show(e.Message, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException e)
			{
				// Reached only by I/O errors not matched above, for example a file held open by
				// another process; the system message is shown as is.
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.NotSupportedException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentException)
			{
				// Covers path problems other than null, such as an empty string.
				MessageBox.Show(language[16], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return value;
		}
		/// <summary>
		/// Same as the other Reader, but decodes with the given encoding instead of detecting it.
		/// </summary>
		internal string[] Reader(string file, System.Text.Encoding encoding)
		{
			string[] value = new string[0];
			try
			{
				value = File.ReadAllLines(file, encoding);
			}
			catch (System.UnauthorizedAccessException)
			{
				MessageBox.Show(language[9] + lnSep + file, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(language[8], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.FileNotFoundException)
			{
				MessageBox.Show(language[4] + lnSep + file, language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentNullException)
			{
				MessageBox.Show(language[7], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.PathTooLongException)
			{
				MessageBox.Show(language[5], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Security.SecurityException e)
			{
				MessageBox.Show(e.Message, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.NotSupportedException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentException)
			{
				MessageBox.Show(language[16], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return value;
		}
		/// <summary>
		/// Moves or renames one file, with the same dialogs as the readers.
		/// </summary>
		internal void Move(string source, string destination)
		{
			try
			{
				// File.Move throws IOException when destination already exists, so that case lands
				// in the language[13] handler with the system message.
				File.Move(source, destination);
			}
			catch (System.UnauthorizedAccessException)
			{
				MessageBox.Show(language[9] + lnSep + source, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(language[8], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.FileNotFoundException)
			{
				MessageBox.Show(language[4] + lnSep + source, language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.PathTooLongException)
			{
				MessageBox.Show(language[5], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Security.SecurityException e)
			{
				MessageBox.Show(e.Message, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.NotSupportedException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentException)
			{
				// Move has no ArgumentNullException catch, so a null source or destination falls
				// through to this base-type handler and shows language[16] rather than
				// language[7].
				MessageBox.Show(language[16], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Appends every element to file with no separator, creating the file if needed;
		/// {"&lt;a&gt;", "&lt;/a&gt;"} adds "&lt;a&gt;&lt;/a&gt;" with no line break.
		/// </summary>
		internal void AppendText(string[] Text, string file)
		{
			try
			{
				// Each pass opens and closes the file, so an error partway leaves the earlier
				// elements already written; an empty array writes nothing and creates no file.
				for(int i = 0; i < Text.Length; i++)
				{
					File.AppendAllText(file, Text[i]);
				}
			}
			catch (System.UnauthorizedAccessException)
			{
				MessageBox.Show(language[9] + lnSep + file, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(language[8], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.FileNotFoundException)
			{
				MessageBox.Show(language[4] + lnSep + file, language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentNullException)
			{
				MessageBox.Show(language[7], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.PathTooLongException)
			{
				MessageBox.Show(language[5], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Security.SecurityException e)
			{
				MessageBox.Show(e.Message, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.NotSupportedException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentException)
			{
				MessageBox.Show(language[16], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Replaces the whole file with Text, one element per line, each followed by a newline.
		/// </summary>
		internal void Writer(string[] Text, string file)
		{
			try
			{
				// Uses File.WriteAllLines' default UTF-8 encoding without a byte order mark; call
				// the overload below to choose another encoding.
				File.WriteAllLines(file, Text);
			}
			catch (System.UnauthorizedAccessException)
			{
				MessageBox.Show(language[9] + lnSep + file, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(language[8], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.FileNotFoundException)
			{
				MessageBox.Show(language[4] + lnSep + file, language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentNullException)
			{
				MessageBox.Show(language[7], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.PathTooLongException)
			{
				MessageBox.Show(language[5], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Security.SecurityException e)
			{
				MessageBox.Show(e.Message, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.NotSupportedException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentException)
			{
				MessageBox.Show(language[16], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Same as the Writer above, but encodes with the given encoding, which decides any byte
		/// order mark written at the start.
		/// </summary>
		internal void Writer(string[] Text, string file, System.Text.Encoding encoding)
		{
			try
			{
				File.WriteAllLines(file, Text, encoding);
			}
			catch (System.UnauthorizedAccessException)
			{
				MessageBox.Show(language[9] + lnSep + file, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(language[8], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.FileNotFoundException)
			{
				MessageBox.Show(language[4] + lnSep + file, language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentNullException)
			{
				MessageBox.Show(language[7], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.PathTooLongException)
			{
				MessageBox.Show(language[5], language[14], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Security.SecurityException e)
			{
				MessageBox.Show(e.Message, language[15], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.NotSupportedException e)
			{
				MessageBox.Show(e.Message, language[13], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.ArgumentException)
			{
				MessageBox.Show(language[16], language[10], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
