/*
 * A struct describing one input binding by kind, names, menu path and source, plus
 * IBindingContainer, which lists sub-bindings and reports key, axis, touch and mouse use.
 */
using UnityEngine;

namespace ControlFreak2.Internal {
	public struct BindingDescription {
		public BindingType type;
		public string name;
		public string nameFormatted;
		public string menuPath;
		public InputBindingBase binding;
		public InputRig.InputSource axisSource;
		public Object undoObject;

		[System.Flags]
		public enum BindingType {
			Digital = 1,
			Axis = 2,
			Direction = 4,
			JoystickState = 8,
			GestureState = 16,
			EmuTouch = 32,
			MousePos = 64,
			/// <summary>
			/// All is 127, the sum of all seven flags from 1 to 64.
			/// </summary>
			All = 127
		}
	}

	public interface IBindingContainer {
		void GetSubBindingDescriptions(BindingDescriptionList descList, Object undoObject, string parentMenuPath);
		bool IsBoundToKey(KeyCode key, InputRig rig);
		bool IsBoundToAxis(string axisName, InputRig rig);
		bool IsEmulatingTouches();
		bool IsEmulatingMousePosition();
	}
}
