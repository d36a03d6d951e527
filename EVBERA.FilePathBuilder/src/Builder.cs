/*
 * Builds a target folder path under a publish root from a layout choice and, depending on the
 * layout, a file name, a number or a source path. GetPath picks one builder method per layout,
 * then passes its result through RemoveIncorrectChars, which strips invalid path characters, trims
 * each folder segment and drops the trailing separator. The name-based layouts cut fixed slices of
 * the file name, minus its extension, into nested folders. The class holds no state, so calls are
 * independent of one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace EVBERA.FilePathBuilder
{
	public class Builder
	{
		#region Public methods

		public static string GetPath(TargetStructure targetStructure, string publishRoot, string fileName = null, string number = null, string fullPath = null)
		{
			try
			{
				string resultPath = string.Empty;

				// A value with no matching case leaves resultPath empty before the cleanup step.
				switch (targetStructure)
				{
					case TargetStructure.FlatList:
						resultPath = GetFlatListPath(publishRoot);
						break;
					case TargetStructure.FolderHirearchy:
						resultPath = GetFolderHirearchyPath(publishRoot, fullPath);
						break;
					case TargetStructure.EcoNumber:
						resultPath = GetDateNowEcoNumberPath(publishRoot, number);
						break;
					case TargetStructure.XX_XX_XXXXXXXX:
						resultPath = GetXX_XX_XXXXXXXXPath(publishRoot, fileName);
						break;
					case TargetStructure.XX_XXXXXXXX:
						resultPath = GetXX_XXXXXXXXPath(publishRoot, fileName);
						break;
					case TargetStructure.XXX_XX:
						resultPath = GetXXX_XXPath(publishRoot, fileName);
						break;
					case TargetStructure.X_XX_XX_XX:
						resultPath = GetX_XX_XX_XXPath(publishRoot, fileName);
						break;
					case TargetStructure.XX_XX_XX_XXXXXXXXX:
						resultPath = GetXX_XX_XX_XXXXXXXXXPath(publishRoot, fileName);
						break;
				}

				// Every layout's result goes through this cleanup, so the trailing backslash that
				// some builders add is removed here.
				resultPath = RemoveIncorrectChars(resultPath);

				return resultPath;
			}
			catch (Exception ex)
			{
				// Callers receive a plain Exception carrying only the inner message, which
				// includes the builder's prefix where one was added.
				throw new Exception(ex.Message);
			}
		}

		#endregion
		#region Private (supporting) methods

		/// <summary>
		/// Works on the part after the drive root: segments are split on backslashes, trimmed, then
		/// recombined with the root. For example, "C:\Pub\Docs. \AB" becomes "C:\Pub\Docs\AB".
		/// </summary>
		private static string RemoveIncorrectChars(string path)
		{
			string result = String.Empty;
			string invalidFreePath = System.IO.Path.GetInvalidPathChars().Aggregate(path, (current, c) => current.Replace(c.ToString(), string.Empty));
			string pathDriveLetter = Directory.GetDirectoryRoot(invalidFreePath);

			// The root is cut off so that splitting and trimming touch only folder segments; it is
			// re-attached in the Combine below.
			invalidFreePath = invalidFreePath.StartsWith(pathDriveLetter) ? invalidFreePath.Substring(pathDriveLetter.Length) : invalidFreePath;
			if (String.IsNullOrWhiteSpace(invalidFreePath))
			{
				// If nothing remains after the root, the original input is returned as given, with
				// any invalid characters still in it.
				return path;
			}
			string[] splittedPath = invalidFreePath.Split('\\');
			if (splittedPath.Length > 0)
			{
				for (int i = 0; i < splittedPath.Length; i++)
				{
					if (!string.IsNullOrWhiteSpace(splittedPath[i]))
					{
						// Trailing dots, commas and semicolons are cut, so "Docs. " becomes
						// "Docs"; whitespace-only segments are left as they are.
						splittedPath[i] = splittedPath[i].Trim().TrimEnd('\\', '.', ',', ';').Trim();
					}
				}
				result = Path.Combine(pathDriveLetter, Path.Combine(splittedPath));
			}
			// A trailing backslash is ensured so that GetDirectoryName strips only that separator
			// and keeps the last real segment: "C:\Pub\AB\12" becomes "C:\Pub\AB\12\" and then
			// "C:\Pub\AB\12".
			if (!result.EndsWith("\\"))
			{
				result = string.Format("{0}\\", result);
			}
			return Path.GetDirectoryName(result);
		}

		private static string GetFlatListPath(string publishRoot)
		{
			try
			{
				CheckPublishRoot(publishRoot);

				return publishRoot;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("{0}. {1}", "Error during getting FlatListPath", ex.Message));
			}
		}
		private static string GetFolderHirearchyPath(string publishRoot, string path)
		{
			try
			{
				CheckPublishRoot(publishRoot);
				CheckFullPath(path);

				// Leading '$' characters are removed first, then leading slashes, so
				// "$/Project/Docs" becomes "Project\Docs" under the root.
				path = path.TrimStart('$');
				path = path.TrimStart('/');
				path = path.Replace('/', '\\');

				return Path.Combine(publishRoot, path);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("{0}. {1}", "Error during getting folder hirearchy path", ex.Message));
			}
		}
		private static string GetXX_XX_XXXXXXXXPath(string publishRoot, string fileName)
		{
			string resultPath = string.Empty;
			string sourceFileExtention = Path.GetExtension(fileName);
			string partOfResultPath = string.Empty;

			if (!resultPath.EndsWith("\\"))
			{
				resultPath += "\\";
			}

			// Invalid file-name characters become '_' one for one, so the length checks below see
			// the same length as the original name.
			string fileNameWithoutExtension = GetFileNameWithoutInvalidPathChars(Path.GetFileNameWithoutExtension(fileName), '_');

			// "AB12345678.pdf" gives root\AB\12\; a three-character name "ABC" gives root\AB\__\,
			// because "__" fills any slice the name is too short for.
			partOfResultPath += String.Format("{0}\\", (fileNameWithoutExtension.Length >= 2) ? fileNameWithoutExtension.Substring(0, 2) : "__");
			partOfResultPath += String.Format("{0}\\", (fileNameWithoutExtension.Length >= 4) ? fileNameWithoutExtension.Substring(2, 2) : "__");

			resultPath = Path.Combine(publishRoot, partOfResultPath);

			return resultPath;
		}
		private static string GetXX_XXXXXXXXPath(string publishRoot, string fileName)
		{
			string resultPath = string.Empty;
			string sourceFileExtention = Path.GetExtension(fileName);
			string partOfResultPath = string.Empty;

			if (!resultPath.EndsWith("\\"))
			{
				resultPath += "\\";
			}

			string fileNameWithoutExtension = GetFileNameWithoutInvalidPathChars(Path.GetFileNameWithoutExtension(fileName), '_');

			partOfResultPath += String.Format("{0}\\", (fileNameWithoutExtension.Length >= 2) ? fileNameWithoutExtension.Substring(0, 2) : "__");

			resultPath = Path.Combine(publishRoot, partOfResultPath);

			return resultPath;
		}
		private static string GetXXX_XXPath(string publishRoot, string fileName)
		{
			string resultPath = string.Empty;
			string sourceFileExtention = Path.GetExtension(fileName);
			string partOfResultPath = string.Empty;

			if (!resultPath.EndsWith("\\"))
			{
				resultPath += "\\";
			}

			string fileNameWithoutExtension = GetFileNameWithoutInvalidPathChars(Path.GetFileNameWithoutExtension(fileName), '_');

			// "ABCDE.dwg" gives root\ABC\DE\; "ABCD" gives root\ABC\__\.
			partOfResultPath += String.Format("{0}\\", (fileNameWithoutExtension.Length >= 3) ? fileNameWithoutExtension.Substring(0, 3) : "___");
			partOfResultPath += String.Format("{0}\\", (fileNameWithoutExtension.Length >= 5) ? fileNameWithoutExtension.Substring(3, 2) : "__");

			resultPath = Path.Combine(publishRoot, partOfResultPath);

			return resultPath;
		}
		private static string GetX_XX_XX_XXPath(string publishRoot, string fileName)
		{
			List<string> pathListString = new List<string>();

			pathListString.Add(publishRoot);
			// Unlike the other name-based layouts, the name is not cleaned of invalid characters
			// here, and short names add fewer folders instead of placeholders.
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);

			if (fileNameWithoutExtension.Length > 0)
			{
				pathListString.Add(fileNameWithoutExtension.Substring(0, 1));
			}

			// Characters at positions 1, 4 and 7 are skipped: "1-23-45-67" gives root\1\23\45\67,
			// while a six-character name stops after the second slice.
			if (fileNameWithoutExtension.Length > 3)
			{
				pathListString.Add(fileNameWithoutExtension.Substring(2, 2));
			}

			if (fileNameWithoutExtension.Length > 6)
			{
				pathListString.Add(fileNameWithoutExtension.Substring(5, 2));
			}
			if (fileNameWithoutExtension.Length > 9)
			{
				pathListString.Add(fileNameWithoutExtension.Substring(8, 2));
			}

			return Path.Combine(pathListString.ToArray());
		}
		public static string GetXX_XX_XX_XXXXXXXXXPath(string publishRoot, string fileName)
		{
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
			List<string> pathListString = new List<string>() { publishRoot };

			if (!String.IsNullOrWhiteSpace(fileNameWithoutExtension))
			{
				var fileNameLength = fileNameWithoutExtension.Length;
				// Length is taken from the raw name; the one-for-one replacement keeps it equal to
				// the cleaned name's length.
				string verifiedFileNameWithoutExtension = GetFileNameWithoutInvalidPathChars(Path.GetFileNameWithoutExtension(fileName), '_');
				// "AB12CD99" gives root\AB\12\CD; a five-character name gives root\AB\12. A blank
				// name yields just the root.
				if (fileNameLength >= 2)
				{
					pathListString.Add(verifiedFileNameWithoutExtension.Substring(0, 2));
				}
				if (fileNameLength >= 4)
				{
					pathListString.Add(verifiedFileNameWithoutExtension.Substring(2, 2));
				}
				if (fileNameLength >= 6)
				{
					pathListString.Add(verifiedFileNameWithoutExtension.Substring(4, 2));
				}

			}
			return Path.Combine(pathListString.ToArray());
		}
		private static string GetDateNowEcoNumberPath(string publishRoot, string ecoNumber)
		{
			string result = string.Empty;
			try
			{
				CheckPublishRoot(publishRoot);
				// With no number, the result is an empty string rather than the root.
				if (!string.IsNullOrEmpty(ecoNumber))
				{
					result = Path.Combine(publishRoot, ecoNumber);
				}

				return result;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("{0}. {1}", "Error during getting path of \"EcoNumber\" structure.", ex.Message));
			}
		}

		/// <summary>
		/// Only null or empty roots are rejected; the flat-list, folder-hierarchy and number
		/// layouts call this, the name-based ones do not.
		/// </summary>
		private static void CheckPublishRoot(string publishRoot)
		{
			if (string.IsNullOrEmpty(publishRoot))
			{
				throw new Exception("Publish root is empty. Set as Publish root in configuration.");
			}
		}
		private static void CheckFullPath(string fullPath)
		{
			if (string.IsNullOrEmpty(fullPath))
			{
				throw new Exception("Full path has not been empty.");
			}
		}

		/// <summary>
		/// Replaces each character from Path.GetInvalidFileNameChars with the given character, so
		/// the length stays unchanged.
		/// </summary>
		private static string GetFileNameWithoutInvalidPathChars(string fileName, char charToReplaceInvalidChar)
		{
			string resultFileName = fileName;

			foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
			{
				resultFileName = resultFileName.Replace(invalidFileNameChar, charToReplaceInvalidChar);
			}

			return resultFileName;
		}

		#endregion
	}
}
