/*
 * Dir holds nine named values numbered 0 to 8.
 */
namespace ControlFreak2 {
	public enum Dir {
		N = 0,
		U = 1,
		UR = 2,
		R = 3,
		DR = 4,
		D = 5,
		DL = 6,
		L = 7,
		UL = 8
	}
}
