namespace AnimationOrTween 
{
	/// <summary>
	/// Enable condition determines what happens when the object is enabled.
	/// </summary>
	
	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing when the object gets enabled.
		/// </summary>
		
		DoNothing = 0,
		
		/// <summary>
		/// Immediately play the animations when the object gets enabled.
		/// </summary>
		
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Disable condition determines what happens when the tween finishes playing in the specified direction.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Do not disable the game object.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the game object when the tween finishes playing in the Forward direction.
		/// </summary>

		DisableAfterForward = 1,

		/// <summary>
		/// Disable the game object when the tween finishes playing in the Reverse direction.
		/// </summary>

		DisableAfterReverse = -1,
	}

	/// <summary>
	/// External listener should be able to specify what triggers the tween to play.
	/// </summary>
	
	public enum Trigger 
	{
		/// <summary>
		/// Trigger a forward play on OnClick, reverse play on another OnClick.
		/// </summary>
		
		OnClick = 0,
		
		/// <summary>
		/// Trigger a forward play on OnHover, reverse play when the hover is gone.
		/// </summary>
		
		OnHover = 1,
		
		/// <summary>
		/// Trigger a forward play on OnPress, reverse play when the press is released.
		/// </summary>
		
		OnPress = 2,

		/// <summary>
		/// Trigger a forward play on OnHover, nothing happens when the hover is gone.
		/// </summary>

		OnHoverTrue = 3,

		/// <summary>
		/// Trigger a forward play when the hover is gone.
		/// </summary>

		OnHoverFalse = 4,

		/// <summary>
		/// Trigger a forward play on OnPress, nothing happens when the press is released.
		/// </summary>

		OnPressTrue = 5,

		/// <summary>
		/// Trigger a forward play when the press is released.
		/// </summary>

		OnPressFalse = 6,

		/// <summary>
		/// Trigger a forward play on OnEnable, reverse play on OnDisable.
		/// </summary>

		OnActivate = 7,

		/// <summary>
		/// Trigger a forward play on OnEnable, nothing happens on OnDisable.
		/// </summary>

		OnActivateTrue = 8,

		/// <summary>
		/// Trigger a forward play on OnDisable, nothing happens on OnEnable.
		/// </summary>

		OnActivateFalse = 9,

		/// <summary>
		/// Trigger a forward play on OnDoubleClick (all other behavior is the same as OnClick).
		/// </summary>

		OnDoubleClick = 10,

		/// <summary>
		/// Trigger a forward play on OnSelect, reverse play on OnDeselect.
		/// </summary>
		
		OnSelect = 11,
		
		/// <summary>
		/// Trigger a forward play on OnSelect, nothing happens on OnDeselect.
		/// </summary>
		
		OnSelectTrue = 12,
		
		/// <summary>
		/// Trigger a forward play on OnDeselect, nothing happens on OnSelect.
		/// </summary>
		
		OnSelectFalse = 13,
	}
}
