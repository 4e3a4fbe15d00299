// Stand-in for the ControlFreak2 input plugin's pieces that src/ names only as types.
namespace ControlFreak2
{
	public class InputBindingBase
	{
	}

	public class InputRig
	{
		public class InputSource
		{
		}
	}
}

namespace ControlFreak2.Internal
{
	public class BindingDescriptionList
	{
	}
}
