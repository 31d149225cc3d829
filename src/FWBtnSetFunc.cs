/*
 * Names the kinds of function a button setting can hold, most with zh-CN, en and zh-Hant display
 * text. BtnDisable is pinned to 0 and BtnDefault to 255, the largest byte value, while the members
 * between count up implicitly from 1 to 6.
 */
namespace DeviceManage
{
	public enum FWBtnSetFunc
	{
		[EnumExtensions.EnumItemDescription("zh-CN", "禁用")]
		[EnumExtensions.EnumItemDescription("en", "Disable")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "禁用")]
		BtnDisable = 0,
		[EnumExtensions.EnumItemDescription("zh-CN", "单键")]
		[EnumExtensions.EnumItemDescription("en", "Keyboard")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "單鍵")]
		ReKeyLocation,
		[EnumExtensions.EnumItemDescription("zh-CN", "鼠标")]
		[EnumExtensions.EnumItemDescription("en", "Mouse")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "滑鼠")]
		MouseFunc,
		[EnumExtensions.EnumItemDescription("zh-CN", "多媒体")]
		[EnumExtensions.EnumItemDescription("en", "Multimedia")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "多媒體")]
		MediaFunc,
		[EnumExtensions.EnumItemDescription("zh-CN", "宏功能")]
		[EnumExtensions.EnumItemDescription("en", "Macro")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "巨集功能")]
		MacroName,
		/// <summary>
		/// Carries no description attributes but still takes value 5, which puts HotKey at 6.
		/// </summary>
		MacroFunc,
		[EnumExtensions.EnumItemDescription("zh-CN", "热键")]
		[EnumExtensions.EnumItemDescription("en", "Hot key")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "熱鍵")]
		HotKey,
		[EnumExtensions.EnumItemDescription("zh-CN", "默认功能")]
		[EnumExtensions.EnumItemDescription("en", "Default")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "預設功能")]
		BtnDefault = 255
	}
}
