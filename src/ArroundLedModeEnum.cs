/*
 * Lists light strip modes, each tagged through EnumItemDescription attributes with display text
 * for zh-CN, en and zh-Hant. No value is given explicitly, so the eight members run from 0 for the
 * "Off" mode to 7 for the "Custom" one.
 */
namespace DeviceManage
{
	public enum ArroundLedModeEnum
	{
		/// <summary>
		/// Declaration order sets each value, so inserting a mode here shifts every later one; for
		/// example, the custom mode would move from 7 to 8.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带全灭")]
		[EnumExtensions.EnumItemDescription("en", "Off")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶全滅")]
		灯带全灭,
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带单色常亮")]
		[EnumExtensions.EnumItemDescription("en", "Normally on")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶單色常亮")]
		灯带单色常亮,
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带单色呼吸")]
		[EnumExtensions.EnumItemDescription("en", "Breathing")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶單色呼吸")]
		灯带单色呼吸,
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带彩虹常亮变色")]
		[EnumExtensions.EnumItemDescription("en", "Gradient change")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶彩虹常亮變色")]
		灯带彩虹常亮变色,
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带彩虹呼吸变色")]
		[EnumExtensions.EnumItemDescription("en", "Breath change")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶彩虹呼吸變色")]
		灯带彩虹呼吸变色,
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带单色流动")]
		[EnumExtensions.EnumItemDescription("en", "Homochromy Flow")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶單色流動")]
		灯带单色流动,
		[EnumExtensions.EnumItemDescription("zh-CN", "灯带彩虹流动")]
		[EnumExtensions.EnumItemDescription("en", "Rainbow Flow")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "燈帶彩虹流動")]
		灯带彩虹流动,
		/// <summary>
		/// 自定义灯带：LEDSettingTKM600.m_ArroundLedValue[7]，颜色逐个灯珠设置
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "自定义")]
		[EnumExtensions.EnumItemDescription("en", "Custom")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "自定義")]
		自定义
	}
}
