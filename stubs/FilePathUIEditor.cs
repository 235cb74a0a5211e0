// Stand-in for the Visual Studio designer's file picker of the maker's design library: the designer host is
// not here, so this is a plain UITypeEditor that edits the path as text.
namespace Infragistics.WebUI.Design
{
	using System.Drawing.Design;

	/// <summary>
	/// Designer editor of a file path property (plain text here).
	/// </summary>
	public class FilePathUIEditor : UITypeEditor
	{
	}
}
