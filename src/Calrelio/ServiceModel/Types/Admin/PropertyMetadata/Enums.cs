/*
 * Names seven property editor kinds (0 to 6) and three URL validation modes: either form, absolute
 * only, relative only.
 */
namespace Calrelio.ServiceModel.Types.Admin.PropertyMetadata
{
	public enum PropertyDataType
	{
		CheckBox = 0,
		SingleLineEditor = 1,
		MultiLineEditor = 2,
		HtmlEditor = 3,
		MultiValueEditor = 4,
		ApplicationSelect = 5,
		SingleLineUrlEditorWithPreview = 6,
	}

	public enum UrlValidationType
	{
		RelativeOrAbsolute = 0,
		Absolute = 1,
		Relative = 2,
	}
}
