/*
 * Media-key actions for volume, mute, playback and track control, each with display text in three
 * cultures. Volume_Up is pinned to 1, so the rest follow from 2 to 7 and no member has value 0.
 */
namespace DeviceManage
{
	public enum FWMediaFunc
	{
		[EnumExtensions.EnumItemDescription("zh-CN", "提高音量")]
		[EnumExtensions.EnumItemDescription("en", "Volumn Up")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "音量加")]
		Volume_Up = 1,
		[EnumExtensions.EnumItemDescription("zh-CN", "降低音量")]
		[EnumExtensions.EnumItemDescription("en", "Volumn Down")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "音量減")]
		Volume_Down,
		[EnumExtensions.EnumItemDescription("zh-CN", "静音")]
		[EnumExtensions.EnumItemDescription("en", "Mute")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "靜音")]
		Mute,
		/// <summary>
		/// Counting from the pinned 1 gives Volume_Down 2 and Mute 3, which puts this member at 4.
		/// </summary>
		[EnumExtensions.EnumItemDescription("zh-CN", "播放/暂停")]
		[EnumExtensions.EnumItemDescription("en", "Play/Pause")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "停止/暫停")]
		PlayPause,
		[EnumExtensions.EnumItemDescription("zh-CN", "上一曲")]
		[EnumExtensions.EnumItemDescription("en", "Previous Track")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "上一曲")]
		Previous_Track,
		[EnumExtensions.EnumItemDescription("zh-CN", "下一曲")]
		[EnumExtensions.EnumItemDescription("en", "Next Track")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "下一曲")]
		Next_Track,
		[EnumExtensions.EnumItemDescription("zh-CN", "停止")]
		[EnumExtensions.EnumItemDescription("en", "Stop")]
		[EnumExtensions.EnumItemDescription("zh-Hant", "停止")]
		Stop
	}
}
