/// <summary>
/// The layers the cameras draw, as the project settings name them. Unity keeps 0 to 7 for itself,
/// so these start at 8. They are int constants because they are passed where a LayerMask is taken.
/// </summary>
class Layer {
	public const int Title		= 8;
	public const int Main		= 9;
	public const int Items		= 10;
	public const int Quest		= 11;
	public const int Cards		= 12;
	public const int Prologue	= 13;
	public const int Credits	= 14;
}
