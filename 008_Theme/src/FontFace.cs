/// <summary>
/// Lists font face kinds; JostMedium has value zero, so it is the default value.
/// </summary>
public enum FontFace
{
	JostMedium,
	JostMediumCap,
	JostBoldCap,
	RobotoReg,
	RobotoBold,
	RobotoBoldOutlineDropshadow,
	RobotoBoldOutline,
	RobotoBoldOutlineDropshadowGradient,
	RobotoBoldOutlineGradient
}
