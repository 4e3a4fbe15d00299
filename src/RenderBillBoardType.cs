/// <summary>
/// Three billboard render modes, Normal, Horizontal and Vertical, numbered 0 to 2.
/// </summary>
public enum RenderBillBoardType {
	Normal = 0,
	Horizontal = 1,
	Vertical = 2
}
