using System.IO;

namespace Bradefen.Core.IO {
	/// <summary>
	/// A read/write stream over a new temporary file that is deleted when the stream is closed; it keeps large
	/// contents out of memory.
	/// </summary>
	public class TempFileStream : FileStream {
		public TempFileStream() : base(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose) {
		}

		/// <summary>
		/// The whole content of the stream, whatever the current position.
		/// </summary>
		public byte[] ToArray() {
			Flush();
			long position = Position;
			var bytes = new byte[Length];
			Position = 0;
			int read = 0;
			while (read < bytes.Length) {
				int count = Read(bytes, read, bytes.Length - read);
				if (count == 0) {
					break;
				}
				read += count;
			}
			Position = position;
			return bytes;
		}
	}
}
