namespace Bradefen.Core.IO {
	public class TempFileStream {
		public long Length { get; set; }
	}
}
