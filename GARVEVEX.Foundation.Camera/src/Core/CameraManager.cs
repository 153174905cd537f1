/*
 * Enums shared by the camera code: the flash behaviour to use and which physical camera to open.
 */
namespace GARVEVEX.Foundation.Camera.Core
{
	public enum CameraFlashMode
	{
		Off,
		On,
		Auto,
		Torch
	}

	public enum CameraOption
	{
		Default,
		Front,
		Back,
		External
	}
}
