// Stand-in for EZ GUI, a third-party Unity UI package: the controls the game's behaviours use, and
// the touch and list choice that the host hands them. Nothing is drawn.
using UnityEngine;

public delegate void EZInputDelegate(ref POINTER_INFO ptr);
public delegate void EZValueChangedDelegate(IUIObject obj);

public interface IUIObject { }

public struct POINTER_INFO
{
	public enum INPUT_EVENT { PRESS, TAP }
	public INPUT_EVENT evt;
}

public class UIButton : Component, IUIObject
{
	EZInputDelegate inputDelegates;

	public void AddInputDelegate(EZInputDelegate del) { inputDelegates += del; }

	// A touch: the input delegates get PRESS, then TAP.
	public virtual void Touch()
	{
		Send(POINTER_INFO.INPUT_EVENT.PRESS);
		Send(POINTER_INFO.INPUT_EVENT.TAP);
	}

	void Send(POINTER_INFO.INPUT_EVENT evt)
	{
		POINTER_INFO ptr = new POINTER_INFO { evt = evt };
		inputDelegates?.Invoke(ref ptr);
	}
}

// A button with two states, 0 and 1; it switches after its delegates have seen the tap.
public class UIStateToggleBtn : UIButton
{
	public int StateNum { get; private set; }
	public void SetToggleState(int state) { StateNum = state; }

	public override void Touch()
	{
		base.Touch();
		StateNum = 1 - StateNum;
	}
}

public class UIListItem
{
	public int Index;
}

public class UIScrollList : Component, IUIObject
{
	EZValueChangedDelegate changedDelegates;

	public UIListItem SelectedItem { get; private set; }

	public void AddValueChangedDelegate(EZValueChangedDelegate del) { changedDelegates += del; }

	// Only marks the item as chosen.
	public void SetSelectedItem(int index) { SelectedItem = new UIListItem { Index = index }; }

	// The user chooses an item: it is selected and the delegates are told.
	public void Choose(int index)
	{
		SetSelectedItem(index);
		changedDelegates?.Invoke(this);
	}
}

public class SpriteText : Component
{
	public string Text;
}
