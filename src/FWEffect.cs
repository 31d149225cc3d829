/*
 * Effect codes with gaps: 1–4, 7–11, then Turn_Off 129 and Turn_On 130.
 */
namespace DeviceManage
{
	public enum FWEffect
	{
		Reactive1 = 1,
		Breathing,
		Random,
		Snake,
		Wave = 7,
		Ripple,
		Reactive2,
		Cross,
		Diffusion,
		Turn_Off = 129,
		Turn_On
	}
}
