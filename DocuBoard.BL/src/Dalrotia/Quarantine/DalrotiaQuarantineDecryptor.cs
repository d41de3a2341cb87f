/*
 * Restores the original bytes of a Dalrotia quarantine file into a destination stream. The first
 * 1536 UTF-16 characters are read to find the original file path after the StorageObjects\AVLab
 * marker. The header's byte length is then measured up to that path, an optional !end marker and
 * the next null character. DecryptVirus skips that many bytes, XORs every remaining byte with one
 * constant and reports percent progress after each chunk.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Services;

namespace DocuBoard.BL.Dalrotia.Quarantine;

public class DalrotiaQuarantineDecryptor
{
	public async Task DecryptVirus(string sourcePath, FileStream destinationStream, IProgress<int> progress = null)
	{
		// The header length is in bytes, as it is measured with Encoding.Unicode, which uses two
		// bytes per character.
		int headerLength = await GetIndexOfHeaderEnd(sourcePath);
		using (FileStream fileStream = File.OpenRead(sourcePath))
		{
			int fileLength = (int)fileStream.Length;
			// The buffer holds the whole file, and each chunk is read into the next free position
			// of it. The caller owns destinationStream, which is written to but not flushed or
			// closed here.
			byte[] buffer = new byte[fileLength];
			int position = 0;
			int chunkSize = 4048;
			int bytesRead;
			while ((bytesRead = fileStream.Read(buffer, position, (fileLength - position <= chunkSize) ? (fileLength - position) : chunkSize)) > 0)
			{
				// Only the first chunk skips the header: its first headerLength bytes are not written.
				if (position == 0)
				{
					// headerLength must not exceed the first chunk, which is 4048 bytes or the
					// whole file if shorter. A larger header makes the count negative, and Write
					// throws.
					destinationStream.Write(DecryptBuffer(buffer, headerLength, bytesRead - headerLength), headerLength, bytesRead - headerLength);
				}
				else
				{
					destinationStream.Write(DecryptBuffer(buffer, position, bytesRead), position, bytesRead);
				}
				// Each chunk is cleared right after it is written.
				Array.Clear(buffer, position, bytesRead);
				position += bytesRead;
				// For a 10000-byte file, after the first chunk 100 / 10000 * 4048 = 40.48, which
				// rounds to 40.5 and is cast to 40. The last chunk reports 100.
				progress?.Report((int)Math.Round(100m / fileLength * position, 1, MidpointRounding.ToEven));
			}
		}
	}

	/// <summary>
	/// The buffer is modified in place and the same array is returned. XOR with 170 undoes itself,
	/// so applying it twice restores the input.
	/// </summary>
	private byte[] DecryptBuffer(byte[] buffer, int offset, int count)
	{
		byte b = 170;
		for (int i = 0; i < count; i++)
		{
			buffer[offset + i] ^= b;
		}
		return buffer;
	}

	private async Task<int> GetIndexOfHeaderEnd(string sourcePath)
	{
		int offsetIndex = 0;
		string filePath = await GetFilePathFromQuarantineData(sourcePath);
		char[] chars = new char[1536];
		using (StreamReader streamReader = new StreamReader(sourcePath, Encoding.Unicode))
		{
			await streamReader.ReadBlockAsync(chars, 0, chars.Length);
		}
		string text = new string(chars);
		// Only the first 1536 chars are searched. If the path is missing there, parts[1] throws.
		string[] parts = text.Split(new string[1] { filePath }, StringSplitOptions.None);
		// If the path starts after 120 characters and is 40 characters long, the offset becomes
		// 240 + 80 = 320 bytes.
		offsetIndex += Encoding.Unicode.GetByteCount(parts[0]) + Encoding.Unicode.GetByteCount(filePath);
		text = parts[1];
		if (text.ToLower().Contains("!end"))
		{
			parts = Regex.Split(text, "!end", RegexOptions.IgnoreCase);
			text = parts[1];
			offsetIndex += Encoding.Unicode.GetByteCount(parts[0]) + Encoding.Unicode.GetByteCount("!end");
		}
		text = text.Split('\0').FirstOrDefault();
		if (text != null)
		{
			offsetIndex += Encoding.Unicode.GetByteCount(text);
		}
		// The terminating null character adds 2 more bytes.
		offsetIndex += Encoding.Unicode.GetByteCount('\0'.ToString());
		return offsetIndex;
	}

	private async Task<string> GetFilePathFromQuarantineData(string filePath)
	{
		char[] chars = new char[1536];
		using (StreamReader streamReader = new StreamReader(filePath, Encoding.Unicode))
		{
			await streamReader.ReadBlockAsync(chars, 0, chars.Length);
		}
		string text = new string(chars);
		// Index [1] throws when the marker is not within the first 1536 characters.
		string path = Regex.Split(text, "StorageObjects\\\\AVLab", RegexOptions.IgnoreCase)[1];
		string prefix = text.Substring(0, text.Length - path.Length);
		prefix = prefix.Substring(prefix.Length - 2);
		path = prefix + path;
		// The text is cut at the first PROGRA~2 and then at the first PROGRA~1, keeping only what
		// comes before each.
		path = Regex.Split(path ?? "", "PROGRA~2", RegexOptions.IgnoreCase).FirstOrDefault()?.Trim();
		path = Regex.Split(path ?? "", "PROGRA~1", RegexOptions.IgnoreCase).FirstOrDefault()?.Trim();
		// The regex keeps the first drive-letter path, such as C:\..., up to the end of its line.
		// An empty result means no such path was found.
		path = Regex.Match(path ?? "", "[a-zA-Z]:\\\\.*").Value;
		Console.WriteLine(path);
		return path;
	}
}
