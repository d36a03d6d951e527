// Stand-in for the AutoCAD .NET API, Autodesk.AutoCAD.EditorInput: messages and prompts of the command line, only the
// members that 003 uses. Not part of the product.
using StandIns.AutoCAD;

namespace Autodesk.AutoCAD.EditorInput
{
	public enum PromptStatus
	{
		OK,
		Cancel,
	}

	/// <summary>
	/// Writes to and reads from the stand-in's command line.
	/// </summary>
	public class Editor
	{
		internal Editor()
		{
		}

		public void WriteMessage(string message, params object[] parameter)
		{
			CommandLine.Write(parameter == null || parameter.Length == 0 ? message : string.Format(message, parameter));
		}

		/// <summary>
		/// The stand-in draws nothing, so there is nothing to regenerate.
		/// </summary>
		public void Regen()
		{
		}

		/// <summary>
		/// Takes the next input (a space or line end ends it, quotes keep spaces); Enter gives the default value,
		/// Escape or the end of input cancels.
		/// </summary>
		public PromptResult GetString(PromptStringOptions options)
		{
			string value = CommandLine.Prompt(options.Message + (options.DefaultValue == null ? "" : " <" + options.DefaultValue + ">") + ": ", false);
			if (value == null)
			{
				return new PromptResult(PromptStatus.Cancel, null);
			}
			return new PromptResult(PromptStatus.OK, value.Length == 0 && options.DefaultValue != null ? options.DefaultValue : value);
		}
	}

	public class PromptStringOptions
	{
		public PromptStringOptions(string message)
		{
			Message = message;
		}

		public string Message { get; }
		public string DefaultValue { get; set; }
	}

	public class PromptResult
	{
		internal PromptResult(PromptStatus status, string stringResult)
		{
			Status = status;
			StringResult = stringResult;
		}

		public PromptStatus Status { get; }
		public string StringResult { get; }
	}
}
