/// <summary>
/// Fade directions used as signed steps: In lowers alpha, Out raises it.
/// </summary>
public enum FadeDir
{
	In = -1,
	Out = 1,
}

public enum FadeDir01
{
	In = -1,
	Out = 1,
}

public enum FadeInOutStatus
{
	In,
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision,
}
