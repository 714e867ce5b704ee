/*
 * Two form modes: view-only is 1 and editable is 2.
 */
namespace Dalvonor.Treasury.UI
{
	public enum FormGeneralShowType
	{
		FormOnlyViewMode = 1,
		FormEditableMode = 2
	}
}
