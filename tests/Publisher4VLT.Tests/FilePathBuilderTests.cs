/*
 * Checks Builder.GetPath for each folder layout against a fixed root in the temp folder. Theory
 * rows give the expected folder relative to that root with '/' separators, which are turned into
 * the platform separator before comparing.
 */
using System;
using System.IO;
using EVBERA.FilePathBuilder;
using Xunit;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 004: the folder layouts that Builder.GetPath computes for a published file.
	/// </summary>
	public class FilePathBuilderTests
	{
		static readonly string Root = Path.Combine(Path.GetTempPath(), "pub");

		[Theory]
		[InlineData(TargetStructure.FlatList, "AB1234.idw", "")]
		[InlineData(TargetStructure.XX_XX_XXXXXXXX, "AB1234.idw", "AB/12")]
		[InlineData(TargetStructure.XX_XXXXXXXX, "AB1234.idw", "AB")]
		[InlineData(TargetStructure.XXX_XX, "ABC12345.idw", "ABC/12")]
		[InlineData(TargetStructure.X_XX_XX_XX, "A-12-34-56.idw", "A/12/34/56")]
		[InlineData(TargetStructure.XX_XX_XX_XXXXXXXXX, "ABCDEFGH.idw", "AB/CD/EF")]
		[InlineData(TargetStructure.XX_XX_XXXXXXXX, "A.idw", "__/__")]
		public void GetPath_LayoutsTheFolderFromTheFileName(TargetStructure layout, string fileName, string expected)
		{
			var path = Builder.GetPath(layout, Root, fileName);

			// The FlatList row expects the root itself. The "A.idw" row expects "__/__", so a name
			// too short to fill the segments is padded with underscores.
			Assert.Equal(Path.Combine(Root, expected.Replace('/', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar), path);
		}

		[Fact]
		public void GetPath_FolderHierarchyAndEcoNumber_FollowVaultPathAndNumber()
		{
			// FolderHirearchy drops the leading "$" of the vault path, so "$/Proj/Docs" maps to
			// Root/Proj/Docs. EcoNumber uses the number as a single folder.
			Assert.Equal(Path.Combine(Root, "Proj", "Docs"), Builder.GetPath(TargetStructure.FolderHirearchy, Root, fullPath: "$/Proj/Docs"));
			Assert.Equal(Path.Combine(Root, "ECO-7"), Builder.GetPath(TargetStructure.EcoNumber, Root, number: "ECO-7"));
		}

		[Fact]
		public void GetPath_EmptyEcoNumberOrRoot_Throws()
		{
			// Both an empty ECO number and an empty root must throw, but only the message for the
			// empty root is checked.
			Assert.ThrowsAny<Exception>(() => Builder.GetPath(TargetStructure.EcoNumber, Root, number: ""));
			var ex = Assert.ThrowsAny<Exception>(() => Builder.GetPath(TargetStructure.FlatList, ""));
			Assert.Contains("Publish root is empty", ex.Message);
		}
	}
}
