using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Tween's direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and 1, so the value can serve as a sign.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	
	/// <summary>
	/// Used in conjunction with PlayTween's EnableCondition.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Chooses what to do when the tween target is disabled.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Used in conjunction with PlayTween's DisableCondition.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Negative, zero and positive line up with Direction's values.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	///<summary>
	/// Determines which function is used to trigger the tween.
	///</summary>

	public enum Trigger
	{
		/// <summary>
		/// Plain triggers fire both ways; True and False variants fire only on that state.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,

		OnHoverTrue,
		OnHoverFalse,

		OnPressTrue,
		OnPressFalse,

		OnActivate,
		OnActivateTrue,
		OnActivateFalse,

		OnDoubleClick,

		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
