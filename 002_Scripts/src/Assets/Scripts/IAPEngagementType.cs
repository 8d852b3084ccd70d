/// <summary>
/// Lists four engagement kinds: none, overlay, end card and automatic.
/// </summary>
public enum IAPEngagementType
{
	NONE,
	OVERLAY,
	END_CARD,
	AUTOMATIC

}
