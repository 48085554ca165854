// Stand-in for Microsoft.Toolkit.Uwp.Notifications (Windows toasts): only the members that
// src/Main.cs calls. Show writes the toast's texts as one line on standard output.
namespace Microsoft.Toolkit.Uwp.Notifications;

using System;
using System.Collections.Generic;

public enum ToastScenario { Alarm }

public class ToastButton
{
	public string Content { get; private set; } = string.Empty;

	public ToastButton SetContent(string content)
	{
		Content = content;
		return this;
	}
}

public class ToastContentBuilder
{
	private readonly List<string> _texts = [];
	private readonly List<string> _buttons = [];
	private ToastScenario? _scenario;

	public ToastContentBuilder AddText(string text)
	{
		_texts.Add(text);
		return this;
	}

	public ToastContentBuilder AddButton(ToastButton button)
	{
		_buttons.Add(button.Content);
		return this;
	}

	/// <summary>
	/// In this stub the scenario only tags the printed line. In Windows, the Alarm scenario keeps
	/// the toast on screen until the user dismisses it.
	/// </summary>
	public ToastContentBuilder SetToastScenario(ToastScenario scenario)
	{
		_scenario = scenario;
		return this;
	}

	public void Show()
	{
		var buttons = _buttons.Count == 0 ? string.Empty : " [" + string.Join("] [", _buttons) + "]";
		var scenario = _scenario.HasValue ? $" ({_scenario})" : string.Empty;
		Console.WriteLine($"Toast{scenario}: {string.Join(" - ", _texts)}{buttons}");
	}
}
