/*
 * Mouse actions, judged by their en text: the three main clicks, side buttons 4 to 7, double click
 * and wheel scrolling, each with display text per culture. Left_Click is pinned to 1, so values
 * run through 10 and no member has value 0.
 */
namespace DeviceManage
{
	public enum FWMouseFunc
	{
		[EnumExtensions.EnumItemDescription("zh-CN", "左键单击")]
		[EnumExtensions.EnumItemDescription("en", "Left Click")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "左鍵單擊")]
		Left_Click = 1,
		[EnumExtensions.EnumItemDescription("zh-CN", "右键单击")]
		[EnumExtensions.EnumItemDescription("en", "Right Click")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "右鍵單擊")]
		Right_Click,
		[EnumExtensions.EnumItemDescription("zh-CN", "中键单击")]
		[EnumExtensions.EnumItemDescription("en", "Scroll Click")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "中鍵單擊")]
		Scroll_Click,
		/// <summary>
		/// The implicit count gives this member 4 and the next one 5, so each side-button member's
		/// value matches the number in its name.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "侧键后退")]
		[EnumExtensions.EnumItemDescription("en", "Back")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "側鍵後退")]
		Mouse_Button_4,
		[EnumExtensions.EnumItemDescription("zh-CN", "侧键前进")]
		[EnumExtensions.EnumItemDescription("en", "Forward")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "側鍵前進")]
		Mouse_Button_5,
		[EnumExtensions.EnumItemDescription("zh-CN", "侧键6")]
		[EnumExtensions.EnumItemDescription("en", "Button 6")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "側鍵6")]
		Mouse_Button_6,
		[EnumExtensions.EnumItemDescription("zh-CN", "侧键7")]
		[EnumExtensions.EnumItemDescription("en", "Button 7")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "側鍵7")]
		Mouse_Button_7,
		/// <summary>
		/// The explicit 8 equals what implicit counting would give after Mouse_Button_7. It also
		/// keeps Double_Click at 8 if members above it change, with Scroll_Up and Scroll_Down
		/// following as 9 and 10.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "左键双击")]
		[EnumExtensions.EnumItemDescription("en", "Double Click")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "左鍵雙擊")]
		Double_Click = 8,
		[EnumExtensions.EnumItemDescription("zh-CN", "滚轮前滚")]
		[EnumExtensions.EnumItemDescription("en", "Scroll Up")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "滾輪前滾")]
		Scroll_Up,
		[EnumExtensions.EnumItemDescription("zh-CN", "滚轮后滚")]
		[EnumExtensions.EnumItemDescription("en", "Scroll Down")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "滾輪後滾")]
		Scroll_Down
	}
}
