namespace Calrelio.ServiceModel.Types.Admin.PropertyMetadata
{
	public enum PropertyDataType
	{
		/// <summary>
		/// Editor used for a property in the admin UI.
		/// </summary>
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
		/// <summary>
		/// URL forms accepted by validation.
		/// </summary>
		RelativeOrAbsolute = 0,
		Absolute = 1,
		Relative = 2,
	}
}
