using System.IO;

namespace AppNs.Ui.Aaa
{
	/// <summary>
	/// Поток над звуковым файлом, прочитанным из базы
	/// </summary>
	public class MyMemoryStream : MemoryStream
	{
		public MyMemoryStream(byte[] buffer) : base(buffer)
		{
		}
	}
}
