/// <summary>
/// Option sets for the InstantGui controls: border presets, gauge and text alignment, text effects,
/// window scaping and message receivers.
/// </summary>
public enum AutoSetBorders {
	off = 0,
	zero = 1,
	half = 2,
	quater = 3
}

public enum InstantGuiGaugeAlign {
	left = 0,
	right = 1,
	top = 2,
	bottom = 3
}

public enum InstantGuiTextAligment {
	center = 0,
	text = 1,
	heading = 2,
	above = 3,
	label = 4,
	rightLabel = 5
}

public enum InstantGuiTextEffect {
	simple = 0,
	shadow = 1,
	stroke = 2
}

public enum InstantGuiWindowScape {
	off = 0,
	screen = 1,
	parent = 2
}

public enum MessageRecievers {
	none = 0,
	current = 1,
	upwards = 2,
	broadcast = 3,
	gameObject = 4,
	all = 5
}
