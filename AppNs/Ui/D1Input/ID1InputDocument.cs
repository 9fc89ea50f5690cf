using AppBaseNs.Interfaces;

namespace AppNs.Ui.D1Input
{
	/// <summary>
	/// Документ ввода строки, который может открывать вложенные документы того же типа
	/// </summary>
	public interface ID1InputDocument : IInputStringDocument
	{
		int NestedLevel { get; set; }
	}
}
