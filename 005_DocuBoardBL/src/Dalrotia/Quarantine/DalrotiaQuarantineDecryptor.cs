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

/// <summary>
/// Recovers a quarantined file's content from the bytes that follow its UTF-16 header.
/// </summary>
public class DalrotiaQuarantineDecryptor
{
	public async Task DecryptVirus(string sourcePath, FileStream destinationStream, IProgress<int> progress = null)
	{
		int num = await GetIndexOfHeaderEnd(sourcePath);
		using (FileStream fileStream = File.OpenRead(sourcePath))
		{
			// The whole file is read into one buffer, so files over int.MaxValue bytes are not
			// supported.
			int num2 = (int)fileStream.Length;
			byte[] array = new byte[num2];
			int num3 = 0;
			int num4 = 4048;
			int num5;
			while ((num5 = fileStream.Read(array, num3, (num2 - num3 <= num4) ? (num2 - num3) : num4)) > 0)
			{
				// Only the first chunk skips the header: its first num bytes are not written.
				if (num3 == 0)
				{
					destinationStream.Write(DecryptBuffer(array, num, num5 - num), num, num5 - num);
				}
				else
				{
					destinationStream.Write(DecryptBuffer(array, num3, num5), num3, num5);
				}
				Array.Clear(array, num3, num5);
				num3 += num5;
				// Progress is a percentage of bytes read. For example, 4048 of 8096 bytes reports
				// 50.
				progress?.Report((int)Math.Round(100m / (decimal)num2 * (decimal)num3, 1, MidpointRounding.ToEven));
			}
		}
	}

	private byte[] DecryptBuffer(byte[] buffer, int offset, int count)
	{
		// A single-byte XOR, so applying it twice restores the input.
		byte b = 170;
		for (int i = 0; i < count; i++)
		{
			buffer[offset + i] ^= b;
		}
		return buffer;
	}

	/// <summary>
	/// Returns the header length in bytes. Each UTF-16 char counts as 2 bytes. For example, a path
	/// found after 40 chars, a 20-char path, then 5 chars before a NUL give 80 + 40 + 10 + 2 = 132.
	/// </summary>
	private async Task<int> GetIndexOfHeaderEnd(string sourcePath)
	{
		int offsetIndex = 0;
		string filePath = await GetFilePathFromQuarantineData(sourcePath);
		char[] array = new char[1536];
		using (StreamReader streamReader = new StreamReader(sourcePath, Encoding.Unicode))
		{
			await streamReader.ReadBlockAsync(array, 0, array.Length);
		}
		string text = new string(array);
		// Only the first 1536 chars are searched. If the path is missing there, array2[1] throws.
		string[] array2 = text.Split(new string[1] { filePath }, StringSplitOptions.None);
		offsetIndex += Encoding.Unicode.GetByteCount(array2[0]) + Encoding.Unicode.GetByteCount(filePath);
		text = array2[1];
		// An optional "!end" marker, matched case-insensitively, is skipped along with the text
		// before it.
		if (text.ToLower().Contains("!end"))
		{
			array2 = Regex.Split(text, "!end", RegexOptions.IgnoreCase);
			text = array2[1];
			offsetIndex += Encoding.Unicode.GetByteCount(array2[0]) + Encoding.Unicode.GetByteCount("!end");
		}
		text = text.Split('\0').FirstOrDefault();
		if (text != null)
		{
			offsetIndex += Encoding.Unicode.GetByteCount(text);
		}
		// Skips the 2-byte NUL that ends the header.
		offsetIndex += Encoding.Unicode.GetByteCount('\0'.ToString());
		return offsetIndex;
	}

	private async Task<string> GetFilePathFromQuarantineData(string filePath)
	{
		char[] array = new char[1536];
		using (StreamReader streamReader = new StreamReader(filePath, Encoding.Unicode))
		{
			await streamReader.ReadBlockAsync(array, 0, array.Length);
		}
		string text = new string(array);
		// The marker must appear within the first 1536 chars, or indexing [1] throws.
		string text2 = Regex.Split(text, "StorageObjects\\\\AVLab", RegexOptions.IgnoreCase)[1];
		string text3 = text.Substring(0, text.Length - text2.Length);
		// Re-attaches the two characters just before the marker.
		text3 = text3.Substring(text3.Length - 2);
		text2 = text3 + text2;
		text2 = Regex.Split(text2 ?? "", "PROGRA~2", RegexOptions.IgnoreCase).FirstOrDefault()?.Trim();
		text2 = Regex.Split(text2 ?? "", "PROGRA~1", RegexOptions.IgnoreCase).FirstOrDefault()?.Trim();
		// Keeps everything from the first drive-letter pattern on. If there is no match, the
		// result is an empty string.
		text2 = Regex.Match(text2 ?? "", "[a-zA-Z]:\\\\.*").Value;
		Console.WriteLine(text2);
		return text2;
	}
}
