// Stand-in for Microsoft.WindowsAPICodePack.Taskbar (the Windows taskbar overlay badge): only the
// members that src/Main.cs calls. The overlay's title is written as one line on standard output.
namespace Microsoft.WindowsAPICodePack.Taskbar;

using System;
using System.Drawing;

public class TaskbarManager
{
	public static TaskbarManager Instance { get; } = new TaskbarManager();

	public void SetOverlayIcon(IntPtr windowHandle, Icon icon, string accessibilityText)
	{
		Console.WriteLine(icon == null ? "Taskbar overlay cleared" : $"Taskbar overlay: {accessibilityText}");
	}
}
