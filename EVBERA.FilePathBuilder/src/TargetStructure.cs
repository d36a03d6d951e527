/*
 * Selects the folder layout that Builder.GetPath uses to build paths.
 */
namespace EVBERA.FilePathBuilder
{
	public enum TargetStructure
	{
		FlatList = 0,
		FolderHirearchy = 1,
		XX_XX_XXXXXXXX = 2,
		XX_XXXXXXXX = 3,
		EcoNumber = 4,
		XXX_XX = 5,
		X_XX_XX_XX = 6,
		XX_XX_XX_XXXXXXXXX = 7,
	}
}
