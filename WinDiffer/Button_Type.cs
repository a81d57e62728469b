namespace WinDiffer
{
	/// <summary>
	/// DevStudio's button types (DsButtonType) for AddCommandBarButton
	/// </summary>
	public enum Button_Type : int
	{
		BGT_MENU = 2	// a text button
	}
}
