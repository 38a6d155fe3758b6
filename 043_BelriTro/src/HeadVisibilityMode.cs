/// <summary>
/// Three int-backed visibility choices: DISABLED is 0, HEAD_ONLY is 1 and HEAD_AND_BODY is 2.
/// </summary>
public enum HeadVisibilityMode : int
{
	DISABLED,
	HEAD_ONLY,
	HEAD_AND_BODY
}
