/// <summary>
/// In this file, we defined all of the Enums that needed while developing this Plugin.
/// </summary>

// [!ScriptDescription]
// Action <br>
// Enums.cs <br>
// This enum contains all of the actions that can be taken. Such as Change Window, Close Window, etc.
[System.Serializable]
public enum Action
{
	/// <summary>
	/// Members are numbered from 0 in declaration order, and Unity stores serialized enum fields by
	/// that number, so inserting or reordering members changes what saved fields mean.
	/// </summary>
	none,
	close,
	close_GoToNextWindow,
	close_GoToPreviousWindow,
	GoToNextWindow,
	GoToPreviousWindow,
	GoToWindow,
	close_GoToWindow,
	close_MenuManager
}

// [!ScriptDescription]
// Aligments <br>
// Enums.cs <br>
// This enum contains possible Aligments for the start position of Graphic Objects.
[System.Serializable]
public enum Aligments
{
	/// <summary>
	/// none is 0, the default for an unset Aligments field.
	/// </summary>
	none,
	center_center,
	center_up,
	center_down,
	left_center,
	left_up,
	left_down,
	right_center,
	right_up,
	right_down,
	center_x,
	center_y,
	left,
	right,
	up,
	down
}

// [!ScriptDescription]
// StartAnimation <br>
// Enums.cs <br>
// This enum contains possible animate methods for the Graphic Objects.
[System.Serializable]
public enum StartAnimation
{
	/// <summary>
	/// The trailing comma after move_from_bottom is allowed in C# and adds no member.
	/// </summary>
	none,
	move_from_right,
	move_from_left,
	move_from_top,
	move_from_bottom,
}
