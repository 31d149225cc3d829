/*
 * Lists shortcut actions, judged by their en text: zoom in, zoom out and restore, window close,
 * maximise and minimise, show desktop, browser tab switching, clipboard copy, cut and paste, and
 * undo/redo. Each has zh-CN, en and zh-Hant display text. No value is given explicitly, so the
 * fourteen members run from 0 through 13 in declaration order.
 */
namespace DeviceManage
{
	public enum FWHotkeyFunc
	{
		/// <summary>
		/// This enum starts at 0, unlike FWMediaFunc and FWMouseFunc, which start at 1. So a zero
		/// value here names a real action.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "放大")]
		[EnumExtensions.EnumItemDescription("en", "Zoom In")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "放大")]
		放大,
		[EnumExtensions.EnumItemDescription("zh-CN", "缩小")]
		[EnumExtensions.EnumItemDescription("en", "Zoom Out")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "縮小")]
		缩小,
		[EnumExtensions.EnumItemDescription("zh-CN", "恢复默认比例")]
		[EnumExtensions.EnumItemDescription("en", "Restore Proportion")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "恢復預設比例")]
		恢复默认比例,
		[EnumExtensions.EnumItemDescription("zh-CN", "关闭窗口")]
		[EnumExtensions.EnumItemDescription("en", "Close Window")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "關閉窗口")]
		关闭窗口,
		[EnumExtensions.EnumItemDescription("zh-CN", "最大化")]
		[EnumExtensions.EnumItemDescription("en", "Maximum")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "最大化")]
		最大化,
		[EnumExtensions.EnumItemDescription("zh-CN", "最小化")]
		[EnumExtensions.EnumItemDescription("en", "Minimum")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "最小化")]
		最小化,
		[EnumExtensions.EnumItemDescription("zh-CN", "显示桌面")]
		[EnumExtensions.EnumItemDescription("en", "Show Desktop")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "顯示桌面")]
		显示桌面,
		/// <summary>
		/// Value 7; together with the next member it forms the tab pair, 7 and 8.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "浏览器中上一标签")]
		[EnumExtensions.EnumItemDescription("en", "Previous Tab")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "瀏覽器中上一標籤")]
		浏览器中上一标签,
		[EnumExtensions.EnumItemDescription("zh-CN", "浏览器中下一标签")]
		[EnumExtensions.EnumItemDescription("en", "Next Tab")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "瀏覽器中下一標籤")]
		浏览器中下一标签,
		[EnumExtensions.EnumItemDescription("zh-CN", "复制")]
		[EnumExtensions.EnumItemDescription("en", "Copy")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "複製")]
		复制,
		[EnumExtensions.EnumItemDescription("zh-CN", "剪切")]
		[EnumExtensions.EnumItemDescription("en", "Cut")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "剪下")]
		剪切,
		[EnumExtensions.EnumItemDescription("zh-CN", "粘贴")]
		[EnumExtensions.EnumItemDescription("en", "Paste")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "貼上")]
		粘贴,
		[EnumExtensions.EnumItemDescription("zh-CN", "撤销")]
		[EnumExtensions.EnumItemDescription("en", "Undo")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "撤銷")]
		撤销,
		/// <summary>
		/// Last member, value 13; appending new actions after it keeps every earlier number
		/// unchanged.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "重做")]
		[EnumExtensions.EnumItemDescription("en", "Redo")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "重做")]
		重做
	}
}
